using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Prepares a vector of 16-byte elements (first, last and end pointers at offsets 4, 8 and 12)
    /// for the given number of elements and returns whether a buffer was allocated. The three
    /// pointers are zeroed first, so a zero capacity leaves an empty vector and returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool dhe(std.ji* self, uint _Capacity)
    {
        *(int*)((nint)self + 4L) = 0;
        *(int*)((nint)self + 8L) = 0;
        *(int*)((nint)self + 12L) = 0;
        bool result;
        if (_Capacity == 0u)
        {
            result = false;
        }
        else
        {
            // 268435455 is the largest count whose byte size (count * 16 = 4294967280) still fits
            // in 32 bits. Larger requests go to dgr before anything is allocated.
            if (_Capacity > 268435455u)
            {
                dgr();
            }
            // First and last both start at the new buffer, so the vector is empty. The end pointer
            // marks the capacity: for a capacity of 3, end = buffer + 48.
            std.ib* buffer = dgt((std.kh*)self, _Capacity);
            *(int*)((nint)self + 4L) = (int)buffer;
            *(int*)((nint)self + 8L) = (int)buffer;
            *(int*)((nint)self + 12L) = (int)((int)_Capacity * 16 + (nint)buffer);
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Tears down a vector of 16-byte elements. fdy runs on the leading field of each element
    /// between first and last, then the buffer is deleted and all three pointers are zeroed so a
    /// later call finds nothing to free.
    /// </summary>
    internal unsafe static void dhf(std.ji* self)
    {
        uint first = (uint)(*(int*)((nint)self + 4L));
        // A null first pointer means no buffer was ever allocated, so there is nothing to destroy
        // or delete.
        if (first != 0u)
        {
            std.ib* last = (std.ib*)(*(int*)((nint)self + 8L));
            std.ib* current = (std.ib*)first;
            if (current != last)
            {
                do
                {
                    fdy((ATL.ba*)current);
                    current = (std.ib*)((nint)current + 16L);
                }
                while (current != last);
            }
            delete(*(int*)((nint)self + 4L));
        }
        *(int*)((nint)self + 4L) = 0;
        *(int*)((nint)self + 8L) = 0;
        *(int*)((nint)self + 12L) = 0;
    }

    /// <summary>
    /// Swaps two 32-bit values in place.
    /// </summary>
    internal unsafe static void dhj(int* left, int* right)
    {
        int temp = *left;
        *left = *right;
        *right = temp;
    }

    /// <summary>
    /// Stores the two pointers into the pair's first and second slots. It returns the same pair so
    /// the call can be used as an expression.
    /// </summary>
    internal unsafe static std.jn* dhm(std.jn* self, CAnalysis* _Val1, CDrareDorModel* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((nint)self + 4L) = (int)_Val2;
        return self;
    }

    internal unsafe static std.jr* dho(std.jr* self, uint _Val1, uint _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((nint)self + 4L) = (int)_Val2;
        return self;
    }

    /// <summary>
    /// Copies the 16-byte elements in [_First, _Last) forward to _Dest through coz and returns the
    /// end of the destination range. With 3 elements (48 bytes), the result is _Dest + 48.
    /// </summary>
    internal unsafe static std.bu* dhw(std.bu* _First, std.bu* _Last, std.bu* _Dest)
    {
        std.bu* end = (std.bu*)((((nint)_Last - (nint)_First) >> 4) * 16 + (nint)_Dest);
        std.bu* current = _First;
        if (_First != _Last)
        {
            // The gap between source and destination is computed once, so each destination element
            // is current + offset.
            int offset = (int)((nint)_Dest - (nint)_First);
            do
            {
                coz((std.bu*)(offset + (nint)current), current);
                current = (std.bu*)((nint)current + 16L);
            }
            while (current != _Last);
        }
        return end;
    }

    /// <summary>
    /// Copies 8-byte elements backward so that _Dest is the end of the destination range, and
    /// returns its start. Walking from the last element down lets the destination overlap the tail
    /// of the source without reading an element that was already overwritten. With 2 elements and
    /// _Dest = X, the result is X - 16.
    /// </summary>
    internal unsafe static std.hz* dhz(std.hz* _First, std.hz* _Last, std.hz* _Dest)
    {
        std.hz* start = (std.hz*)((nint)_Dest - ((((nint)_Last - (nint)_First) >> 3) << 3));
        std.hz* current = _Last;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_Last);
            do
            {
                current = (std.hz*)((nint)current - 8L);
                // The first field is assigned through fdu and the second 32-bit field is copied as
                // raw bits.
                fdu((ATL.ba*)(offset + (nint)current), (ATL.ba*)current);
                *(int*)(offset + ((nint)current + 4L)) = *(int*)((nint)current + 4L);
            }
            while (current != _First);
        }
        return start;
    }

    /// <summary>
    /// Copies an array of 4-byte pointers to _Ptr with memmove_s and returns _Ptr plus the byte
    /// count. memmove_s permits overlapping ranges, and an empty range skips the call but still
    /// returns _Ptr.
    /// </summary>
    internal unsafe static std.bx** dia(std.cw* self, std.bx** _First, std.bx** _Last, std.bx** _Ptr)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        std.bx** result = (std.bx**)(size + (nint)_Ptr);
        if (count > 0u)
        {
            memmove_s(_Ptr, (uint)size, _First, (uint)size);
        }
        return result;
    }

    /// <summary>
    /// Backward variant: _Dest is the end of the destination. The block is moved to _Dest minus the
    /// byte size, and that start address is returned. With 5 pointers the result is _Dest - 20.
    /// </summary>
    internal unsafe static std.bx** dib(std.bx** _First, std.bx** _Last, std.bx** _Dest)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        std.bx** start = (std.bx**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s(start, (uint)size, _First, (uint)size);
        }
        return start;
    }

    /// <summary>
    /// Same forward pointer copy as dia, for arrays of CDrareDorParaInfo pointers.
    /// </summary>
    internal unsafe static CDrareDorParaInfo** dic(std.cz* self, CDrareDorParaInfo** _First, CDrareDorParaInfo** _Last, CDrareDorParaInfo** _Ptr)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        CDrareDorParaInfo** result = (CDrareDorParaInfo**)(size + (nint)_Ptr);
        if (count > 0u)
        {
            memmove_s(_Ptr, (uint)size, _First, (uint)size);
        }
        return result;
    }

    /// <summary>
    /// Same backward pointer copy as dib, for arrays of CDrareDorParaInfo pointers, returning the
    /// start of the destination.
    /// </summary>
    internal unsafe static CDrareDorParaInfo** did(CDrareDorParaInfo** _First, CDrareDorParaInfo** _Last, CDrareDorParaInfo** _Dest)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CDrareDorParaInfo** start = (CDrareDorParaInfo**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s(start, (uint)size, _First, (uint)size);
        }
        return start;
    }

    /// <summary>
    /// Fills every 8-byte element in [_First, _Last) with a copy of _Val. Both 4-byte halves are
    /// assigned through fdu.
    /// </summary>
    internal unsafe static void dif(std.dy* _First, std.dy* _Last, std.dy* _Val)
    {
        std.dy* current = _First;
        std.dy* last = _Last;
        if (_First != last)
        {
            std.dy* second = (std.dy*)((nint)_Val + 4L);
            do
            {
                fdu((ATL.ba*)current, (ATL.ba*)_Val);
                fdu((ATL.ba*)((nint)current + 4L), (ATL.ba*)second);
                current = (std.dy*)((nint)current + 8L);
            }
            while (current != last);
        }
    }

    /// <summary>
    /// Same forward pointer copy as dia, for arrays of CDrareDorModel pointers.
    /// </summary>
    internal unsafe static CDrareDorModel** dih(std.fl* self, CDrareDorModel** _First, CDrareDorModel** _Last, CDrareDorModel** _Ptr)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        CDrareDorModel** result = (CDrareDorModel**)(size + (nint)_Ptr);
        if (count > 0u)
        {
            memmove_s(_Ptr, (uint)size, _First, (uint)size);
        }
        return result;
    }

    /// <summary>
    /// Same backward pointer copy as dib, for arrays of CDrareDorModel pointers.
    /// </summary>
    internal unsafe static CDrareDorModel** dii(CDrareDorModel** _First, CDrareDorModel** _Last, CDrareDorModel** _Dest)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CDrareDorModel** start = (CDrareDorModel**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s(start, (uint)size, _First, (uint)size);
        }
        return start;
    }

    /// <summary>
    /// Backward copy of 16-byte elements ending at _Dest. It returns the start of the destination,
    /// so it can shift elements toward higher addresses inside one buffer.
    /// </summary>
    internal unsafe static std.ib* dik(std.ib* _First, std.ib* _Last, std.ib* _Dest)
    {
        std.ib* start = (std.ib*)((nint)_Dest - (((nint)_Last - (nint)_First) >> 4) * 16);
        std.ib* current = _Last;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_Last);
            do
            {
                current = (std.ib*)((nint)current - 16L);
                // The leading field is assigned through fdu. The double at offset 8 is copied
                // directly.
                fdu((ATL.ba*)(offset + (nint)current), (ATL.ba*)current);
                *(double*)(offset + ((nint)current + 8L)) = *(double*)((nint)current + 8L);
            }
            while (current != _First);
        }
        return start;
    }

    internal unsafe static std.bt* dim(std.bt* _First, std.bt* _Last, std.bt* _Dest)
    {
        // Elements are 28 bytes, so the byte span is divided by 28 to get whole elements. For
        // example, 56 bytes gives 2 elements and a result of _Dest - 56.
        std.bt* start = (std.bt*)((nint)_Dest - ((nint)_Last - (nint)_First) / 28L * 28);
        std.bt* current = _Last;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_Last);
            do
            {
                current = (std.bt*)((nint)current - 28L);
                // Each 28-byte element is copied with fgr, from the last element down to _First.
                fgr((std.bt*)(offset + (nint)current), current);
            }
            while (current != _First);
        }
        return start;
    }

    /// <summary>
    /// Fills every 20-byte CRMSEs in the range with a copy of _Val. The field at offset 0 is
    /// assigned with fdu, and the vector at offset 4 is assigned with dju, which reuses the
    /// target's buffer when it can.
    /// </summary>
    internal unsafe static void dio(CRMSEs* _First, CRMSEs* _Last, CRMSEs* _Val)
    {
        CRMSEs* current = _First;
        CRMSEs* last = _Last;
        if (_First != last)
        {
            CRMSEs* values = (CRMSEs*)((nint)_Val + 4L);
            do
            {
                fdu((ATL.ba*)current, (ATL.ba*)_Val);
                dju((std.ji*)((nint)current + 4L), (std.ji*)values);
                current = (CRMSEs*)((nint)current + 20L);
            }
            while (current != last);
        }
    }

    /// <summary>
    /// Forward copy of 8-byte pairs that returns the end of the destination. The three tag
    /// parameters are never read and only distinguish this overload.
    /// </summary>
    internal unsafe static std.dy* djd(std.dy* _First, std.dy* _Last, std.dy* _Dest, std.random_access_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        std.dy* end = (std.dy*)((((nint)_Last - (nint)_First) >> 3) * 8 + (nint)_Dest);
        std.dy* current = _First;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_First);
            do
            {
                fdu((ATL.ba*)(offset + (nint)current), (ATL.ba*)current);
                std.dy* second = (std.dy*)((nint)current + 4L);
                fdu((ATL.ba*)(offset + (nint)second), (ATL.ba*)second);
                current = (std.dy*)((nint)current + 8L);
            }
            while (current != _Last);
        }
        return end;
    }

    /// <summary>
    /// Forward copy of 20-byte CRMSEs elements. Each one gets its leading field through fdu and its
    /// embedded vector through dju. The result is _Dest plus the copied bytes, for example _Dest +
    /// 60 for 3 elements.
    /// </summary>
    internal unsafe static CRMSEs* dji(CRMSEs* _First, CRMSEs* _Last, CRMSEs* _Dest, std.random_access_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        CRMSEs* end = (CRMSEs*)(((nint)_Last - (nint)_First) / 20L * 20 + (nint)_Dest);
        CRMSEs* current = _First;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_First);
            do
            {
                fdu((ATL.ba*)(offset + (nint)current), (ATL.ba*)current);
                CRMSEs* values = (CRMSEs*)((nint)current + 4L);
                dju((std.ji*)(offset + (nint)values), (std.ji*)values);
                current = (CRMSEs*)((nint)current + 20L);
            }
            while (current != _Last);
        }
        return end;
    }

    /// <summary>
    /// Fills every 56-byte CReportData in the range with a copy of _Val, assigning member by
    /// member.
    /// </summary>
    internal unsafe static void djo(CReportData* _First, CReportData* _Last, CReportData* _Val)
    {
        CReportData* current = _First;
        CReportData* last = _Last;
        if (_First != last)
        {
            // The source field addresses do not change between iterations, so they are computed
            // once outside the loop.
            CReportData* field4 = (CReportData*)((nint)_Val + 4L);
            CReportData* field20 = (CReportData*)((nint)_Val + 20L);
            CReportData* field36 = (CReportData*)((nint)_Val + 36L);
            CReportData* field40 = (CReportData*)((nint)_Val + 40L);
            do
            {
                fdu((ATL.ba*)current, (ATL.ba*)_Val);
                czf((std.bw*)((nint)current + 4L), (std.bw*)field4);
                cyv((std.bx*)((nint)current + 20L), (std.bx*)field20);
                *(int*)((nint)current + 36L) = *(int*)field36;
                czj((std.da*)((nint)current + 40L), (std.da*)field40);
                current = (CReportData*)((nint)current + 56L);
            }
            while (current != last);
        }
    }

    /// <summary>
    /// Raises a COM error through _com_issue_error when the second argument is non-zero. Otherwise
    /// it reports whether the first 32-bit field of self is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool djp(ce* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return *(int*)self != 0;
    }

    /// <summary>
    /// Same check as djp, for the cj type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool djq(cj* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return *(int*)self != 0;
    }

    /// <summary>
    /// Assigns one vector of 16-byte elements to another and returns self. Assigning a vector to
    /// itself does nothing. There are three paths. If the source fits in the current size, elements
    /// are overwritten and the surplus tail goes to dgq. If it fits in the current capacity, the
    /// existing slots are overwritten and the rest are built in place with dkn. Otherwise the old
    /// buffer is released and a new one of exactly the source size is allocated. Example: self has
    /// size 2 and capacity 4 and the source has 3 elements, so 2 are assigned and 1 is constructed.
    /// </summary>
    internal unsafe static std.ji* dju(std.ji* self, std.ji* _Right)
    {
        if (self != _Right)
        {
            uint rightFirst = (uint)(*(int*)((nint)_Right + 4L));
            // A null or empty source sends self to dkb instead of copying.
            if (rightFirst != 0u)
            {
                int rightLast = *(int*)((nint)_Right + 8L);
                // The element count is the byte span shifted right by 4, because each element is
                // 16 bytes.
                uint rightSize = (uint)(rightLast - (int)rightFirst >> 4);
                if (rightSize != 0u)
                {
                    uint myFirst = (uint)(*(int*)((nint)self + 4L));
                    uint mySize = 0u;
                    if (myFirst != 0u)
                    {
                        mySize = (uint)(*(int*)((nint)self + 8L) - (int)myFirst >> 4);
                    }
                    if (rightSize <= mySize)
                    {
                        // Overwrites the first rightSize elements of self. dkm returns the
                        // position just past the last copied one, and the old elements from there
                        // to the old last are handed to dgq.
                        std.ib* newLast = dkm((std.ib*)rightFirst, (std.ib*)rightLast, (std.ib*)myFirst);
                        dgq(self, newLast, (std.ib*)(*(int*)((nint)self + 8L)));
                        // The last pointer is rebuilt from the source's size, placing it rightSize
                        // elements past self's first.
                        uint copiedFirst = (uint)(*(int*)((nint)_Right + 4L));
                        uint copiedSize = 0u;
                        if (copiedFirst != 0u)
                        {
                            copiedSize = (uint)(*(int*)((nint)_Right + 8L) - (int)copiedFirst >> 4);
                        }
                        *(int*)((nint)self + 8L) = (int)(copiedSize * 16) + *(int*)((nint)self + 4L);
                    }
                    else
                    {
                        uint myCapacity = 0u;
                        if (myFirst != 0u)
                        {
                            myCapacity = (uint)(*(int*)((nint)self + 12L) - (int)myFirst >> 4);
                        }
                        if (rightSize <= myCapacity)
                        {
                            // middle marks how many source elements have an existing slot in self.
                            // That prefix is assigned, and the remainder from middle to the
                            // source's end is constructed after self's current last.
                            std.ib* middle = (std.ib*)(czs(self) * 16u + rightFirst);
                            dkm((std.ib*)rightFirst, middle, (std.ib*)myFirst);
                            *(int*)((nint)self + 8L) = (int)dkn(self, middle, (std.ib*)(*(int*)((nint)_Right + 8L)), (std.ib*)(*(int*)((nint)self + 8L)));
                        }
                        else
                        {
                            if (myFirst != 0u)
                            {
                                // The old elements and their buffer are released before
                                // reallocating. dhe then zeroes the stale pointers.
                                dgq(self, (std.ib*)myFirst, (std.ib*)(*(int*)((nint)self + 8L)));
                                delete(*(int*)((nint)self + 4L));
                            }
                            // The new buffer is sized exactly to the source. If allocation yields
                            // nothing, the vector is left empty.
                            if (dhe(self, czs(_Right)))
                            {
                                *(int*)((nint)self + 8L) = (int)dkn(self, (std.ib*)(*(int*)((nint)_Right + 4L)), (std.ib*)(*(int*)((nint)_Right + 8L)), (std.ib*)(*(int*)((nint)self + 4L)));
                            }
                        }
                    }
                }
                else
                {
                    dkb(self);
                }
            }
            else
            {
                dkb(self);
            }
        }
        return self;
    }

    /// <summary>
    /// Copy-constructs an element in place at _Ptr with fdc. If fdc throws, the flag is still
    /// false, so the finally block runs the matching delete on the same memory. A null _Ptr
    /// constructs nothing but still counts as success.
    /// </summary>
    internal unsafe static void djw(std.ju* self, std.bt* _Ptr, std.bt* _Val)
    {
        std.bt* target = _Ptr;
        void* memory = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                fdc(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, memory);
            }
        }
    }

    /// <summary>
    /// Same guarded in-place construction as djw, using cqs to build a CReportData.
    /// </summary>
    internal unsafe static void djz(std.jx* self, CReportData* _Ptr, CReportData* _Val)
    {
        CReportData* target = _Ptr;
        void* memory = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                cqs(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, memory);
            }
        }
    }

    /// <summary>
    /// Frees a list node. The count argument is ignored.
    /// </summary>
    internal unsafe static void dka(std.kj* self, std.ke._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Backward copy of 8-byte pairs ending at _Dest, assigning both halves through fdu and
    /// returning the start of the destination.
    /// </summary>
    internal unsafe static std.dy* dkf(std.dy* _First, std.dy* _Last, std.dy* _Dest, std.random_access_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        std.dy* start = (std.dy*)((nint)_Dest - ((((nint)_Last - (nint)_First) >> 3) << 3));
        std.dy* current = _Last;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_Last);
            do
            {
                current = (std.dy*)((nint)current - 8L);
                fdu((ATL.ba*)(offset + (nint)current), (ATL.ba*)current);
                std.dy* second = (std.dy*)((nint)current + 4L);
                fdu((ATL.ba*)(offset + (nint)second), (ATL.ba*)second);
            }
            while (current != _First);
        }
        return start;
    }

    /// <summary>
    /// Backward copy of 20-byte CRMSEs ending at _Dest. It returns _Dest minus the whole-element
    /// byte span, for example _Dest - 40 for 2 elements.
    /// </summary>
    internal unsafe static CRMSEs* dkh(CRMSEs* _First, CRMSEs* _Last, CRMSEs* _Dest, std.random_access_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        CRMSEs* start = (CRMSEs*)((nint)_Dest - ((nint)_Last - (nint)_First) / 20L * 20);
        CRMSEs* current = _Last;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_Last);
            do
            {
                current = (CRMSEs*)((nint)current - 20L);
                fdu((ATL.ba*)(offset + (nint)current), (ATL.ba*)current);
                CRMSEs* values = (CRMSEs*)((nint)current + 4L);
                dju((std.ji*)(offset + (nint)values), (std.ji*)values);
            }
            while (current != _First);
        }
        return start;
    }

    /// <summary>
    /// Forward copy of 16-byte elements (a field assigned through fdu plus a double at offset 8)
    /// that returns the end of the destination. dju uses it to overwrite existing elements.
    /// </summary>
    internal unsafe static std.ib* dkm(std.ib* _First, std.ib* _Last, std.ib* _Dest)
    {
        std.ib* end = (std.ib*)((((nint)_Last - (nint)_First) >> 4) * 16 + (nint)_Dest);
        std.ib* current = _First;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_First);
            do
            {
                fdu((ATL.ba*)(offset + (nint)current), (ATL.ba*)current);
                *(double*)(offset + ((nint)current + 8L)) = *(double*)((nint)current + 8L);
                current = (std.ib*)((nint)current + 16L);
            }
            while (current != _Last);
        }
        return end;
    }

    /// <summary>
    /// Backward copy of 56-byte CReportData. _Last and _Dest are stepped down together, so the
    /// returned _Dest is the first element written, which is the start of the destination range.
    /// </summary>
    internal unsafe static CReportData* dkp(CReportData* _First, CReportData* _Last, CReportData* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // When the range is empty, _Dest comes back unchanged.
        if (_First != _Last)
        {
            do
            {
                _Last = (CReportData*)((nint)_Last - 56L);
                _Dest = (CReportData*)((nint)_Dest - 56L);
                fdu((ATL.ba*)_Dest, (ATL.ba*)_Last);
                czf((std.bw*)((nint)_Dest + 4L), (std.bw*)((nint)_Last + 4L));
                cyv((std.bx*)((nint)_Dest + 20L), (std.bx*)((nint)_Last + 20L));
                *(int*)((nint)_Dest + 36L) = *(int*)((nint)_Last + 36L);
                czj((std.da*)((nint)_Dest + 40L), (std.da*)((nint)_Last + 40L));
            }
            while (_Last != _First);
        }
        return _Dest;
    }

    /// <summary>
    /// Reports whether two iterators point at different positions. Both must refer to the same
    /// non-null container (first field), or _invalid_parameter_noinfo is called before the
    /// positions at offset 4 are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool dku(std.he.hf* self, std.he.hf* _Right)
    {
        uint container = (uint)(*(int*)self);
        if (container == 0u || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)self + 4L) != *(int*)((nint)_Right + 4L);
    }

    /// <summary>
    /// Forwards to the overload that takes a 16-bit template id, keeping only the low 16 bits. For
    /// example, 0x10005 becomes 5.
    /// </summary>
    internal unsafe static int dle(CDialog* self, uint nIDTemplate, CWnd* pParentWnd)
    {
        return dle(self, (ushort)nIDTemplate, pParentWnd);
    }

    /// <summary>
    /// Enables the window whose handle is stored at offset 32.
    /// </summary>
    internal unsafe static void dlf(CWnd* self)
    {
        EnableWindow((HWND__*)(*(int*)((nint)self + 32L)), 1);
    }

    /// <summary>
    /// Disables the same window by passing 0 to EnableWindow.
    /// </summary>
    internal unsafe static void dlg(CWnd* self)
    {
        EnableWindow((HWND__*)(*(int*)((nint)self + 32L)), 0);
    }

    /// <summary>
    /// Turns a failed HRESULT into an MFC exception. One specific code is raised as a memory
    /// exception, and every other code, or one that reaches past that call, becomes an OLE
    /// exception.
    /// </summary>
    internal static void dlh(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Releases whatever the variant holds through VariantClear.
    /// </summary>
    internal unsafe static void dlk(COleVariant* self)
    {
        VariantClear((tagVARIANT*)self);
    }

    /// <summary>
    /// VariantInit must run first, so VariantCopy sees a valid empty destination instead of
    /// leftover bytes. A negative HRESULT from the copy is passed to _com_issue_error.
    /// </summary>
    internal unsafe static _variant_t* dll(_variant_t* self, tagVARIANT* varSrc)
    {
        VariantInit((tagVARIANT*)self);
        int hr = VariantCopy((tagVARIANT*)self, varSrc);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
        return self;
    }

    /// <summary>
    /// Sets the variant's type tag to 23 and stores the unsigned value in the data slot at offset
    /// 8.
    /// </summary>
    internal unsafe static _variant_t* dll(_variant_t* self, uint uiSrc)
    {
        *(short*)self = 23;
        *(int*)((nint)self + 8L) = (int)uiSrc;
        return self;
    }

    /// <summary>
    /// Accepts only type tags 5 and 7, and both store the double at offset 8. Any other tag leaves
    /// self untouched and raises a fixed COM error.
    /// </summary>
    internal unsafe static _variant_t* dll(_variant_t* self, double dblSrc, ushort vtSrc)
    {
        ushort type = vtSrc;
        if (type == 5)
        {
            *(short*)self = 5;
            *(double*)((nint)self + 8L) = dblSrc;
        }
        else if (type == 7)
        {
            *(short*)self = 7;
            *(double*)((nint)self + 8L) = dblSrc;
        }
        else
        {
            _com_issue_error(-2147024809);
        }
        return self;
    }

    /// <summary>
    /// Sets type tag 22 and stores the signed 32-bit value at offset 8.
    /// </summary>
    internal unsafe static _variant_t* dll(_variant_t* self, int iSrc)
    {
        *(short*)self = 22;
        *(int*)((nint)self + 8L) = iSrc;
        return self;
    }

    /// <summary>
    /// Accepts only type tags 3, 10 and 11. Any other tag raises a fixed COM error and leaves self
    /// untouched.
    /// </summary>
    internal unsafe static _variant_t* dll(_variant_t* self, int lSrc, ushort vtSrc)
    {
        ushort type = vtSrc;
        if (type != 3 && type != 10 && type != 11)
        {
            _com_issue_error(-2147024809);
            return self;
        }
        if (type == 10)
        {
            *(short*)self = 10;
            *(int*)((nint)self + 8L) = lSrc;
        }
        else if (type == 11)
        {
            *(short*)self = 11;
            // For tag 11 any non-zero input becomes -1 and zero stays 0, stored as 16 bits. For
            // example, lSrc = 7 gives -1.
            short boolValue = (short)((lSrc != 0) ? -1 : 0);
            *(short*)((nint)self + 8L) = boolValue;
        }
        else
        {
            *(short*)self = 3;
            *(int*)((nint)self + 8L) = lSrc;
        }
        return self;
    }

    /// <summary>
    /// Calls ModifyMenuW on the menu handle held at offset 4 and returns its result unchanged.
    /// </summary>
    internal unsafe static int dlq(CMenu* self, uint nPosition, uint nFlags, uint nIDNewItem, char* lpszNewItem)
    {
        HMENU__* hmenu = (HMENU__*)(*(int*)((nint)self + 4L));
        return ModifyMenuW(hmenu, nPosition, nFlags, nIDNewItem, lpszNewItem);
    }

    /// <summary>
    /// Passing a null rectangle invalidates the whole client area of the window at offset 32.
    /// </summary>
    internal unsafe static void dlr(CWnd* self, int bErase)
    {
        InvalidateRect((HWND__*)(*(int*)((nint)self + 32L)), null, bErase);
    }

    /// <summary>
    /// Sends message 11 to the window with bRedraw as wParam.
    /// </summary>
    internal unsafe static void dls(CWnd* self, int bRedraw)
    {
        SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), 11u, (uint)bRedraw, 0);
    }

    /// <summary>
    /// Makes self share the same string data as s. The shared reference count at data + 8 is
    /// incremented atomically, and a null source shares nothing.
    /// </summary>
    [SpecialName]
    internal unsafe static _bstr_t* cpn(_bstr_t* self, _bstr_t* s)
    {
        int data = *(int*)s;
        *(int*)self = data;
        if (data != 0)
        {
            InterlockedIncrement((int*)(data + 8));
        }
        return self;
    }

    /// <summary>
    /// Stores a copy of pSrc as a string tagged 8. An error is raised only when allocation fails
    /// for a non-null source, so a null source leaves a null string without error.
    /// </summary>
    internal unsafe static _variant_t* dll(_variant_t* self, char* pSrc)
    {
        *(short*)self = 8;
        char* text = (char*)SysAllocString(pSrc);
        *(int*)((nint)self + 8L) = (int)text;
        if (text == null && pSrc != null)
        {
            _com_issue_error(-2147024882);
        }
        return self;
    }

    /// <summary>
    /// Maps the stored HRESULT to a 16-bit code by offsetting it into a fixed window. HRESULTs from
    /// -2147220992 up to 65023 above it map to 0 through 65023, and everything else maps to 0. For
    /// example, hr = -2147220987 gives 5.
    /// </summary>
    internal unsafe static ushort dlu(_com_error* self)
    {
        int hr = *(int*)((nint)self + 4L);
        int code;
        if ((uint)(hr + 2147220992) <= 65023u)
        {
            code = (ushort)(hr + 2147220992);
        }
        else
        {
            code = 0;
        }
        return (ushort)code;
    }

    /// <summary>
    /// Sets only the item data of row nItem by passing mask 4 to fjp with zeroed text and state
    /// arguments.
    /// </summary>
    internal unsafe static int dlv(CListCtrl* self, int nItem, uint dwData)
    {
        return fjp(self, nItem, 0, 4u, 0, 0, 0u, 0u, (int)dwData);
    }

    /// <summary>
    /// Inserts a text item at nItem by calling the longer overload with mask 1 and zeroed state and
    /// image arguments.
    /// </summary>
    internal unsafe static int dlw(CListCtrl* self, int nItem, char* lpszItem)
    {
        return dlw(self, 1u, nItem, lpszItem, 0u, 0u, 0, 0);
    }

    /// <summary>
    /// Sends message 186 to the edit control with no arguments and returns the reply.
    /// </summary>
    internal unsafe static int dlx(CEdit* self)
    {
        return SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), 186u, 0u, 0);
    }

    /// <summary>
    /// pos holds a 1-based index. The returned 0-based index is the current item, and pos is
    /// advanced to the reply of message 4108 (searching from that index with flag 2) plus one, so a
    /// reply of -1 is stored as 0.
    /// </summary>
    internal unsafe static int dly(CListCtrl* self, __POSITION** pos)
    {
        uint index = (uint)(*(int*)pos - 1);
        HWND__* hWnd = (HWND__*)(*(int*)((nint)self + 32L));
        *(int*)pos = SendMessageW(hWnd, 4108u, index, 2) + 1;
        return (int)index;
    }

    /// <summary>
    /// Sends message 4100 to the list control and returns the reply.
    /// </summary>
    internal unsafe static int dlz(CListCtrl* self)
    {
        return SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), 4100u, 0u, 0);
    }

    /// <summary>
    /// Returns the bottom coordinate minus the top coordinate, that is, the rectangle's height. For
    /// example, top 10 and bottom 50 give 40.
    /// </summary>
    internal unsafe static int dma(CRect* self)
    {
        return *(int*)((nint)self + 12L) - *(int*)((nint)self + 4L);
    }

    /// <summary>
    /// Fills lpRect with the client rectangle of the window at offset 32.
    /// </summary>
    internal unsafe static void dmb(CWnd* self, tagRECT* lpRect)
    {
        GetClientRect((HWND__*)(*(int*)((nint)self + 32L)), lpRect);
    }

    /// <summary>
    /// Sends an arbitrary message to the window at offset 32 and returns the reply.
    /// </summary>
    internal unsafe static int dmc(CWnd* self, uint message, uint wParam, int lParam)
    {
        return SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), message, wParam, lParam);
    }

    /// <summary>
    /// Allocates nSize bytes through the global new.
    /// </summary>
    internal unsafe static void* dmd(uint nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Sends message 327 to the combo box and returns the reply.
    /// </summary>
    internal unsafe static int dme(CComboBox* self)
    {
        return SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), 327u, 0u, 0);
    }

    /// <summary>
    /// Wraps the submenu handle at position nPos with fkx.
    /// </summary>
    internal unsafe static CMenu* dmf(CMenu* self, int nPos)
    {
        return fkx(GetSubMenu((HMENU__*)(*(int*)((nint)self + 4L)), nPos));
    }

    /// <summary>
    /// Forwards to the wide-character CopyFileW with the same arguments.
    /// </summary>
    internal unsafe static int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists)
    {
        return CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
    }

    /// <summary>
    /// Sends message 334 with the index as wParam.
    /// </summary>
    internal unsafe static int dmg(CComboBox* self, int nSelect)
    {
        return SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), 334u, (uint)nSelect, 0);
    }

    /// <summary>
    /// Sends message 323 with the string pointer as lParam.
    /// </summary>
    internal unsafe static int dmh(CComboBox* self, char* lpszString)
    {
        return SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), 323u, 0u, (int)lpszString);
    }

    /// <summary>
    /// Only the low 16 bits of cx are sent as lParam, with the column index as wParam.
    /// </summary>
    internal unsafe static int dmi(CListCtrl* self, int nCol, int cx)
    {
        return SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), 4126u, (uint)nCol, (ushort)cx);
    }

    /// <summary>
    /// Sends the new style bits as lParam of message 4150 and returns the reply as unsigned.
    /// </summary>
    internal unsafe static uint dmj(CListCtrl* self, uint dwNewStyle)
    {
        return (uint)SendMessageW((HWND__*)(*(int*)((nint)self + 32L)), 4150u, 0u, (int)dwNewStyle);
    }

    /// <summary>
    /// Forwards the text, caption and type flags to flc and returns its result.
    /// </summary>
    internal unsafe static int dmk(CWnd* self, char* lpszText, char* lpszCaption, uint nType)
    {
        return flc(self, lpszText, lpszCaption, nType);
    }

    /// <summary>
    /// Exchanges no dialog data.
    /// </summary>
    internal unsafe static void dml(CWnd* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Reads the application object pointer from offset 4 of the current module state.
    /// </summary>
    internal unsafe static CWinApp* AfxGetApp()
    {
        return (CWinApp*)(*(int*)((nint)AfxGetModuleState() + 4L));
    }

    /// <summary>
    /// Releases the variant's contents through VariantClear.
    /// </summary>
    internal unsafe static void dmq(_variant_t* self)
    {
        VariantClear((tagVARIANT*)self);
    }

    /// <summary>
    /// Returns the runtime-class record supplied by fme.
    /// </summary>
    internal unsafe static CRuntimeClass* dmr()
    {
        return fme();
    }

    /// <summary>
    /// Exchanges the dialog's fields with its controls. Each DDV check runs right after its DDX so
    /// it validates the value just read: the int at offset 148 must be 2 to 1000000, and the int at
    /// 152 must be 2 to 1000.
    /// </summary>
    internal unsafe static void dmw(CDataGridConfig* self, CDataExchange* pDX)
    {
        int* rowCount = (int*)((nint)self + 148L);
        DDX_Text(pDX, 1043, rowCount);
        DDV_MinMaxInt(pDX, *rowCount, 2, 1000000);
        int* columnCount = (int*)((nint)self + 152L);
        DDX_Text(pDX, 1044, columnCount);
        DDV_MinMaxInt(pDX, *columnCount, 2, 1000);
        DDX_Check(pDX, 1047, (int*)((nint)self + 156L));
        // Binds the control objects at offsets 160 and 244 to dialog items 1083 and 1085.
        DDX_Control(pDX, 1083, (CWnd*)((nint)self + 160L));
        DDX_Control(pDX, 1085, (CWnd*)((nint)self + 244L));
        DDX_Text(pDX, 1087, (ATL.ba*)((nint)self + 328L));
    }

    /// <summary>
    /// Returns the message map supplied by dmy.
    /// </summary>
    internal unsafe static AFX_MSGMAP* dmx(CDataGridConfig* self)
    {
        return dmy();
    }

    /// <summary>
    /// Handles a spin notification for the int at offset 148. The value is changed between the
    /// fju(self, 1) and fju(self, 0) calls.
    /// </summary>
    internal unsafe static void dnb(CDataGridConfig* self, tagNMHDR* pNMHDR, int* pResult)
    {
        fju((CWnd*)self, 1);
        int* value = (int*)((nint)self + 148L);
        // The direction is read from offset 16 of the notification. -1 increments up to 30000, 1
        // decrements with anything below 1 reset to 0, and other values leave the field unchanged.
        // For example, 1 becomes 0, and 0 stays 0.
        int delta = *(int*)((nint)pNMHDR + 16L);
        if (delta == -1)
        {
            *value = *value + 1;
            if (*value > 30000)
            {
                *value = 30000;
            }
        }
        else if (delta == 1)
        {
            *value = *value + -1;
            if (*value < 1)
            {
                *value = 0;
            }
        }
        fju((CWnd*)self, 0);
        *pResult = 0;
    }

    /// <summary>
    /// Same spin handling as dnb for the int at offset 152, with an upper bound of 100.
    /// </summary>
    internal unsafe static void dnc(CDataGridConfig* self, tagNMHDR* pNMHDR, int* pResult)
    {
        fju((CWnd*)self, 1);
        int* value = (int*)((nint)self + 152L);
        int delta = *(int*)((nint)pNMHDR + 16L);
        if (delta == -1)
        {
            *value = *value + 1;
            if (*value > 100)
            {
                *value = 100;
            }
        }
        else if (delta == 1)
        {
            *value = *value + -1;
            if (*value < 1)
            {
                *value = 0;
            }
        }
        fju((CWnd*)self, 0);
        *pResult = 0;
    }

    /// <summary>
    /// Appends the text at offset 328 to the list control at offset 244 when fdt reports it
    /// non-zero.
    /// </summary>
    internal unsafe static void dnd(CDataGridConfig* self)
    {
        fju((CWnd*)self, 1);
        CDataGridConfig* name = (CDataGridConfig*)((nint)self + 328L);
        if (fdt((ATL.cd*)fcx((ATL.ba*)name)) != 0)
        {
            // Offset 276 is the window handle inside the list control at 244. The current item
            // count is used as the insert index, so the new item goes last.
            int count = SendMessageW((HWND__*)(*(int*)((nint)self + 276L)), 4100u, 0u, 0);
            char* item = fdv((ATL.cd*)name);
            CDataGridConfig* list = (CDataGridConfig*)((nint)self + 244L);
            dlw((CListCtrl*)list, 1u, count, item, 0u, 0u, 0, 0);
            // fmd is then called on the newly inserted index.
            fmd((CListCtrl*)list, count, 1);
        }
    }

    /// <summary>
    /// Forward copy of 8-byte elements (a field assigned with fdu plus a raw 32-bit value) that
    /// returns the end of the destination.
    /// </summary>
    internal unsafe static std.hz* dnh(std.hz* _First, std.hz* _Last, std.hz* _Dest)
    {
        std.hz* end = (std.hz*)((((nint)_Last - (nint)_First) >> 3) * 8 + (nint)_Dest);
        std.hz* current = _First;
        if (_First != _Last)
        {
            int offset = (int)((nint)_Dest - (nint)_First);
            do
            {
                fdu((ATL.ba*)(offset + (nint)current), (ATL.ba*)current);
                *(int*)(offset + ((nint)current + 4L)) = *(int*)((nint)current + 4L);
                current = (std.hz*)((nint)current + 8L);
            }
            while (current != _Last);
        }
        return end;
    }

    /// <summary>
    /// Delegates to dnk.
    /// </summary>
    internal unsafe static void dnj(std.jf* self)
    {
        dnk(self);
    }

    /// <summary>
    /// Same teardown as dhf for a vector of 8-byte elements. Each element's leading field goes
    /// through fdy, then the buffer is freed and the three pointers are zeroed.
    /// </summary>
    internal unsafe static void dnk(std.jf* self)
    {
        uint first = (uint)(*(int*)((nint)self + 4L));
        if (first != 0u)
        {
            std.hz* last = (std.hz*)(*(int*)((nint)self + 8L));
            std.hz* current = (std.hz*)first;
            if (current != last)
            {
                do
                {
                    fdy((ATL.ba*)current);
                    current = (std.hz*)((nint)current + 8L);
                }
                while (current != last);
            }
            delete(*(int*)((nint)self + 4L));
        }
        *(int*)((nint)self + 4L) = 0;
        *(int*)((nint)self + 8L) = 0;
        *(int*)((nint)self + 12L) = 0;
    }

    /// <summary>
    /// Registers dnn to run at module exit through _atexit_m.
    /// </summary>
    internal unsafe static void dnm()
    {
        _atexit_m((delegate*<void>)(&dnn));
    }

    /// <summary>
    /// Detaches the bitmap and resets the image fields before deleting the saved handle, so the
    /// object already reads as empty when DeleteObject runs. A zero handle means there is nothing
    /// to release.
    /// </summary>
    internal unsafe static void dnr(ATL.CImage* self)
    {
        uint bitmap = (uint)(*(int*)((nint)self + 4L));
        if (bitmap != 0u)
        {
            uint handle = bitmap;
            *(int*)((nint)self + 4L) = 0;
            *(int*)((nint)self + 8L) = 0;
            *(int*)((nint)self + 12L) = 0;
            *(int*)((nint)self + 16L) = 0;
            *(int*)((nint)self + 20L) = 0;
            *(int*)((nint)self + 24L) = 0;
            *(int*)((nint)self + 32L) = -1;
            *(sbyte*)((nint)self + 28L) = 0;
            *(sbyte*)((nint)self + 29L) = 0;
            DeleteObject(handle);
        }
    }

    /// <summary>
    /// Returns the runtime-class record supplied by fme.
    /// </summary>
    internal unsafe static CRuntimeClass* dnt()
    {
        return fme();
    }

    /// <summary>
    /// Exchanges no dialog data.
    /// </summary>
    internal unsafe static void dnx(CDlgAbout* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Uses Math.Abs, which throws OverflowException for int.MinValue because that value has no
    /// positive 32-bit counterpart.
    /// </summary>
    internal static int abs(int _X)
    {
        return Math.Abs(_X);
    }

    /// <summary>
    /// Returns the runtime-class record supplied by fme.
    /// </summary>
    internal unsafe static CRuntimeClass* dol()
    {
        return fme();
    }
}
