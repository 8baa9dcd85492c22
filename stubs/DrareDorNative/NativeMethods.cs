// Stands in for the native half of the DrareDor program and the MFC, ATL, COM and C++ library code it was built
// with. None of it is here, and it cannot run on this platform (32-bit Windows only): each method below only
// names what Module1 calls and throws PlatformNotSupportedException when called.
using System;

internal unsafe partial class Module1
{
	static Exception NotHere() => new PlatformNotSupportedException("This method exists only in the native DrareDor program (MFC, ATL, 32-bit Windows).");

	// MFC: module state, exceptions, data exchange
	internal static void* AfxGetModuleState() => throw NotHere();
	/// <summary>
	/// MFC's AfxThrowMemoryException throws a CMemoryException. This stub throws
	/// PlatformNotSupportedException instead, so handlers for the MFC exception type do not catch
	/// it.
	/// </summary>
	internal static void AfxThrowMemoryException() => throw NotHere();
	/// <summary>
	/// MFC throws a COleException carrying sc. This stub ignores sc.
	/// </summary>
	internal static void AfxThrowOleException(int sc) => throw NotHere();
	internal static void AfxTryCleanup() => throw NotHere();
	internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) => throw NotHere();
	internal static void DDX_Text(CDataExchange* pDX, int nIDC, ATL.ba* value) => throw NotHere();
	internal static void DDX_Text(CDataExchange* pDX, int nIDC, int* value) => throw NotHere();
	internal static void DDX_Check(CDataExchange* pDX, int nIDC, int* value) => throw NotHere();
	/// <summary>
	/// In MFC, DDV_MinMaxInt checks the range only while pDX saves and fails only on an
	/// out-of-range value. This stub throws on every call.
	/// </summary>
	internal static void DDV_MinMaxInt(CDataExchange* pDX, int value, int minVal, int maxVal) => throw NotHere();

	// MFC: CWnd, CDialog, CMenu, CDC, CGdiObject, CRichEditCtrl, CListCtrl
	internal static void fix(CWnd* wnd) => throw NotHere();
	internal static void fjm(CWnd* wnd) => throw NotHere();
	internal static CWnd* fjn(CWnd* wnd) => throw NotHere();
	internal static int fjb(CWnd* wnd, int bEnable) => throw NotHere();
	internal static int fjk(CWnd* wnd) => throw NotHere();
	internal static int fju(CWnd* wnd, int bSaveAndValidate) => throw NotHere();
	internal static int fkm(CWnd* wnd) => throw NotHere();
	internal static int fku(CWnd* wnd, int nCmdShow) => throw NotHere();
	internal static CWnd* fkw(CWnd* wnd, int nID) => throw NotHere();
	internal static int flc(CWnd* wnd, char* lpszText, char* lpszCaption, uint nType) => throw NotHere();
	internal static CWnd* fot(HWND__* hWnd) => throw NotHere();
	internal static int fld(CDialog* dialog) => throw NotHere();
	internal static int dle(CDialog* dialog, ushort nIDTemplate, CWnd* pParentWnd) => throw NotHere();
	internal static CMenu* fkx(HMENU__* hMenu) => throw NotHere();
	internal static CDC* fmp(int hDC) => throw NotHere();
	internal static CGdiObject* fmw(int hObject) => throw NotHere();
	internal static int fmj(CGdiObject* obj) => throw NotHere();
	internal static void fmm(CRichEditCtrl* edit, int nStartChar, int nEndChar) => throw NotHere();
	internal static int fjp(CListCtrl* list, int nItem, int nSubItem, uint nMask, int lpszItem, int nImage, uint nState, uint nStateMask, int lParam) => throw NotHere();
	internal static uint fjv(CListCtrl* list, int nItem) => throw NotHere();
	internal static int dlw(CListCtrl* list, uint nMask, int nItem, char* lpszItem, uint nState, uint nStateMask, int nImage, int lParam) => throw NotHere();
	internal static int fmd(CListCtrl* list, int nItem, int bPartialOK) => throw NotHere();

	// MFC: CWinApp, CCommandLineInfo, arrays, OLE data object, runtime classes
	internal static int ffr(CWinApp* app) => throw NotHere();
	internal static void ffw(CCommandLineInfo* info) => throw NotHere();
	internal static void fgg(CCommandLineInfo* info, sbyte* pszParam, int bFlag, int bLast) => throw NotHere();
	internal static void fgg(CCommandLineInfo* info, char* pszParam, int bFlag, int bLast) => throw NotHere();
	internal static void fqf(CObArray* array) => throw NotHere();
	internal static void fqk(COleDataObject* dataObject) => throw NotHere();
	internal static CRuntimeClass* fme() => throw NotHere();
	internal static CRuntimeClass* fne() => throw NotHere();
	internal static CRuntimeClass* fqj() => throw NotHere();

	// ATL CStringW and COM dispatch
	internal static ATL.ba* fdu(ATL.ba* str, ATL.ba* src) => throw NotHere();
	internal static ATL.ba* fdu(ATL.ba* str, char* src) => throw NotHere();
	internal static ATL.ba* fdw(ATL.ba* str, ATL.ba* src) => throw NotHere();
	internal static ATL.ba* fdw(ATL.ba* str) => throw NotHere();
	internal static void fdy(ATL.ba* str) => throw NotHere();
	internal static int fdt(ATL.cd* str) => throw NotHere();
	internal static char* fdv(ATL.cd* str) => throw NotHere();
	internal static char* fms(ATL.cd* str) => throw NotHere();
	internal static void fmr(ATL.cd* str) => throw NotHere();
	internal static ATL.ba* fcx(ATL.ba* str) => throw NotHere();
	internal static int _com_dispatch_method(IDispatch* pDispatch, int dispid, ushort wFlags, ushort vtRet, void* pvRet, char* pwParamInfo) => throw NotHere();

	// C++ library: vector, tree and pair internals
	internal static uint cin(std.bx* vector) => throw NotHere();
	internal static uint cix(std.bu* vector) => throw NotHere();
	internal static uint czs(std.ji* vector) => throw NotHere();
	internal static void cir(std.bx* vector) => throw NotHere();
	internal static void cjc(std.bu* vector) => throw NotHere();
	internal static void dkb(std.ji* vector) => throw NotHere();
	internal static bool ckq(std.bx* vector, uint capacity) => throw NotHere();
	internal static bool ckx(std.bu* vector, uint capacity) => throw NotHere();
	internal static void cno() => throw NotHere();
	internal static void dgr() => throw NotHere();
	internal static std.bu* cnp(std.dj* allocator, uint count) => throw NotHere();
	internal static std.ib* dgt(std.kh* allocator, uint count) => throw NotHere();
	internal static void cox(std.bz* first, std.bz* last, std.dg* allocator, std._Nonscalar_ptr_iterator_tag tag) => throw NotHere();
	internal static void djn(void* first, void* last, std.jv* allocator, std._Nonscalar_ptr_iterator_tag tag) => throw NotHere();
	internal static void dgq(std.ji* vector, std.ib* first, std.ib* last) => throw NotHere();
	internal static void cyz(std.cs* tree) => throw NotHere();
	internal static std.bu* cis(std.bu* vector, std.bu* right) => throw NotHere();
	internal static std.bt* fdc(std.bt* value, std.bt* right) => throw NotHere();
	internal static std.bw* czf(std.bw* vector, std.bw* right) => throw NotHere();
	internal static std.da* czj(std.da* container, std.da* right) => throw NotHere();
	internal static std.bt* fgr(std.bt* value, std.bt* right) => throw NotHere();
	internal static ATL.ba* dhq(std.bx* vector, ATL.ba* first, ATL.ba* last, ATL.ba* dest) => throw NotHere();
	internal static std.ib* dkn(std.ji* vector, std.ib* first, std.ib* last, std.ib* dest) => throw NotHere();

	// DrareDor: dialogs and the application
	internal static void dnn() => throw NotHere();
	internal static CReportData* cqs(CReportData* data, CReportData* right) => throw NotHere();
	internal static AFX_MSGMAP* cqx() => throw NotHere();
	internal static AFX_MSGMAP* dmy() => throw NotHere();
	internal static AFX_MSGMAP* dos() => throw NotHere();
	internal static AFX_MSGMAP* dqn() => throw NotHere();
	internal static AFX_MSGMAP* dxg() => throw NotHere();
	internal static void csp(CDrareDorDlg* dlg) => throw NotHere();
	internal static void csq(CDrareDorDlg* dlg) => throw NotHere();
	internal static void ctc(CDrareDorDlg* dlg) => throw NotHere();
	internal static void ctd(CDrareDorDlg* dlg) => throw NotHere();
	internal static void cty(CDrareDorDlg* dlg) => throw NotHere();
	internal static void cud(CDrareDorDlg* dlg) => throw NotHere();
	internal static void cth(CDrareDorDlg* dlg, tagNMHDR* pNMHDR, int* pResult) => throw NotHere();
	internal static void cto(CDrareDorDlg* dlg, int index) => throw NotHere();
	internal static void ctz(CDrareDorDlg* dlg, int enable) => throw NotHere();
	internal static void dpv(CDlgDataCompute* dialog) => throw NotHere();
	internal static void drd(CDlgResult* dialog) => throw NotHere();
	internal static void emz(CProfile* profile) => throw NotHere();
	internal static CDataGridSettings* etw(CTabCtrl_StepOne_Dataset* dataset) => throw NotHere();
	internal static void eut(CTabCtrl_StepOne_Dataset* dataset) => throw NotHere();

	// DrareDor: the grid control
	internal static void evd(CGridCtrl* grid, int count) => throw NotHere();
	internal static CGridDefaultCell* dtw(CGridDefaultCell* cell) => throw NotHere();
	internal static CGridCtrl* dws(CGridCtrl* grid, int nRows, int nCols, int nFixedRows, int nFixedCols) => throw NotHere();
	internal static void dwy(CGridCtrl* grid) => throw NotHere();
	internal static int dxc(CGridCtrl* grid, int row, int col, int code) => throw NotHere();
	internal static void dya(CGridCtrl* grid, int minRow, int minCol, int maxRow, int maxCol, int bForceRepaint, int bSelectCells) => throw NotHere();
	internal static void dyc(CGridCtrl* grid, CCellID cell, int bForceRedraw, int bSelectCells) => throw NotHere();
	internal static void dyd(CGridCtrl* grid, CCellID cell, int bForceRedraw, int bSelectCells) => throw NotHere();
	internal static void dye(CGridCtrl* grid, CCellID cell, int bForceRedraw, int bSelectCells) => throw NotHere();
	internal static void dzg(CGridCtrl* grid) => throw NotHere();
	internal static int eah(CGridCtrl* grid, int col) => throw NotHere();
	internal static int eam(CGridCtrl* grid, int col, uint nAutoSizeStyle, int bResetScroll) => throw NotHere();
	internal static void egw(CWnd* edit) => throw NotHere();
	internal static void dwi(CGridCtrl* grid, int row, int col) => throw NotHere();
	internal static int dzh(CGridCtrl* grid, int row, int col, tagPOINT* p) => throw NotHere();
	internal static int eaw(CGridCtrl* grid, int row, int col) => throw NotHere();
}
