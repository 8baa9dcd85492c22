// Stands in for the native libraries of the DrareDor program (C++ library, ATL, MFC, COM, Win32), which are not
// on this platform: each type is only named, as the target of Module1's pointers; Module1 reads and writes
// their fields at 32-bit byte offsets. Sizes are given only where a value is passed.
using System.Runtime.InteropServices;

namespace std
{
	struct random_access_iterator_tag { } struct forward_iterator_tag { } struct _Nonscalar_ptr_iterator_tag { }
	struct _Range_checked_iterator_tag { } struct _Swap_move_tag { }
	struct bh { } struct bt { } struct bu { } struct bw { } struct bx { } struct bz { } struct cb { } struct cc { } struct cs { }
	struct cv { } struct cw { } struct cz { } struct da { } struct db { } struct dd { } struct de { } struct df { } struct dg { }
	struct dh { } struct dj { } struct dk { } struct dx { } struct dy { } struct fl { } struct fm { } struct hz { } struct ib { }
	struct ic { } struct jf { } struct ji { } struct jn { } struct jr { } struct ju { } struct jv { } struct jx { } struct kh { }
	struct kj { } struct ll { }
	struct dq { internal struct _Node { } } struct jz { internal struct _Node { } } struct ke { internal struct _Node { } }
	struct he { internal struct hf { } }
}

namespace ATL
{
	struct ba { } struct cd { } struct CImage { }
}

namespace MSXML2
{
	struct IXMLDOMNode { } struct IXMLDOMNodeList { }
}

namespace Excel
{
	struct _Application { }
}

struct _bstr_t { internal struct Data_t { } } struct _variant_t { } struct tagVARIANT { } struct _com_error { } struct IDispatch { }
struct ce { } struct cf { } struct cj { }
struct HWND__ { } struct HDC__ { } struct HICON__ { } struct HINSTANCE__ { } struct HMENU__ { } struct HBRUSH__ { }
struct tagRECT { } struct tagPOINT { } struct tagNMHDR { } struct tagLOGFONTW { }
struct CWnd { } struct CDialog { } struct CDC { } struct CPen { } struct CBrush { } struct CFont { } struct CGdiObject { }
struct CMenu { } struct CEdit { } struct CButton { } struct CComboBox { } struct CListCtrl { } struct CRichEditCtrl { }
struct CObject { } struct CObArray { } struct CArchive { } struct CDumpContext { } struct CRuntimeClass { } struct CDataExchange { }
struct CWinApp { } struct CCommandLineInfo { } struct COleVariant { } struct COleDataObject { } struct CPrintInfo { }
struct AFX_MSGMAP { } struct AFX_EXCEPTION_LINK { } struct __POSITION { } struct CDllIsolationWrapperBase { } struct jg { } struct jh { }
[StructLayout(LayoutKind.Sequential, Size = 16)] struct CRect { }
[StructLayout(LayoutKind.Sequential, Size = 8)] struct CPoint { }
