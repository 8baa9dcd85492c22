// The native classes of the DrareDor program and its grid control, which Module1's methods receive. Their
// native half is not here: each is only named, as a pointer target; Module1 reads its fields at byte offsets.
using System.Runtime.InteropServices;

struct CDrareDorApp { } struct CDrareDorDlg { } struct CDrareDorModel { } struct CDrareDorParaInfo { } struct CDrareDorVar { }
struct CAnalysis { } struct CRMSEs { } struct CReportData { } struct CErrorEstimate { } struct CProfile { }
struct CDataGridConfig { } struct CDataGridSettings { } struct CTabCtrl_StepOne_Dataset { } struct CCustomCommandLineInfo { }
struct CDlgAbout { } struct CDlgDataCompute { } struct CDlgReportCreator { } struct CDlgResult { } struct CDlgShowInfo { }
struct CGridCtrl { } struct CGridCellBase { } struct CGridCell { } struct CGridDefaultCell { } struct CCellRange { }
struct _GV_ITEM { } struct tagGV_DISPINFO { }
[StructLayout(LayoutKind.Sequential, Size = 8)] struct CCellID { }
