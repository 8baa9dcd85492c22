/*
 * Holds the low-level helpers for one dialog application. They copy, assign, swap and free arrays
 * whose headers keep three pointers at offsets 4, 8 and 12: the first element, the end of the used
 * elements, and the end of the storage. The element types are 4-byte string handles, doubles,
 * 4-byte pointers, 16-byte nested headers and 20-byte records that pair a string handle with a
 * nested double array. There is also reference-counted BSTR wrapper code, COM pointer checks and
 * dialog handlers that reach controls by fixed byte offsets. The dialog handlers use control
 * handles stored 32 bytes into the member controls that cqv binds.
 */
using System;
using System.Runtime.InteropServices;

internal sealed partial class Module1
{
	/// <summary>
	/// Runs fdy on each 4-byte element from _First up to but not including _Last; an empty range
	/// does nothing.
	/// </summary>
	internal static unsafe void cmg(std.bx* vector, ATL.ba* _First, ATL.ba* _Last)
	{
		ATL.ba* current = _First;
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				fdy(current);
				current = (ATL.ba*)((nint)current + 4);
			}
			while ((nint)current != (nint)_Last);
		}
	}

	/// <summary>
	/// The allocator and count are ignored: the whole block is released with one delete, so _Ptr
	/// must be the start of an allocation.
	/// </summary>
	internal static unsafe void cmj(std.db* allocator, ATL.ba* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void cmn(std.dd* allocator, double* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void cmr(std.de* allocator, std.bu** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void cmu(std.df* allocator, std.bx** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Passes the allocator on as std.dg so that cox handles every 20-byte record in the range.
	/// </summary>
	internal static unsafe void cmw(std.bw* allocator, std.bz* _First, std.bz* _Last)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		cox(_First, _Last, (std.dg*)allocator, tag);
	}

	internal static unsafe void cmz(std.dg* allocator, std.bz* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void cnc(std.dh* allocator, CDrareDorParaInfo** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Starts the header empty, then reserves room for _Capacity 16-byte elements without
	/// constructing any. Counts above 268435455 call cno first; 268435455 * 16 = 4294967280, the
	/// largest such count whose byte size still fits in 32 bits. After the call first == last ==
	/// buffer and end = buffer + _Capacity * 16. It returns false, leaving the header empty, when
	/// _Capacity is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cne(std.cc* vector, uint _Capacity)
	{
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		*(int*)((nint)vector + 12) = 0;
		if (_Capacity != 0u)
		{
			if (268435455u < _Capacity)
			{
				cno();
			}
			std.bu* buffer = cnp((std.dj*)vector, _Capacity);
			*(int*)((nint)vector + 4) = (int)buffer;
			*(int*)((nint)vector + 8) = (int)buffer;
			*(int*)((nint)vector + 12) = (int)((int)_Capacity * 16 + (nint)buffer);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reuses com, treating the vector header as its allocator.
	/// </summary>
	internal static unsafe void cnf(std.cc* vector, std.bu* _First, std.bu* _Last)
	{
		com(_First, _Last, (std.dj*)vector);
	}

	internal static unsafe void cnh(std.dj* allocator, std.bu* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void cnk(std.dk* allocator, int* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Word 0 of each iterator is compared as an owner tag. A zero tag, or tags that differ between
	/// the two iterators, go to _invalid_parameter_noinfo. Only after that check are the positions
	/// at offset 4 compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cnm(std.bh* iterator, std.bh* _Right)
	{
		int num = *(int*)iterator;
		if (num == 0 || num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)iterator + 4) != *(int*)((nint)_Right + 4);
	}

	internal static unsafe void cnu(double* left, double* right)
	{
		double num = *left;
		*left = *right;
		*right = num;
	}

	internal static unsafe void cnv(int* left, int* right)
	{
		int num = *left;
		*left = *right;
		*right = num;
	}

	/// <summary>
	/// Copies string handles forward with fdu(dest, src) and returns the destination end. For
	/// example, a 12-byte source range holds 3 elements and gives _Dest + 12. Because it copies
	/// front to back, it fits overlapping ranges only when the destination starts at or before the
	/// source.
	/// </summary>
	internal static unsafe ATL.ba* cnz(ATL.ba* _First, ATL.ba* _Last, ATL.ba* _Dest)
	{
		ATL.ba* result = (ATL.ba*)(((nint)_Last - (nint)_First >> 2) * 4 + (nint)_Dest);
		ATL.ba* ptr = _First;
		if ((nint)_First != (nint)_Last)
		{
			int offset = (int)((nint)_Dest - (nint)_First);
			do
			{
				fdu((ATL.ba*)(offset + (nint)ptr), ptr);
				ptr = (ATL.ba*)((nint)ptr + 4);
			}
			while ((nint)ptr != (nint)_Last);
		}
		return result;
	}

	/// <summary>
	/// Bulk-copies doubles with memmove_s, so overlap is allowed, and returns _Dest + n. When n is
	/// 0 nothing is copied and _Dest comes back unchanged.
	/// </summary>
	internal static unsafe double* coa(double* _First, double* _Last, double* _Dest)
	{
		int num = (int)((nint)_Last - (nint)_First >> 3);
		int num2 = num * 8;
		nint result = num2 + (nint)_Dest;
		if (num > 0)
		{
			memmove_s((void*)_Dest, (uint)num2, (void*)_First, (uint)num2);
		}
		return (double*)result;
	}

	/// <summary>
	/// Backward counterpart of cnz. _Dest is the end of the destination, and elements are copied
	/// from the last one down. It returns _Dest minus the byte count, the new start, so overlapping
	/// ranges can move toward higher addresses.
	/// </summary>
	internal static unsafe ATL.ba* cod(ATL.ba* _First, ATL.ba* _Last, ATL.ba* _Dest)
	{
		ATL.ba* result = (ATL.ba*)((nint)_Dest - ((nint)_Last - (nint)_First >> 2 << 2));
		ATL.ba* ptr = _Last;
		if ((nint)_First != (nint)_Last)
		{
			int offset = (int)((nint)_Dest - (nint)_Last);
			do
			{
				ptr = (ATL.ba*)((nint)ptr - 4);
				fdu((ATL.ba*)(offset + (nint)ptr), ptr);
			}
			while ((nint)ptr != (nint)_First);
		}
		return result;
	}

	/// <summary>
	/// Same as coa, with an unused vector argument. The returned pointer is where the caller's new
	/// last element ends.
	/// </summary>
	internal static unsafe double* coe(std.bu* vector, double* _First, double* _Last, double* _Ptr)
	{
		uint num = (uint)(int)((nint)_Last - (nint)_First >> 3);
		int num2 = (int)num * 8;
		nint result = num2 + (nint)_Ptr;
		if (num > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num2, (void*)_First, (uint)num2);
		}
		return (double*)result;
	}

	/// <summary>
	/// Here _Dest is the end of the target area. For 3 doubles (24 bytes) the data lands at _Dest -
	/// 24, and that address is returned.
	/// </summary>
	internal static unsafe double* cof(double* _First, double* _Last, double* _Dest)
	{
		int num = (int)((nint)_Last - (nint)_First >> 3);
		int num2 = num * 8;
		double* result = (double*)((nint)_Dest - num2);
		if (num > 0)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// The memmove_s copy works like coe, but on 4-byte pointer elements, so the byte count is n *
	/// 4.
	/// </summary>
	internal static unsafe std.bu** cog(std.cv* vector, std.bu** _First, std.bu** _Last, std.bu** _Ptr)
	{
		uint num = (uint)(int)((nint)_Last - (nint)_First >> 2);
		int num2 = (int)num * 4;
		nint result = num2 + (nint)_Ptr;
		if (num > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num2, (void*)_First, (uint)num2);
		}
		return (std.bu**)result;
	}

	/// <summary>
	/// Backward form for pointer elements: it fills the n slots that end at _Dest and returns their
	/// start.
	/// </summary>
	internal static unsafe std.bu** coh(std.bu** _First, std.bu** _Last, std.bu** _Dest)
	{
		int num = (int)((nint)_Last - (nint)_First >> 2);
		int num2 = num * 4;
		std.bu** result = (std.bu**)((nint)_Dest - num2);
		if (num > 0)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Assigns *_Val into each 20-byte record in the range. fdu copies the string handle at offset
	/// 0, and coz assigns the nested double array at offset 4.
	/// </summary>
	internal static unsafe void coj(std.bz* _First, std.bz* _Last, std.bz* _Val)
	{
		std.bz* ptr = _First;
		if ((nint)_First != (nint)_Last)
		{
			std.bz* ptr2 = (std.bz*)((nint)_Val + 4);
			do
			{
				fdu((ATL.ba*)ptr, (ATL.ba*)_Val);
				coz((std.bu*)((nint)ptr + 4), (std.bu*)ptr2);
				ptr = (std.bz*)((nint)ptr + 20);
			}
			while ((nint)ptr != (nint)_Last);
		}
	}

	/// <summary>
	/// Frees the double buffer of each 16-byte nested header and zeroes its three pointers, but
	/// does not free the range itself. ptr starts at offset 4 of the first element, so the loop
	/// ends when ptr - 4 reaches _Last.
	/// </summary>
	internal static unsafe void com(std.bu* _First, std.bu* _Last, std.dj* _Al)
	{
		if ((nint)_First != (nint)_Last)
		{
			std.bu* ptr = (std.bu*)((nint)_First + 4);
			do
			{
				uint num = (uint)(*(int*)ptr);
				if (num != 0u)
				{
					delete((void*)num);
				}
				*(int*)ptr = 0;
				*(int*)((nint)ptr + 4) = 0;
				*(int*)((nint)ptr + 8) = 0;
				ptr = (std.bu*)((nint)ptr + 16);
			}
			while ((nint)ptr - 4 != (nint)_Last);
		}
	}

	/// <summary>
	/// Same bulk copy as cog, for int elements; the vector argument is not used.
	/// </summary>
	internal static unsafe int* cop(std.cb* vector, int* _First, int* _Last, int* _Ptr)
	{
		uint num = (uint)(int)((nint)_Last - (nint)_First >> 2);
		int num2 = (int)num * 4;
		nint result = num2 + (nint)_Ptr;
		if (num > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num2, (void*)_First, (uint)num2);
		}
		return (int*)result;
	}

	/// <summary>
	/// Copies n ints so that they end exactly at _Dest, and returns the start of that block.
	/// </summary>
	internal static unsafe int* coq(int* _First, int* _Last, int* _Dest)
	{
		int num = (int)((nint)_Last - (nint)_First >> 2);
		int num2 = num * 4;
		int* result = (int*)((nint)_Dest - num2);
		if (num > 0)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Copies 20-byte records front to back: fdu copies the string handle and coz assigns the inner
	/// double array. offset maps each source address to its destination. The result is _Dest plus
	/// the whole-record byte length.
	/// </summary>
	internal static unsafe std.bz* cou(std.bz* _First, std.bz* _Last, std.bz* _Dest, std.random_access_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
	{
		std.bz* result = (std.bz*)(((nint)_Last - (nint)_First) / 20 * 20 + (nint)_Dest);
		std.bz* ptr = _First;
		if ((nint)_First != (nint)_Last)
		{
			int offset = (int)((nint)_Dest - (nint)_First);
			do
			{
				fdu((ATL.ba*)(offset + (nint)ptr), (ATL.ba*)ptr);
				std.bz* val = (std.bz*)((nint)ptr + 4);
				coz((std.bu*)(offset + (nint)val), (std.bu*)val);
				ptr = (std.bz*)((nint)ptr + 20);
			}
			while ((nint)ptr != (nint)_Last);
		}
		return result;
	}

	/// <summary>
	/// Copy-constructs a string handle at _Ptr from _Val through fdw; a null _Ptr does nothing. The
	/// finally block calls the two-argument delete only when fdw has thrown. As shown, that delete
	/// has an empty body.
	/// </summary>
	internal static unsafe void coy(std.db* allocator, ATL.ba* _Ptr, ATL.ba* _Val)
	{
		ATL.ba* value = _Ptr;
		void* info = (void*)_Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				fdw(_Ptr, _Val);
				flag = true;
			}
			else
			{
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)value, info);
			}
		}
	}

	/// <summary>
	/// Assigns one double array to another in three cases. When the target's size is at least the
	/// source count, the data is copied over its front and last is set to first + size * 8. When
	/// only the capacity suffices, the first cix(vector) elements are overwritten and cph appends
	/// the rest at the old last. Otherwise the old buffer is freed, ckx reserves room for
	/// cix(_Right) elements, and the whole source is copied in only if ckx returns true.
	/// Self-assignment returns at once; an empty source goes to cjc.
	/// </summary>
	internal static unsafe std.bu* coz(std.bu* vector, std.bu* _Right)
	{
		if ((nint)vector != (nint)_Right)
		{
			uint rightFirst = (uint)(*(int*)((nint)_Right + 4));
			int rightLast = 0;
			int count = 0;
			if (rightFirst != 0u)
			{
				rightLast = *(int*)((nint)_Right + 8);
				count = rightLast - (int)rightFirst >> 3;
			}
			if (count == 0)
			{
				cjc(vector);
			}
			else
			{
				uint first = (uint)(*(int*)((nint)vector + 4));
				int size = (first != 0u) ? (*(int*)((nint)vector + 8) - (int)first >> 3) : 0;
				if ((uint)count <= (uint)size)
				{
					coa((double*)rightFirst, (double*)rightLast, (double*)first);
					uint rightFirstAgain = (uint)(*(int*)((nint)_Right + 4));
					int rightSize = (rightFirstAgain != 0u) ? (*(int*)((nint)_Right + 8) - (int)rightFirstAgain >> 3) : 0;
					*(int*)((nint)vector + 8) = rightSize * 8 + *(int*)((nint)vector + 4);
				}
				else
				{
					int capacity = (first != 0u) ? (*(int*)((nint)vector + 12) - (int)first >> 3) : 0;
					if ((uint)count <= (uint)capacity)
					{
						double* middle = (double*)(cix(vector) * 8u + rightFirst);
						coa((double*)rightFirst, middle, (double*)first);
						*(int*)((nint)vector + 8) = (int)cph(vector, middle, (double*)(*(int*)((nint)_Right + 8)), (double*)(*(int*)((nint)vector + 8)));
					}
					else
					{
						if (first != 0u)
						{
							delete((void*)first);
						}
						if (ckx(vector, cix(_Right)))
						{
							*(int*)((nint)vector + 8) = (int)cph(vector, (double*)(*(int*)((nint)_Right + 4)), (double*)(*(int*)((nint)_Right + 8)), (double*)(*(int*)((nint)vector + 4)));
						}
					}
				}
			}
		}
		return vector;
	}

	/// <summary>
	/// Same guarded in-place construction as coy, building a nested array at _Ptr from _Val through
	/// cis.
	/// </summary>
	internal static unsafe void cpb(std.dj* allocator, std.bu* _Ptr, std.bu* _Val)
	{
		std.bu* value = _Ptr;
		void* info = (void*)_Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				cis(_Ptr, _Val);
				flag = true;
			}
			else
			{
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)value, info);
			}
		}
	}

	/// <summary>
	/// Releases the double buffer of one nested header and leaves it empty, so calling it twice is
	/// harmless.
	/// </summary>
	internal static unsafe void cpc(std.dj* allocator, std.bu* _Ptr)
	{
		uint num = (uint)(*(int*)((nint)_Ptr + 4));
		if (num != 0u)
		{
			delete((void*)num);
		}
		*(int*)((nint)_Ptr + 4) = 0;
		*(int*)((nint)_Ptr + 8) = 0;
		*(int*)((nint)_Ptr + 12) = 0;
	}

	/// <summary>
	/// Backward copy of 20-byte records: it walks down from _Last and returns the start of the
	/// destination block that ends at _Dest.
	/// </summary>
	internal static unsafe std.bz* cpe(std.bz* _First, std.bz* _Last, std.bz* _Dest, std.random_access_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
	{
		std.bz* result = (std.bz*)((nint)_Dest - ((nint)_Last - (nint)_First) / 20 * 20);
		std.bz* ptr = _Last;
		if ((nint)_First != (nint)_Last)
		{
			int offset = (int)((nint)_Dest - (nint)_Last);
			do
			{
				ptr = (std.bz*)((nint)ptr - 20);
				fdu((ATL.ba*)(offset + (nint)ptr), (ATL.ba*)ptr);
				std.bz* val = (std.bz*)((nint)ptr + 4);
				coz((std.bu*)(offset + (nint)val), (std.bu*)val);
			}
			while ((nint)ptr != (nint)_First);
		}
		return result;
	}

	/// <summary>
	/// Moves 16-byte nested headers backward by swapping their three pointer words. The destination
	/// takes over the source buffers, and the source gets the destination's old ones, so no buffer
	/// is duplicated or leaked. It returns the new start of the destination.
	/// </summary>
	internal static unsafe std.bu* cpg(std.bu* _First, std.bu* _Last, std.bu* _Dest, std.forward_iterator_tag iteratorCategory, std._Swap_move_tag moveCategory, std._Range_checked_iterator_tag rangeCategory)
	{
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				_Last = (std.bu*)((nint)_Last - 16);
				_Dest = (std.bu*)((nint)_Dest - 16);
				int first = *(int*)((nint)_Dest + 4);
				*(int*)((nint)_Dest + 4) = *(int*)((nint)_Last + 4);
				*(int*)((nint)_Last + 4) = first;
				int last = *(int*)((nint)_Dest + 8);
				*(int*)((nint)_Dest + 8) = *(int*)((nint)_Last + 8);
				*(int*)((nint)_Last + 8) = last;
				int end = *(int*)((nint)_Dest + 12);
				*(int*)((nint)_Dest + 12) = *(int*)((nint)_Last + 12);
				*(int*)((nint)_Last + 12) = end;
			}
			while ((nint)_Last != (nint)_First);
		}
		return _Dest;
	}

	/// <summary>
	/// Copies doubles to _Ptr and returns the end of the copied block, which coz stores as the new
	/// last.
	/// </summary>
	internal static unsafe double* cph(std.bu* vector, double* _First, double* _Last, double* _Ptr)
	{
		uint num = (uint)(int)((nint)_Last - (nint)_First >> 3);
		int num2 = (int)num * 8;
		nint result = num2 + (nint)_Ptr;
		if (num > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num2, (void*)_First, (uint)num2);
		}
		return (double*)result;
	}

	/// <summary>
	/// Swaps two nested headers in constant time by exchanging their first, last and end pointers.
	/// </summary>
	internal static unsafe void cpi(std.bu* _Left, std.bu* _Right)
	{
		int first = *(int*)((nint)_Left + 4);
		*(int*)((nint)_Left + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)_Right + 4) = first;
		int last = *(int*)((nint)_Left + 8);
		*(int*)((nint)_Left + 8) = *(int*)((nint)_Right + 8);
		*(int*)((nint)_Right + 8) = last;
		int end = *(int*)((nint)_Left + 12);
		*(int*)((nint)_Left + 12) = *(int*)((nint)_Right + 12);
		*(int*)((nint)_Right + 12) = end;
	}

	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	internal static unsafe _bstr_t* cpn(_bstr_t* str, char* s)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)@new(12u);
		bool flag = false;
		_bstr_t.Data_t* result;
		try
		{
			if (ptr != null)
			{
				*(int*)((nint)ptr + 4) = 0;
				*(int*)((nint)ptr + 8) = 1;
				char* wide = SysAllocString(s);
				*(int*)ptr = (int)wide;
				if (wide == null && s != null)
				{
					_com_issue_error(-2147024882);
				}
				result = ptr;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr);
			}
		}
		*(int*)str = (int)result;
		if (result == null)
		{
			_com_issue_error(-2147024882);
		}
		return str;
	}

	/// <summary>
	/// Decrements the reference count at offset 8 atomically. When the count reaches 0, both string
	/// buffers and the record itself are freed. It returns the new count.
	/// </summary>
	internal static unsafe uint cpq(_bstr_t.Data_t* data)
	{
		uint num = (uint)InterlockedDecrement((int*)((nint)data + 8));
		if (num == 0u && data != null)
		{
			uint wide = (uint)(*(int*)data);
			if (wide != 0u)
			{
				SysFreeString((char*)wide);
			}
			uint narrow = (uint)(*(int*)((nint)data + 4));
			if (narrow != 0u)
			{
				fdz((void*)narrow);
			}
			delete((void*)data);
		}
		return num;
	}

	internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
	{
		return MessageBoxW(hWnd, lpText, lpCaption, uType);
	}

	internal static unsafe void cpt(void* p)
	{
		delete(p);
	}

	internal static unsafe void cpu(CObject* obj, CArchive* ar)
	{
	}

	internal static unsafe void cpv(CObject* obj)
	{
	}

	internal static unsafe void cpw(CObject* obj, CDumpContext* dc)
	{
	}

	/// <summary>
	/// Drops one reference through cpq and clears the stored pointer, so a second call does
	/// nothing.
	/// </summary>
	internal static unsafe void cpy(_bstr_t* str)
	{
		uint data = (uint)(*(int*)str);
		if (data != 0u)
		{
			cpq((_bstr_t.Data_t*)data);
			*(int*)str = 0;
		}
	}

	internal static unsafe void cpz(CCustomCommandLineInfo* info, sbyte* pszParam, int bFlag, int bLast)
	{
		fgg((CCommandLineInfo*)info, pszParam, bFlag, bLast);
	}

	internal static unsafe void cpz(CCustomCommandLineInfo* info, char* pszParam, int bFlag, int bLast)
	{
		fgg((CCommandLineInfo*)info, pszParam, bFlag, bLast);
	}

	internal static unsafe void cqg(CCustomCommandLineInfo* info)
	{
		ffw((CCommandLineInfo*)info);
	}

	/// <summary>
	/// Frees the module handle stored at offset 168, if any, before ffr runs on the object as a
	/// CWinApp, and returns ffr's result.
	/// </summary>
	internal static unsafe int cqj(CDrareDorApp* app)
	{
		uint library = (uint)(*(int*)((nint)app + 168));
		if (library != 0u)
		{
			FreeLibrary((HINSTANCE__*)library);
		}
		return ffr((CWinApp*)app);
	}

	/// <summary>
	/// Frees the buffer of the std.fl vector and resets all three pointers to 0.
	/// </summary>
	internal static unsafe void cqk(std.fl* vector)
	{
		uint num = (uint)(*(int*)((nint)vector + 4));
		if (num != 0u)
		{
			delete((void*)num);
		}
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		*(int*)((nint)vector + 12) = 0;
	}

	internal static unsafe void cql(std.fm* allocator, CDrareDorModel** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Binds dialog control IDs to member objects at fixed offsets. IDs 1010, 1075 and 1090
	/// exchange data with fields; the rest attach control objects.
	/// </summary>
	internal static unsafe void cqv(CDrareDorDlg* dlg, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1002, (CWnd*)((nint)dlg + 124));
		DDX_Control(pDX, 1015, (CWnd*)((nint)dlg + 264));
		DDX_Control(pDX, 1008, (CWnd*)((nint)dlg + 400));
		DDX_Control(pDX, 1027, (CWnd*)((nint)dlg + 520));
		DDX_Control(pDX, 1007, (CWnd*)((nint)dlg + 604));
		DDX_Control(pDX, 1029, (CWnd*)((nint)dlg + 772));
		DDX_Control(pDX, 1030, (CWnd*)((nint)dlg + 856));
		DDX_Text(pDX, 1010, (ATL.ba*)((nint)dlg + 1168));
		DDX_Control(pDX, 1064, (CWnd*)((nint)dlg + 688));
		DDX_Text(pDX, 1075, (int*)((nint)dlg + 1268));
		DDX_Text(pDX, 1090, (int*)((nint)dlg + 1272));
	}

	internal static unsafe AFX_MSGMAP* cqw(CDrareDorDlg* dlg)
	{
		return cqx();
	}

	/// <summary>
	/// Returns the icon handle kept at offset 116.
	/// </summary>
	internal static unsafe HICON__* crh(CDrareDorDlg* dlg)
	{
		return (HICON__*)(*(int*)((nint)dlg + 116));
	}

	internal static unsafe void crl(CDrareDorDlg* dlg)
	{
		ctc(dlg);
	}

	internal static unsafe void crn(CDrareDorDlg* dlg)
	{
		csp(dlg);
	}

	internal static unsafe void crq(CDrareDorDlg* dlg)
	{
		ctd(dlg);
	}

	internal static unsafe void crr(CDrareDorDlg* dlg)
	{
	}

	/// <summary>
	/// crs and crt differ only in the flag passed to ctz after cty: 1 here and 0 in crt.
	/// </summary>
	internal static unsafe void crs(CDrareDorDlg* dlg)
	{
		cty(dlg);
		ctz(dlg, 1);
	}

	internal static unsafe void crt(CDrareDorDlg* dlg)
	{
		cty(dlg);
		ctz(dlg, 0);
	}

	/// <summary>
	/// Reaches the dataset page through the pointer at offset 208. It runs eao with 0 on the grid
	/// at offset 116 of that page, then invalidates the page's window, whose handle sits 32 bytes
	/// past the grid, with erasing requested.
	/// </summary>
	internal static unsafe void crv(CDrareDorDlg* dlg)
	{
		CTabCtrl_StepOne_Dataset* dataset = (CTabCtrl_StepOne_Dataset*)(*(int*)((nint)dlg + 208));
		eao((CGridCtrl*)((nint)dataset + 116), 0u);
		HWND__* handle = (HWND__*)(*(int*)((nint)dataset + 148));
		InvalidateRect(handle, null, 1);
	}

	internal static unsafe void cso(CDrareDorDlg* dlg)
	{
		eut((CTabCtrl_StepOne_Dataset*)(*(int*)((nint)dlg + 208)));
	}

	/// <summary>
	/// Sends message 327 to the handle 32 bytes into the control bound at offset 604 (ID 1007) and
	/// passes the reply to cto.
	/// </summary>
	internal static unsafe void cte(CDrareDorDlg* dlg)
	{
		HWND__* comboHandle = (HWND__*)(*(int*)((nint)dlg + 636));
		cto(dlg, SendMessageW(comboHandle, 327u, 0u, 0));
	}

	/// <summary>
	/// Runs cth, then csq, and then sets *pResult to 0 whatever cth wrote there.
	/// </summary>
	internal static unsafe void cti(CDrareDorDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
	{
		cth(dlg, pNMHDR, pResult);
		csq(dlg);
		*pResult = 0;
	}

	internal static unsafe void ctl(std.hz* pair)
	{
		fdy((ATL.ba*)pair);
	}

	/// <summary>
	/// Custom-draw handler for the list control at offset 400, active only while the field at 1148
	/// is nonzero. When it is 0, *pResult is left untouched. For notification codes 1 and 65537 it
	/// returns 32. For code 196609 it writes 16777215 at offset 52 when the row's data from fjv is
	/// nonzero, and 16773599 otherwise.
	/// </summary>
	internal static unsafe void ctu(CDrareDorDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
	{
		if (*(int*)((nint)dlg + 1148) != 0)
		{
			*pResult = 0;
			uint code = (uint)(*(int*)((nint)pNMHDR + 12));
			if (1u == code)
			{
				*pResult = 32;
			}
			else if (65537u == code)
			{
				*pResult = 32;
			}
			else if (196609u == code)
			{
				int iItem = *(int*)((nint)pNMHDR + 36);
				uint num = ((fjv((CListCtrl*)((nint)dlg + 400), iItem) != 0u) ? 16777215u : 16773599u);
				*(int*)((nint)pNMHDR + 52) = (int)num;
				*pResult = 0;
			}
		}
	}

	/// <summary>
	/// Unconditional form of ctu that chooses by the row number at offset 36. Row 3 gives 3 % 2 ==
	/// 1, so 13826795; row 4 gives 16777215. A negative odd row gives -1 and so also 16777215.
	/// </summary>
	internal static unsafe void ctv(CDrareDorDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
	{
		*pResult = 0;
		uint code = (uint)(*(int*)((nint)pNMHDR + 12));
		if (1u == code)
		{
			*pResult = 32;
		}
		else if (65537u == code)
		{
			*pResult = 32;
		}
		else if (196609u == code)
		{
			int num = ((*(int*)((nint)pNMHDR + 36) % 2 != 1) ? 16777215 : 13826795);
			uint num2 = (uint)num;
			*(int*)((nint)pNMHDR + 52) = (int)num2;
			*pResult = 0;
		}
	}

	/// <summary>
	/// Calls cud only when the field at 1040 is exactly 1.
	/// </summary>
	internal static unsafe void cue(CDrareDorDlg* dlg)
	{
		if (*(int*)((nint)dlg + 1040) == 1)
		{
			cud(dlg);
		}
	}

	/// <summary>
	/// Sends message 4108 starting from -1 to the list handle at offset 432, which is 32 past the
	/// list at 400. Adding 1 turns a reply of -1 into 0, which returns null. Otherwise wParam is
	/// the found index, and fjv's data for that row is returned as a model pointer. The second
	/// send's reply is not used.
	/// </summary>
	internal static unsafe CDrareDorModel* cuh(CDrareDorDlg* dlg)
	{
		int position = SendMessageW((HWND__*)(*(int*)((nint)dlg + 432)), 4108u, uint.MaxValue, 2) + 1;
		if (position != 0)
		{
			uint wParam = (uint)(position - 1);
			SendMessageW((HWND__*)(*(int*)((nint)dlg + 432)), 4108u, wParam, 2);
			if (wParam != uint.MaxValue)
			{
				return (CDrareDorModel*)fjv((CListCtrl*)((nint)dlg + 400), (int)wParam);
			}
		}
		return null;
	}

	/// <summary>
	/// Destroys each nested array, frees the outer buffer and empties the header. With bit 1 of
	/// flags set it also deletes the header itself. The returned pointer is then no longer valid.
	/// </summary>
	internal static unsafe void* cun(std.cc* vector, uint flags)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		if (first != 0u)
		{
			com((std.bu*)first, (std.bu*)(*(int*)((nint)vector + 8)), (std.dj*)vector);
			delete((void*)(*(int*)((nint)vector + 4)));
		}
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		*(int*)((nint)vector + 12) = 0;
		if ((flags & 1u) != 0u)
		{
			delete((void*)vector);
		}
		return (void*)vector;
	}

	/// <summary>
	/// Converts the string with WideCharToMultiByte into a buffer from fdx of length fdt + 1, which
	/// leaves room for the terminator. The buffer is not freed here; it passes to the caller.
	/// </summary>
	internal static unsafe sbyte* cuo(ATL.ba* unicodeString)
	{
		int num = fdt((ATL.cd*)unicodeString) + 1;
		sbyte* result = (sbyte*)fdx((uint)num);
		WideCharToMultiByte(0u, 0u, fdv((ATL.cd*)unicodeString), -1, result, num, 0, 0);
		return result;
	}

	internal static unsafe void cus(std.ib* pair)
	{
		fdy((ATL.ba*)pair);
	}

	/// <summary>
	/// Same teardown as cun, but the elements are destroyed through djn.
	/// </summary>
	internal static unsafe void* cuu(std.ic* vector, uint flags)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		if (first != 0u)
		{
			std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
			djn((void*)first, (void*)(*(int*)((nint)vector + 8)), (std.jv*)vector, tag);
			delete((void*)(*(int*)((nint)vector + 4)));
		}
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		*(int*)((nint)vector + 12) = 0;
		if ((flags & 1u) != 0u)
		{
			delete((void*)vector);
		}
		return (void*)vector;
	}

	/// <summary>
	/// Passes 5 to fku for one of three controls and 0 for the other two. Page 0 picks 1062, page 2
	/// picks 1003, and any other page, 1 included, picks 1064.
	/// </summary>
	internal static unsafe void cwe(CDrareDorDlg* dlg, int nPage)
	{
		if (nPage == 0)
		{
			fku(fkw((CWnd*)dlg, 1062), 5);
			fku(fkw((CWnd*)dlg, 1003), 0);
			fku(fkw((CWnd*)dlg, 1064), 0);
		}
		else if (nPage == 2)
		{
			fku(fkw((CWnd*)dlg, 1062), 0);
			fku(fkw((CWnd*)dlg, 1003), 5);
			fku(fkw((CWnd*)dlg, 1064), 0);
		}
		else
		{
			fku(fkw((CWnd*)dlg, 1062), 0);
			fku(fkw((CWnd*)dlg, 1003), 0);
			fku(fkw((CWnd*)dlg, 1064), 5);
		}
	}

	/// <summary>
	/// Reads the reply to message 327 from the handle at offset 720 (the control at 688, ID 1064),
	/// stores it at offset 1152, and passes it to the grid at offset 212.
	/// </summary>
	internal static unsafe void cwf(CDrareDorDlg* dlg)
	{
		int num = SendMessageW((HWND__*)(*(int*)((nint)dlg + 720)), 327u, 0u, 0);
		*(int*)((nint)dlg + 1152) = num;
		evd((CGridCtrl*)(*(int*)((nint)dlg + 212)), num);
	}

	/// <summary>
	/// Sets the field at 1276 to 0 and passes it to fjb for controls 1075 and 1090; cwx is the same
	/// with 1.
	/// </summary>
	internal static unsafe void cww(CDrareDorDlg* dlg)
	{
		*(int*)((nint)dlg + 1276) = 0;
		fjb(fkw((CWnd*)dlg, 1075), 0);
		fjb(fkw((CWnd*)dlg, 1090), *(int*)((nint)dlg + 1276));
	}

	internal static unsafe void cwx(CDrareDorDlg* dlg)
	{
		*(int*)((nint)dlg + 1276) = 1;
		fjb(fkw((CWnd*)dlg, 1075), 1);
		fjb(fkw((CWnd*)dlg, 1090), *(int*)((nint)dlg + 1276));
	}

	/// <summary>
	/// The fju(1) and fju(0) calls bracket the clamp. The field at 1268 is the one cqv binds to ID
	/// 1075, and a value of 0 or -3 becomes 1. cwz does the same for 1272 and ID 1090.
	/// </summary>
	internal static unsafe void cwy(CDrareDorDlg* dlg)
	{
		fju((CWnd*)dlg, 1);
		if (*(int*)((nint)dlg + 1268) < 1)
		{
			*(int*)((nint)dlg + 1268) = 1;
		}
		fju((CWnd*)dlg, 0);
	}

	internal static unsafe void cwz(CDrareDorDlg* dlg)
	{
		fju((CWnd*)dlg, 1);
		if (*(int*)((nint)dlg + 1272) < 1)
		{
			*(int*)((nint)dlg + 1272) = 1;
		}
		fju((CWnd*)dlg, 0);
	}

	/// <summary>
	/// Invokes dispatch id 302 on the application object and returns the result of
	/// _com_dispatch_method.
	/// </summary>
	internal static unsafe int cxc(Excel._Application* application)
	{
		return _com_dispatch_method((IDispatch*)application, 302, 1, 0, null, null);
	}

	/// <summary>
	/// Starts the wrapper with no node. A nonzero argument is rejected through _com_issue_error, so
	/// only a literal null is accepted.
	/// </summary>
	internal static unsafe ce* cyk(ce* node, int @null)
	{
		*(int*)node = 0;
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return node;
	}

	/// <summary>
	/// Returns the held node interface and calls _com_issue_error first when none is held.
	/// </summary>
	internal static unsafe MSXML2.IXMLDOMNode* cyn(ce* node)
	{
		if (*(int*)node == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (MSXML2.IXMLDOMNode*)(*(int*)node);
	}

	internal static unsafe MSXML2.IXMLDOMNodeList* cyq(cf* nodeList)
	{
		if (*(int*)nodeList == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (MSXML2.IXMLDOMNodeList*)(*(int*)nodeList);
	}

	/// <summary>
	/// Rejects a nonzero argument as cyk does, then reports whether a node list is held.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cyr(cf* nodeList, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)nodeList != 0;
	}

	/// <summary>
	/// String-handle version of coz. When the target is big enough, the extra old elements from the
	/// new end onward are destroyed with fdy. On reallocation every old element is destroyed before
	/// the buffer is freed. ckq and dhq take the places of ckx and cph.
	/// </summary>
	internal static unsafe std.bx* cyv(std.bx* vector, std.bx* _Right)
	{
		if ((nint)vector != (nint)_Right)
		{
			uint rightFirst = (uint)(*(int*)((nint)_Right + 4));
			int rightLast = 0;
			int count = 0;
			if (rightFirst != 0u)
			{
				rightLast = *(int*)((nint)_Right + 8);
				count = rightLast - (int)rightFirst >> 2;
			}
			if (count == 0)
			{
				cir(vector);
			}
			else
			{
				uint first = (uint)(*(int*)((nint)vector + 4));
				int size = ((first != 0u) ? (*(int*)((nint)vector + 8) - (int)first >> 2) : 0);
				if ((uint)count <= (uint)size)
				{
					ATL.ba* newLast = cnz((ATL.ba*)rightFirst, (ATL.ba*)rightLast, (ATL.ba*)first);
					ATL.ba* oldLast = (ATL.ba*)(*(int*)((nint)vector + 8));
					ATL.ba* ptr = newLast;
					if ((nint)newLast != (nint)oldLast)
					{
						do
						{
							fdy(ptr);
							ptr = (ATL.ba*)((nint)ptr + 4);
						}
						while ((nint)ptr != (nint)oldLast);
					}
					uint rightFirstAgain = (uint)(*(int*)((nint)_Right + 4));
					int rightSize = ((rightFirstAgain != 0u) ? (*(int*)((nint)_Right + 8) - (int)rightFirstAgain >> 2) : 0);
					*(int*)((nint)vector + 8) = rightSize * 4 + *(int*)((nint)vector + 4);
				}
				else
				{
					int capacity = ((first != 0u) ? (*(int*)((nint)vector + 12) - (int)first >> 2) : 0);
					if ((uint)count <= (uint)capacity)
					{
						ATL.ba* middle = (ATL.ba*)(cin(vector) * 4u + rightFirst);
						cnz((ATL.ba*)rightFirst, middle, (ATL.ba*)first);
						*(int*)((nint)vector + 8) = (int)dhq(vector, middle, (ATL.ba*)(*(int*)((nint)_Right + 8)), (ATL.ba*)(*(int*)((nint)vector + 8)));
					}
					else
					{
						if (first != 0u)
						{
							ATL.ba* last = (ATL.ba*)(*(int*)((nint)vector + 8));
							ATL.ba* ptr2 = (ATL.ba*)first;
							if ((nint)ptr2 != (nint)last)
							{
								do
								{
									fdy(ptr2);
									ptr2 = (ATL.ba*)((nint)ptr2 + 4);
								}
								while ((nint)ptr2 != (nint)last);
							}
							delete((void*)(*(int*)((nint)vector + 4)));
						}
						if (ckq(vector, cin(_Right)))
						{
							*(int*)((nint)vector + 8) = (int)dhq(vector, (ATL.ba*)(*(int*)((nint)_Right + 4)), (ATL.ba*)(*(int*)((nint)_Right + 8)), (ATL.ba*)(*(int*)((nint)vector + 4)));
						}
					}
				}
			}
		}
		return vector;
	}

	/// <summary>
	/// Treats a header with no buffer as empty, the same as one whose first equals last.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cyw(std.bx* _Left)
	{
		uint first = (uint)(*(int*)((nint)_Left + 4));
		return first == 0u || (*(int*)((nint)_Left + 8) - (int)first >> 2) == 0;
	}

	/// <summary>
	/// Runs cyz on the tree, then frees the block held at offset 4 and clears that pointer.
	/// </summary>
	internal static unsafe void cyx(std.cs* tree)
	{
		cyz(tree);
		delete((void*)(*(int*)((nint)tree + 4)));
		*(int*)((nint)tree + 4) = 0;
	}

	/// <summary>
	/// Returns the element count of an 8-byte-element array, or 0 when no buffer is allocated.
	/// </summary>
	internal static unsafe uint czb(std.jf* _Left)
	{
		uint num = (uint)(*(int*)((nint)_Left + 4));
		int num2;
		if (num != 0u)
		{
			num2 = *(int*)((nint)_Left + 8) - (int)num >> 3;
		}
		else
		{
			num2 = 0;
		}
		return (uint)num2;
	}
}
