using System;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The Win32 functions Module1 imports, and the C runtime helpers it calls. The imports exist
/// only on 32-bit Windows, where handles fit the ints Module1 passes.
/// </summary>
internal unsafe partial class Module1
{
	#region Win32 imports

	[DllImport("user32.dll")] internal static extern int SendMessageW(HWND__* hWnd, uint msg, uint wParam, int lParam);
	[DllImport("user32.dll")] internal static extern int SendMessageW(int hWnd, uint msg, uint wParam, int lParam);
	[DllImport("user32.dll")] internal static extern int SendMessageW(int hWnd, uint msg, uint wParam, char* lParam);
	[DllImport("user32.dll")] internal static extern int PostMessageW(int hWnd, uint msg, uint wParam, int lParam);
	[DllImport("user32.dll")] internal static extern int InvalidateRect(HWND__* hWnd, tagRECT* lpRect, int bErase);
	[DllImport("user32.dll")] internal static extern int InvalidateRect(int hWnd, tagRECT* lpRect, int bErase);
	[DllImport("user32.dll")] internal static extern int IsWindow(int hWnd);
	[DllImport("user32.dll")] internal static extern HWND__* GetParent(int hWnd);
	[DllImport("user32.dll")] internal static extern int KillTimer(int hWnd, uint uIDEvent);
	[DllImport("user32.dll")] internal static extern int GetDC(int hWnd);
	[DllImport("user32.dll")] internal static extern int ReleaseDC(int hWnd, int hDC);
	[DllImport("user32.dll")] internal static extern int FrameRect(int hDC, tagRECT* lprc, HBRUSH__* hbr);
	[DllImport("user32.dll")] internal static extern int FillRect(int hDC, tagRECT* lprc, HBRUSH__* hbr);
	[DllImport("user32.dll")] internal static extern HICON__* LoadCursorW(int hInstance, char* lpCursorName);
	[DllImport("user32.dll")] internal static extern HICON__* SetCursor(HICON__* hCursor);
	[DllImport("user32.dll")] internal static extern short GetKeyState(int nVirtKey);
	[DllImport("user32.dll")] internal static extern int EnableWindow(HWND__* hWnd, int bEnable);
	[DllImport("user32.dll")] internal static extern int GetClientRect(HWND__* hWnd, tagRECT* lpRect);
	[DllImport("user32.dll")] internal static extern int InflateRect(tagRECT* lprc, int dx, int dy);
	[DllImport("user32.dll")] internal static extern int DrawTextW(HDC__* hdc, char* lpchText, int cchText, tagRECT* lprc, uint format);
	[DllImport("user32.dll")] internal static extern int MessageBoxW(HWND__* hWnd, char* lpText, char* lpCaption, uint uType);
	[DllImport("user32.dll")] internal static extern int ModifyMenuW(HMENU__* hMnu, uint uPosition, uint uFlags, uint uIDNewItem, char* lpNewItem);
	[DllImport("user32.dll")] internal static extern HMENU__* GetSubMenu(HMENU__* hMenu, int nPos);
	[DllImport("gdi32.dll")] internal static extern int GetCurrentObject(int hdc, uint type);
	[DllImport("gdi32.dll")] internal static extern int DeleteObject(uint ho);
	[DllImport("kernel32.dll")] internal static extern HINSTANCE__* GetModuleHandleW(char* lpModuleName);
	[DllImport("kernel32.dll")] internal static extern HINSTANCE__* LoadLibraryW(char* lpLibFileName);
	[DllImport("kernel32.dll")] internal static extern int FreeLibrary(HINSTANCE__* hLibModule);
	[DllImport("kernel32.dll")] internal static extern int CopyFileW(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists);
	[DllImport("kernel32.dll")] internal static extern int WideCharToMultiByte(uint codePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, int lpDefaultChar, int lpUsedDefaultChar);
	[DllImport("oleaut32.dll")] internal static extern char* SysAllocString(char* psz);
	[DllImport("oleaut32.dll")] internal static extern void SysFreeString(char* bstrString);
	[DllImport("oleaut32.dll")] internal static extern void VariantInit(tagVARIANT* pvarg);
	[DllImport("oleaut32.dll")] internal static extern int VariantClear(tagVARIANT* pvarg);
	[DllImport("oleaut32.dll")] internal static extern int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);

	#endregion

	#region C runtime helpers

	/// <summary>
	/// The kernel32 interlocked calls are not exported on 64-bit Windows, so these use Interlocked.
	/// </summary>
	internal static int InterlockedIncrement(int* addend) => Interlocked.Increment(ref *addend);
	internal static int InterlockedDecrement(int* addend) => Interlocked.Decrement(ref *addend);

	/// <summary>
	/// operator new and new[]: a failed allocation throws OutOfMemoryException.
	/// </summary>
	internal static void* @new(uint size) => (void*)Marshal.AllocHGlobal((nint)size);
	internal static void* fdx(uint size) => @new(size);

	/// <summary>
	/// operator delete and delete[]: a null pointer is ignored.
	/// </summary>
	internal static void delete(void* pointer) => Marshal.FreeHGlobal((nint)pointer);
	internal static void delete(int pointer) => delete((void*)pointer);
	internal static void fdz(void* pointer) => delete(pointer);

	/// <summary>
	/// Copies count bytes, overlapping or not; a count larger than the destination throws.
	/// </summary>
	internal static int memmove_s(void* dest, uint destSize, void* src, uint count)
	{
		Buffer.MemoryCopy(src, dest, destSize, count);
		return 0;
	}

	internal static void _invalid_parameter_noinfo() => throw new ArgumentException("An invalid parameter was passed to a C runtime function.");

	/// <summary>
	/// Registers func to run when the process exits.
	/// </summary>
	internal static int _atexit_m(delegate*<void> func)
	{
		nint f = (nint)func;
		AppDomain.CurrentDomain.ProcessExit += (s, e) => ((delegate*<void>)f)();
		return 0;
	}

	internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* obj) => dtor(obj);

	/// <summary>
	/// Raises the HRESULT as the exception .NET maps it to (E_OUTOFMEMORY as OutOfMemoryException).
	/// </summary>
	internal static void _com_issue_error(int hr) => throw (Marshal.GetExceptionForHR(hr) ?? new COMException(null, hr));

	#endregion
}
