internal partial class Module1
{
    internal static unsafe void doq(CDlgDataCompute* dialog, CDataExchange* pDX)
    {
        // Each DDX call pairs a dialog control ID with storage at a fixed offset inside the dialog
        // object. Control 1095 is bound twice, once as a control at +124 and once as text at +208,
        // so both the control and its string stay in sync during data exchange.
        DDX_Text(pDX, 1075, (ATL.ba*)((int)dialog + 120));
        DDX_Control(pDX, 1095, (CWnd*)((int)dialog + 124));
        DDX_Text(pDX, 1095, (ATL.ba*)((int)dialog + 208));
        DDX_Control(pDX, 1093, (CWnd*)((int)dialog + 212));
        DDX_Control(pDX, 1116, (CWnd*)((int)dialog + 296));
        DDX_Text(pDX, 1117, (ATL.ba*)((int)dialog + 416));
    }

    /// <summary>
    /// Returns the message map from dos; the dialog argument is not used.
    /// </summary>
    internal static unsafe AFX_MSGMAP* dor(CDlgDataCompute* dialog)
    {
        return dos();
    }

    /// <summary>
    /// The handle read from +156 is the window handle of the control embedded at +124, since other
    /// code here reads a window's handle at +32 and 124 + 32 = 156. Each button handler in this
    /// group posts one character into that control as message 258 (WM_CHAR), then calls fjn on the
    /// same control. This one types '1' (code 49).
    /// </summary>
    internal static unsafe void dou(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 49u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '2' (code 50) into the control at +124.
    /// </summary>
    internal static unsafe void dov(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 50u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '3' (code 51).
    /// </summary>
    internal static unsafe void dow(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 51u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '4' (code 52).
    /// </summary>
    internal static unsafe void dox(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 52u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '5' (code 53).
    /// </summary>
    internal static unsafe void doy(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 53u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '6' (code 54).
    /// </summary>
    internal static unsafe void doz(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 54u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '7' (code 55).
    /// </summary>
    internal static unsafe void dpa(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 55u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '8' (code 56).
    /// </summary>
    internal static unsafe void dpb(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 56u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '9' (code 57).
    /// </summary>
    internal static unsafe void dpc(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 57u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '0' (code 48), which breaks the ascending pattern of the handlers above.
    /// </summary>
    internal static unsafe void dpd(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 48u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '.' (code 46) as a character.
    /// </summary>
    internal static unsafe void dpe(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 46u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '+' (code 43).
    /// </summary>
    internal static unsafe void dpf(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 43u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '-' (code 45).
    /// </summary>
    internal static unsafe void dpg(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 45u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '*' (code 42).
    /// </summary>
    internal static unsafe void dph(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 42u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '/' (code 47).
    /// </summary>
    internal static unsafe void dpi(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 47u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types '(' (code 40).
    /// </summary>
    internal static unsafe void dpj(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 40u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Types ')' (code 41).
    /// </summary>
    internal static unsafe void dpk(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 258u, 41u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Unlike its neighbours, this handler sends message 256 (WM_KEYDOWN), not WM_CHAR, so code 46
    /// acts as the Delete virtual key, not a '.' character.
    /// </summary>
    internal static unsafe void dpl(CDlgDataCompute* dialog)
    {
        SendMessageW(*(int*)((int)dialog + 156), 256u, 46u, 0);
        fjn((CWnd*)((int)dialog + 124));
    }

    /// <summary>
    /// Handles a notification from the list control at +212, whose window handle sits at +244 (212
    /// + 32). It copies the string at +4 of the selected list entry into the dialog's text member
    /// at +416, between the two fju calls.
    /// </summary>
    internal static unsafe void dpm(CDlgDataCompute* dialog, tagNMHDR* pNMHDR, int* pResult)
    {
        int i;
        int pos;
        // Message 4108 (LVM_GETNEXTITEM) is sent with start -1 and flag 2 (LVNI_SELECTED), so it
        // returns the first selected index, or -1 when nothing is selected. Adding 1 maps "none
        // selected" to 0. For example, if row 3 is selected, pos is 4 and i becomes 3.
        pos = SendMessageW(*(int*)((int)dialog + 244), 4108u, uint.MaxValue, 2) + 1;
        if (pos != 0)
        {
            i = pos - 1;
            // Repeats the query starting after i; the returned index is discarded.
            SendMessageW(*(int*)((int)dialog + 244), 4108u, (uint)i, 2);
            if (i < 0)
            {
                return;
            }

            // Fetches the entry stored for row i through fjv; when fjv yields null, nothing is
            // copied but the result is still set to 0.
            CDrareDorVar* variable = (CDrareDorVar*)fjv((CListCtrl*)((int)dialog + 212), i);
            if (variable != null)
            {
                fju((CWnd*)dialog, 1);
                fdu((ATL.ba*)((int)dialog + 416), (ATL.ba*)((int)variable + 4));
                fju((CWnd*)dialog, 0);
            }
        }

        *pResult = 0;
    }

    /// <summary>
    /// Notification handler that forwards to dpv and reports 0 as the result.
    /// </summary>
    internal static unsafe void dpu(CDlgDataCompute* dialog, tagNMHDR* pNMHDR, int* pResult)
    {
        dpv(dialog);
        *pResult = 0;
    }

    /// <summary>
    /// Calls fjm on the dialog first. Then, if a profile pointer is stored at +448, it runs emz on
    /// that profile and deletes it.
    /// </summary>
    internal static unsafe void dpw(CDlgDataCompute* dialog)
    {
        CProfile* p;
        fjm((CWnd*)dialog);
        p = (CProfile*)*(int*)((int)dialog + 448);
        if (p != null)
        {
            emz(p);
            delete(p);
        }
    }

    /// <summary>
    /// Frees only the node; the list and count arguments are ignored.
    /// </summary>
    internal static unsafe void dqb(std.dx* list, std.dq._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same as dqb, for a different list type: only the node is freed.
    /// </summary>
    internal static unsafe void dqe(std.ll* list, std.jz._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe CRuntimeClass* dqg()
    {
        return fme();
    }

    /// <summary>
    /// Binds the report dialog's controls. Control 1077 is bound both as a control at +252 and as a
    /// check state at +424.
    /// </summary>
    internal static unsafe void dql(CDlgReportCreator* dialog, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1071, (CWnd*)((int)dialog + 168));
        DDX_Control(pDX, 1077, (CWnd*)((int)dialog + 252));
        DDX_Check(pDX, 1077, (int*)((int)dialog + 424));
        DDX_Text(pDX, 1075, (ATL.ba*)((int)dialog + 428));
    }

    internal static unsafe AFX_MSGMAP* dqm(CDlgReportCreator* dialog)
    {
        return dqn();
    }

    /// <summary>
    /// Mirrors the check state of control 1069 onto five other check boxes (1066, 1067, 1068, 1073,
    /// 1072). Message 240 (BM_GETCHECK) returns 1 only when the box is checked; an indeterminate or
    /// unchecked state falls to the else branch and clears all five with 241 (BM_SETCHECK) wParam
    /// 0. If control 1069 is not found, nothing changes.
    /// </summary>
    internal static unsafe void dqq(CDlgReportCreator* dialog)
    {
        CButton* viewAll = (CButton*)fkw((CWnd*)dialog, 1069);
        if (viewAll != null)
        {
            if (SendMessageW(*(int*)((int)viewAll + 32), 240u, 0u, 0) == 1)
            {
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1066) + 32), 241u, 1u, 0);
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1067) + 32), 241u, 1u, 0);
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1068) + 32), 241u, 1u, 0);
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1073) + 32), 241u, 1u, 0);
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1072) + 32), 241u, 1u, 0);
            }
            else
            {
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1066) + 32), 241u, 0u, 0);
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1067) + 32), 241u, 0u, 0);
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1068) + 32), 241u, 0u, 0);
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1073) + 32), 241u, 0u, 0);
                SendMessageW(*(int*)((int)fkw((CWnd*)dialog, 1072) + 32), 241u, 0u, 0);
            }
        }
    }

    internal static unsafe CRuntimeClass* dqv()
    {
        return fme();
    }

    /// <summary>
    /// Binds the single control 1074 to the member at +116, which drc later treats as a rich edit
    /// control.
    /// </summary>
    internal static unsafe void dra(CDlgResult* dialog, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1074, (CWnd*)((int)dialog + 116));
    }

    /// <summary>
    /// Initialises the result dialog. After the base step in fld, it sets the icon stored at +228
    /// as both the big (wParam 1) and small (wParam 0) icon via message 128 (WM_SETICON). It then
    /// sends message 1113 with wParam 1 to the control whose handle is at +148 (116 + 32) and calls
    /// drd. The range 0 to -1 is passed to fmm, and the text at +200 is sent with 194
    /// (EM_REPLACESEL, undo flag 0). Returning 1 leaves focus placement to the system.
    /// </summary>
    internal static unsafe int drc(CDlgResult* dialog)
    {
        fld((CDialog*)dialog);
        SendMessageW(*(int*)((int)dialog + 32), 128u, 1u, *(int*)((int)dialog + 228));
        SendMessageW(*(int*)((int)dialog + 32), 128u, 0u, *(int*)((int)dialog + 228));
        SendMessageW(*(int*)((int)dialog + 148), 1113u, 1u, 0);
        drd(dialog);
        fmm((CRichEditCtrl*)((int)dialog + 116), 0, -1);
        char* szText = fdv((ATL.cd*)((int)dialog + 200));
        SendMessageW(*(int*)((int)dialog + 148), 194u, 0u, szText);
        return 1;
    }

    internal static unsafe CRuntimeClass* drf()
    {
        return fme();
    }

    internal static unsafe void drj(CDlgShowInfo* dialog, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Frees the buffer held at +4 of the embedded container at +16. All three words at +4, +8 and
    /// +12 are then zeroed, so a second call finds 0 and deletes nothing.
    /// </summary>
    internal static unsafe void drn(CErrorEstimate* estimate)
    {
        std.bu* v = (std.bu*)((int)estimate + 16);
        int first = *(int*)((int)v + 4);
        if (first != 0)
        {
            delete((void*)first);
        }

        *(int*)((int)v + 4) = 0;
        *(int*)((int)v + 8) = 0;
        *(int*)((int)v + 12) = 0;
    }

    /// <summary>
    /// The word at +4 is a bit set of cell states; the getters below each test one bit of it: drs
    /// 1, drw 2, drz 4, drx 8, drt 16, drv 32, dru 64, dry 128. Each returns the masked bit, not
    /// 0/1; for example, drt returns 16 when that bit is set.
    /// </summary>
    internal static unsafe void drp(CGridCellBase* cell, uint nState)
    {
        *(uint*)((int)cell + 4) = nState;
    }

    internal static unsafe uint drr(CGridCellBase* cell)
    {
        return (uint)*(int*)((int)cell + 4);
    }

    internal static unsafe int drs(CGridCellBase* cell)
    {
        return *(int*)((int)cell + 4) & 1;
    }

    internal static unsafe int drt(CGridCellBase* cell)
    {
        return *(int*)((int)cell + 4) & 16;
    }

    internal static unsafe int dru(CGridCellBase* cell)
    {
        return *(int*)((int)cell + 4) & 64;
    }

    internal static unsafe int drv(CGridCellBase* cell)
    {
        return *(int*)((int)cell + 4) & 32;
    }

    internal static unsafe int drw(CGridCellBase* cell)
    {
        return *(int*)((int)cell + 4) & 2;
    }

    internal static unsafe int drx(CGridCellBase* cell)
    {
        return *(int*)((int)cell + 4) & 8;
    }

    internal static unsafe int dry(CGridCellBase* cell)
    {
        return *(int*)((int)cell + 4) & 128;
    }

    internal static unsafe int drz(CGridCellBase* cell)
    {
        return *(int*)((int)cell + 4) & 4;
    }

    /// <summary>
    /// Stores the text into the string member at +8.
    /// </summary>
    internal static unsafe void dsb(CGridCell* cell, char* szText)
    {
        fdu((ATL.ba*)((int)cell + 8), szText);
    }

    /// <summary>
    /// The image index at +16 is read back by dsm; dtm resets it to -1.
    /// </summary>
    internal static unsafe void dsc(CGridCell* cell, int nImage)
    {
        *(int*)((int)cell + 16) = nImage;
    }

    /// <summary>
    /// The value at +12 is read back by dsn; dtm resets it to 0.
    /// </summary>
    internal static unsafe void dsd(CGridCell* cell, int lParam)
    {
        *(int*)((int)cell + 12) = lParam;
    }

    /// <summary>
    /// Stores the owning grid pointer at +44, read back by dso.
    /// </summary>
    internal static unsafe void dse(CGridCell* cell, CGridCtrl* pGrid)
    {
        *(int*)((int)cell + 44) = (int)pGrid;
    }

    internal static unsafe void dsf(CGridCell* cell, uint nFormat)
    {
        *(uint*)((int)cell + 20) = nFormat;
    }

    internal static unsafe void dsg(CGridCell* cell, uint clr)
    {
        *(uint*)((int)cell + 24) = clr;
    }

    internal static unsafe void dsh(CGridCell* cell, uint clr)
    {
        *(uint*)((int)cell + 28) = clr;
    }

    internal static unsafe void dsi(CGridCell* cell, uint nMargin)
    {
        *(uint*)((int)cell + 36) = nMargin;
    }

    internal static unsafe CWnd* dsj(CGridCell* cell)
    {
        return (CWnd*)*(int*)((int)cell + 48);
    }

    /// <summary>
    /// Ignores both arguments and does nothing.
    /// </summary>
    internal static unsafe void dsk(CGridCell* cell, int first, int second)
    {
    }

    internal static unsafe int dsm(CGridCell* cell)
    {
        return *(int*)((int)cell + 16);
    }

    internal static unsafe int dsn(CGridCell* cell)
    {
        return *(int*)((int)cell + 12);
    }

    internal static unsafe CGridCtrl* dso(CGridCell* cell)
    {
        return (CGridCtrl*)*(int*)((int)cell + 44);
    }

    internal static unsafe uint dsp(CGridCell* cell)
    {
        return (uint)*(int*)((int)cell + 24);
    }

    internal static unsafe uint dsq(CGridCell* cell)
    {
        return (uint)*(int*)((int)cell + 28);
    }

    internal static unsafe int dsr(CGridCell* cell)
    {
        return *(int*)((int)cell + 40);
    }

    /// <summary>
    /// Returns 1 when the pointer at +32 is null and 0 otherwise. dtm deletes that pointer and then
    /// zeroes it, so this returns 1 after a reset.
    /// </summary>
    internal static unsafe int dss(CGridCell* cell)
    {
        return *(int*)((int)cell + 32) == 0 ? 1 : 0;
    }

    internal static unsafe uint dst(CGridDefaultCell* cell)
    {
        return (uint)*(int*)((int)cell + 68);
    }

    internal static unsafe void dsu(CGridDefaultCell* cell, uint dwStyle)
    {
        *(uint*)((int)cell + 68) = dwStyle;
    }

    internal static unsafe int dsv(CGridDefaultCell* cell)
    {
        return *(int*)((int)cell + 52);
    }

    internal static unsafe int dsw(CGridDefaultCell* cell)
    {
        return *(int*)((int)cell + 56);
    }

    internal static unsafe void dsx(CGridDefaultCell* cell, int nWidth)
    {
        *(int*)((int)cell + 52) = nWidth;
    }

    internal static unsafe void dsy(CGridDefaultCell* cell, int nHeight)
    {
        *(int*)((int)cell + 56) = nHeight;
    }

    internal static unsafe void dsz(CGridDefaultCell* cell, int value)
    {
    }

    internal static unsafe void dta(CGridDefaultCell* cell, uint value)
    {
    }

    /// <summary>
    /// Reports the stored state with bit 8 forced on, so drx on a default cell's reported state
    /// would always be non-zero. The stored word itself is not changed.
    /// </summary>
    internal static unsafe uint dtb(CGridDefaultCell* cell)
    {
        return (uint)(*(int*)((int)cell + 4) | 8);
    }

    internal static unsafe void dtc(CGridDefaultCell* cell, int first, int second)
    {
    }

    /// <summary>
    /// Creates a default cell on the heap: 0x48 bytes are allocated and built by dtw. If dtw
    /// throws, the finally block passes the raw allocation to the unwind deleter so it is not
    /// leaked. A failed allocation yields null without calling dtw.
    /// </summary>
    internal static unsafe CObject* dtg()
    {
        CGridDefaultCell* cell = (CGridDefaultCell*)@new(0x48u);
        bool constructed = false;
        CGridDefaultCell* result;
        try
        {
            if (cell != null)
            {
                result = dtw(cell);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&cpt), (void*)cell);
            }
        }

        return (CObject*)result;
    }

    /// <summary>
    /// Puts a cell back into its empty state. The order matters at +32: the pointer there is
    /// deleted before it is zeroed, so the old object is freed once and dss reports 1 afterwards.
    /// The image index and the words at +20 and +36 go back to -1, and both colours return to the
    /// same non-zero value.
    /// </summary>
    internal static unsafe void dtm(CGridCell* cell)
    {
        *(int*)((int)cell + 4) = 0;
        fmr((ATL.cd*)((int)cell + 8));
        *(int*)((int)cell + 16) = -1;
        *(int*)((int)cell + 12) = 0;
        *(int*)((int)cell + 44) = 0;
        *(int*)((int)cell + 40) = 0;
        *(int*)((int)cell + 48) = 0;
        *(int*)((int)cell + 20) = -1;
        *(int*)((int)cell + 28) = -16777216;
        *(int*)((int)cell + 24) = -16777216;
        *(int*)((int)cell + 36) = -1;
        delete((void*)*(int*)((int)cell + 32));
        *(int*)((int)cell + 32) = 0;
    }

    /// <summary>
    /// Calls egw on the window whose pointer is at +48, when there is one. The pointer is not
    /// cleared here; dtv clears it together with the flag at +40.
    /// </summary>
    internal static unsafe void dtu(CGridCell* cell)
    {
        int pWnd = *(int*)((int)cell + 48);
        if (pWnd != 0)
        {
            egw((CWnd*)pWnd);
        }
    }

    /// <summary>
    /// Clears the +40 value (read by dsr) and the window pointer at +48 (read by dsj), without
    /// touching the window itself.
    /// </summary>
    internal static unsafe void dtv(CGridCell* cell)
    {
        *(int*)((int)cell + 40) = 0;
        *(int*)((int)cell + 48) = 0;
    }

    /// <summary>
    /// Returns the pointer stored at +32, not an address inside the cell.
    /// </summary>
    internal static unsafe tagLOGFONTW* dua(CGridDefaultCell* cell)
    {
        return (tagLOGFONTW*)*(int*)((int)cell + 32);
    }

    /// <summary>
    /// Returns the address of the object embedded at +60, so the result lives only as long as the
    /// cell.
    /// </summary>
    internal static unsafe CFont* dub(CGridDefaultCell* cell)
    {
        return (CFont*)((int)cell + 60);
    }

    /// <summary>
    /// Ignores every argument and always returns 0.
    /// </summary>
    internal static unsafe int due(CGridCellBase* cell, int row, int col, CRect rect, CPoint point, uint message, uint flags)
    {
        return 0;
    }

    internal static unsafe void duf(CGridCellBase* cell)
    {
    }

    /// <summary>
    /// Picks one of four default cells embedded in the grid. Each is 72 bytes, matching the 0x48
    /// allocated in dtg, and they sit back to back at 304, 376, 448 and 520. For example, a fixed
    /// row with a non-fixed column gives 448 + 0 = 448, and both fixed gives 448 + 72 = 520.
    /// </summary>
    internal static unsafe CGridCellBase* dug(CGridCtrl* grid, int bFixedRow, int bFixedCol)
    {
        int rowOffset = bFixedRow != 0 ? 448 : 304;
        int colOffset = bFixedCol != 0 ? 72 : 0;
        return (CGridCellBase*)((int)grid + (rowOffset + colOffset));
    }

    internal static unsafe void duh(_GV_ITEM* item)
    {
        fdy((ATL.ba*)((int)item + 132));
    }

    internal static unsafe CRuntimeClass* dui()
    {
        return fne();
    }

    /// <summary>
    /// Clears every state bit read by the getters above.
    /// </summary>
    internal static unsafe void dum(CGridCellBase* cell)
    {
        *(int*)((int)cell + 4) = 0;
    }

    internal static unsafe void duq(CGridCellBase* cell)
    {
    }

    internal static unsafe void dur(CGridCellBase* cell)
    {
    }

    internal static unsafe void dus(CGridCellBase* cell)
    {
    }

    internal static unsafe void dut(CGridCellBase* cell, CPoint PointCellRelative)
    {
    }

    internal static unsafe void duu(CGridCellBase* cell, CPoint PointCellRelative)
    {
    }

    internal static unsafe void duv(CGridCellBase* cell, CPoint PointCellRelative)
    {
    }

    internal static unsafe void duw(CGridCellBase* cell, CPoint PointCellRelative)
    {
    }

    /// <summary>
    /// Sets the standard arrow cursor (resource 32512, IDC_ARROW) and returns 1 to report the
    /// cursor as handled. The AfxGetModuleState result is discarded.
    /// </summary>
    internal static unsafe int dux(CGridCellBase* cell)
    {
        AfxGetModuleState();
        SetCursor(LoadCursorW(0, (char*)32512));
        return 1;
    }

    internal static unsafe void duy(CGridCellBase* cell)
    {
    }

    /// <summary>
    /// Accepts any text and always returns 1.
    /// </summary>
    internal static unsafe int duz(CGridCellBase* cell, char* str)
    {
        return 1;
    }

    /// <summary>
    /// Releases the device-context handle at +4 of the CDC against the window handle at +32. It
    /// pairs with dvf, which obtains a context from GetDC.
    /// </summary>
    internal static unsafe int dve(CWnd* wnd, CDC* pDC)
    {
        return ReleaseDC(*(int*)((int)wnd + 32), *(int*)((int)pDC + 4));
    }

    internal static unsafe CDC* dvf(CWnd* wnd)
    {
        int hdc = GetDC(*(int*)((int)wnd + 32));
        return fmp(hdc);
    }

    /// <summary>
    /// Thin wrapper that forwards all arguments unchanged to DrawTextW.
    /// </summary>
    internal static unsafe int DrawText(HDC__* hdc, char* lpchText, int cchText, tagRECT* lprc, uint format)
    {
        return DrawTextW(hdc, lpchText, cchText, lprc, format);
    }

    /// <summary>
    /// Resolves the module handle lazily and caches it at +4, so later calls return the cached
    /// value without another lookup. An already-loaded module is found with GetModuleHandleW.
    /// Otherwise LoadLibraryW is tried, and the byte at +8 becomes 1 only when that load succeeds.
    /// When GetModuleHandleW succeeds, the byte is left unchanged. If both lookups fail, null is
    /// cached and returned, and the next call retries.
    /// </summary>
    internal static unsafe HINSTANCE__* dvk(CDllIsolationWrapperBase* wrapper)
    {
        if (*(int*)((int)wrapper + 4) == 0)
        {
            CDllIsolationWrapperBase* moduleName = (CDllIsolationWrapperBase*)((int)wrapper + 12);
            HINSTANCE__* moduleHandle = GetModuleHandleW(fms((ATL.cd*)moduleName));
            *(int*)((int)wrapper + 4) = (int)moduleHandle;
            if (moduleHandle == null)
            {
                HINSTANCE__* loaded = LoadLibraryW(fms((ATL.cd*)moduleName));
                *(int*)((int)wrapper + 4) = (int)loaded;
                int freeOnRelease = ((loaded != null) ? 1 : 0);
                *(sbyte*)((int)wrapper + 8) = (sbyte)freeOnRelease;
            }
        }

        return (HINSTANCE__*)*(int*)((int)wrapper + 4);
    }

    /// <summary>
    /// Type 1 in GetCurrentObject is OBJ_PEN; this reads the handle at +8 of the CDC, whereas dvs
    /// and dvt use +4.
    /// </summary>
    internal static unsafe CPen* dvo(CDC* dc)
    {
        int currentObject = GetCurrentObject(*(int*)((int)dc + 8), 1u);
        return (CPen*)fmw(currentObject);
    }

    /// <summary>
    /// Negates both amounts, so positive x and y shrink the rectangle. For example, (0,0,10,10)
    /// with x = 2, y = 1 becomes (2,1,8,9).
    /// </summary>
    internal static unsafe void dvr(CRect* rect, int x, int y)
    {
        InflateRect((tagRECT*)rect, -x, -y);
    }

    /// <summary>
    /// A null brush object becomes a null brush handle, not an error; dvt handles a null brush the
    /// same way.
    /// </summary>
    internal static unsafe void dvs(CDC* dc, tagRECT* lpRect, CBrush* pBrush)
    {
        void* hObject;
        if (pBrush == null)
        {
            hObject = default(void*);
        }
        else
        {
            hObject = *(void**)((int)pBrush + 4);
        }

        FrameRect(*(int*)((int)dc + 4), lpRect, (HBRUSH__*)hObject);
    }

    internal static unsafe void dvt(CDC* dc, tagRECT* lpRect, CBrush* pBrush)
    {
        void* hObject;
        if (pBrush == null)
        {
            hObject = default(void*);
        }
        else
        {
            hObject = *(void**)((int)pBrush + 4);
        }

        FillRect(*(int*)((int)dc + 4), lpRect, (HBRUSH__*)hObject);
    }

    internal static unsafe void dvw(AFX_EXCEPTION_LINK* link)
    {
        AfxTryCleanup();
    }

    /// <summary>
    /// Assignment; self-assignment returns early. Fields are min row at +0, min column at +4, max
    /// row at +8 and max column at +12, as dwb's checks show.
    /// </summary>
    internal static unsafe void dwa(CCellRange* range, CCellRange* rhs)
    {
        if (range == rhs)
        {
            return;
        }

        int maxCol = *(int*)((int)rhs + 12);
        int maxRow = *(int*)((int)rhs + 8);
        int minCol = *(int*)((int)rhs + 4);
        *(int*)range = *(int*)rhs;
        *(int*)((int)range + 4) = minCol;
        *(int*)((int)range + 8) = maxRow;
        *(int*)((int)range + 12) = maxCol;
    }

    /// <summary>
    /// A range is valid only when all four bounds are non-negative and each minimum does not exceed
    /// its maximum. For example, (1,0,1,0) is valid (a single cell), while (3,0,2,5) is not because
    /// 3 &gt; 2.
    /// </summary>
    internal static unsafe int dwb(CCellRange* range)
    {
        int minRow;
        int minCol;
        int maxRow;
        int maxCol;
        if ((minRow = *(int*)range) >= 0 && (minCol = *(int*)((int)range + 4)) >= 0 && (maxRow = *(int*)((int)range + 8)) >= 0 && (maxCol = *(int*)((int)range + 12)) >= 0 && minRow <= maxRow && minCol <= maxCol)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Inclusive on all four edges; it does not check validity, so an inverted range contains
    /// nothing.
    /// </summary>
    internal static unsafe int dwc(CCellRange* range, int row, int col)
    {
        return ((row >= *(int*)range && row <= *(int*)((int)range + 8) && col >= *(int*)((int)range + 4) && col <= *(int*)((int)range + 12)) ? 1 : 0);
    }

    internal static unsafe int dwc(CCellRange* range, CCellID* cellID)
    {
        int row = *(int*)cellID;
        int col = *(int*)((int)cellID + 4);
        if (row >= *(int*)range && row <= *(int*)((int)range + 8) && col >= *(int*)((int)range + 4) && col <= *(int*)((int)range + 12))
        {
            return 1;
        }

        return 0;
    }

    internal static unsafe void dwd(COleDataObject* dataObject)
    {
        fqk(dataObject);
    }

    /// <summary>
    /// The value at +236 serves as the row count: dxx requires row &lt; +236, and dyb uses +236 - 1
    /// as the last row.
    /// </summary>
    internal static unsafe int dwe(CGridCtrl* grid)
    {
        return *(int*)((int)grid + 236);
    }

    /// <summary>
    /// The value at +244 serves as the column count, the limit for columns in dxx.
    /// </summary>
    internal static unsafe int dwf(CGridCtrl* grid)
    {
        return *(int*)((int)grid + 244);
    }

    /// <summary>
    /// The value at +240 is used by dyb as the first row of the redrawn range.
    /// </summary>
    internal static unsafe int dwg(CGridCtrl* grid)
    {
        return *(int*)((int)grid + 240);
    }

    /// <summary>
    /// The value at +248 is used by dyb as the first column of the redrawn range, and eal loops i
    /// from 0 up to it.
    /// </summary>
    internal static unsafe int dwh(CGridCtrl* grid)
    {
        return *(int*)((int)grid + 248);
    }

    internal static unsafe void dwi(CGridCtrl* grid, CCellID* cell)
    {
        dwi(grid, *(int*)cell, *(int*)((int)cell + 4));
    }

    internal static unsafe tagGV_DISPINFO* dwm(tagGV_DISPINFO* pDispInfo)
    {
        _GV_ITEM* item = (_GV_ITEM*)((int)pDispInfo + 12);
        fdw((ATL.ba*)((int)item + 132));
        return pDispInfo;
    }

    internal static unsafe void dwn(tagGV_DISPINFO* pDispInfo)
    {
        _GV_ITEM* item = (_GV_ITEM*)((int)pDispInfo + 12);
        fdy((ATL.ba*)((int)item + 132));
    }

    /// <summary>
    /// Creates a grid on the heap: 0x458 bytes are allocated and built by dws with four zero
    /// arguments. If dws throws, the unwind deleter frees the allocation. A failed allocation
    /// yields null.
    /// </summary>
    internal static unsafe CObject* dwp()
    {
        CGridCtrl* grid = (CGridCtrl*)@new(0x458u);
        bool constructed = false;
        CGridCtrl* result;
        try
        {
            if (grid != null)
            {
                result = dws(grid, 0, 0, 0, 0);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&cpt), (void*)grid);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* dwq()
    {
        return fqj();
    }

    internal static unsafe void dwu(jg* array)
    {
        fqf((CObArray*)array);
    }

    internal static unsafe void dxa(CGridCtrl* grid)
    {
        fix((CWnd*)grid);
        dwy(grid);
    }

    /// <summary>
    /// The owner is the window handle at +56 when set, otherwise the parent window. It is returned
    /// through etw only if it still wraps a live window; otherwise the result is null.
    /// </summary>
    internal static unsafe CDataGridSettings* dxb(CGridCtrl* grid)
    {
        CWnd* pWndOwner;
        int hWndOwner = *(int*)((int)grid + 56);
        if (hWndOwner != 0)
        {
            pWndOwner = fot((HWND__*)hWndOwner);
        }
        else
        {
            pWndOwner = fot(GetParent(*(int*)((int)grid + 32)));
        }

        if (pWndOwner != null && IsWindow(*(int*)((int)pWndOwner + 32)) != 0)
        {
            return etw((CTabCtrl_StepOne_Dataset*)pWndOwner);
        }

        return null;
    }

    /// <summary>
    /// Fills the notification header with the grid's window handle, the ID from fjk and code -177.
    /// It then sends it as message 78 (WM_NOTIFY) to the owner, found as in dxb, passing that same
    /// ID as wParam. It returns 0 when the grid or the owner is not a live window.
    /// </summary>
    internal static unsafe int dxd(CGridCtrl* grid, tagGV_DISPINFO* pDisplayInfo)
    {
        if (IsWindow(*(int*)((int)grid + 32)) != 0)
        {
            *(int*)pDisplayInfo = *(int*)((int)grid + 32);
            *(int*)((int)pDisplayInfo + 4) = fjk((CWnd*)grid);
            *(int*)((int)pDisplayInfo + 8) = -177;
            CWnd* pWndOwner;
            int hWndOwner = *(int*)((int)grid + 56);
            if (hWndOwner != 0)
            {
                pWndOwner = fot((HWND__*)hWndOwner);
            }
            else
            {
                pWndOwner = fot(GetParent(*(int*)((int)grid + 32)));
            }

            if (pWndOwner != null && IsWindow(*(int*)((int)pWndOwner + 32)) != 0)
            {
                return SendMessageW(*(int*)((int)pWndOwner + 32), 78u, *(uint*)((int)pDisplayInfo + 4), (int)pDisplayInfo);
            }
        }

        return 0;
    }

    internal static unsafe AFX_MSGMAP* dxf(CGridCtrl* grid)
    {
        return dxg();
    }

    internal static unsafe int dxi(CGridCtrl* grid, CDC* pDC)
    {
        return 1;
    }

    /// <summary>
    /// Dialog code: 129 is DLGC_WANTARROWS | DLGC_WANTCHARS. The extra bit 2 (DLGC_WANTTAB) is
    /// added only when the flag at +184 is set and Ctrl is not held, so Ctrl+Tab still moves focus
    /// out of the grid.
    /// </summary>
    internal static unsafe uint dxl(CGridCtrl* grid)
    {
        uint result;
        if (*(int*)((int)grid + 184) != 0 && (GetKeyState(17) & 0x8000) == 0)
        {
            result = 131u;
        }
        else
        {
            result = 129u;
        }

        return result;
    }

    /// <summary>
    /// Runs only when focus moves to a different window than the grid. A null argument compares as
    /// handle 0. It stops the timer whose ID is stored at +684 and zeroes the ID so it is not
    /// killed twice. A mode value of 12 at +624 is reset to 0; other modes are kept.
    /// </summary>
    internal static unsafe void dxn(CGridCtrl* grid, CWnd* pWnd)
    {
        int hWndOther;
        if (pWnd == null)
        {
            hWndOther = 0;
        }
        else
        {
            hWndOther = *(int*)((int)pWnd + 32);
        }

        int hWndSelf;
        if (grid == null)
        {
            hWndSelf = 0;
        }
        else
        {
            hWndSelf = *(int*)((int)grid + 32);
        }

        if (hWndOther != hWndSelf)
        {
            int timerId = *(int*)((int)grid + 684);
            if (timerId != 0)
            {
                KillTimer(*(int*)((int)grid + 32), (uint)timerId);
                *(int*)((int)grid + 684) = 0;
            }

            if (*(int*)((int)grid + 624) == 12)
            {
                *(int*)((int)grid + 624) = 0;
            }
        }
    }

    internal static unsafe void dxq(CGridCtrl* grid, uint nChar, uint nRepCnt, uint nFlags)
    {
        fkm((CWnd*)grid);
    }

    /// <summary>
    /// Requires 0 &lt;= row &lt; row count (+236) and 0 &lt;= col &lt; column count (+244).
    /// </summary>
    internal static unsafe int dxx(CGridCtrl* grid, CCellID* cell)
    {
        int row = *(int*)cell;
        int col = *(int*)((int)cell + 4);
        if (row >= 0 && row < *(int*)((int)grid + 236) && col >= 0 && col < *(int*)((int)grid + 244))
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Same test as dwb, plus both maxima must lie below the grid's row and column counts.
    /// </summary>
    internal static unsafe int dxx(CGridCtrl* grid, CCellRange* range)
    {
        int minRow;
        int minCol;
        int maxRow;
        int maxCol;
        if ((minRow = *(int*)range) >= 0 && (minCol = *(int*)((int)range + 4)) >= 0 && (maxRow = *(int*)((int)range + 8)) >= 0 && (maxCol = *(int*)((int)range + 12)) >= 0 && maxRow < *(int*)((int)grid + 236) && maxCol < *(int*)((int)grid + 244) && minRow <= maxRow && minCol <= maxCol)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Redraws from (+240, +248) to the last row and column, only when the flag at +168 is set.
    /// </summary>
    internal static unsafe void dyb(CGridCtrl* grid)
    {
        if (*(int*)((int)grid + 168) != 0)
        {
            dya(grid, *(int*)((int)grid + 240), *(int*)((int)grid + 248), *(int*)((int)grid + 236) - 1, *(int*)((int)grid + 244) - 1, 0, 1);
        }
    }

    /// <summary>
    /// Dispatches on the mode at +624. Mode 1 redraws everything through dyb, and modes 2, 3 and 4
    /// pass the current cell to dyc, dyd and dye. Any other mode, including 0, does nothing.
    /// </summary>
    internal static unsafe void dyf(CGridCtrl* grid, CCellID* currentCell)
    {
        if (*(int*)((int)grid + 168) != 0)
        {
            switch (*(int*)((int)grid + 624) - 1)
            {
                case 0:
                    dyb(grid);
                    break;
                case 1:
                    dyc(grid, *currentCell, 0, 1);
                    break;
                case 2:
                    dyd(grid, *currentCell, 0, 1);
                    break;
                case 3:
                    dye(grid, *currentCell, 0, 1);
                    break;
            }
        }
    }

    /// <summary>
    /// Calls dxc for the cell at +652/+656 with code -100 before the redraw, and for the cell at
    /// +668/+672 with code -101 after it.
    /// </summary>
    internal static unsafe void dys(CGridCtrl* grid)
    {
        dxc(grid, *(int*)((int)grid + 652), *(int*)((int)grid + 656), -100);
        if (*(int*)((int)grid + 168) != 0)
        {
            dya(grid, *(int*)((int)grid + 240), *(int*)((int)grid + 248), *(int*)((int)grid + 236) - 1, *(int*)((int)grid + 244) - 1, 0, 1);
        }

        dxc(grid, *(int*)((int)grid + 668), *(int*)((int)grid + 672), -101);
    }

    internal static unsafe int dzh(CGridCtrl* grid, CCellID* cell, tagPOINT* p)
    {
        return dzh(grid, *(int*)cell, *(int*)((int)cell + 4), p);
    }

    internal static unsafe void dzr(jh* array)
    {
        fqf((CObArray*)array);
    }

    /// <summary>
    /// Sums eah over the first +248 columns; it returns 0 when that count is 0.
    /// </summary>
    internal static unsafe int eal(CGridCtrl* grid)
    {
        int i = 0;
        int num = 0;
        while (i < *(int*)((int)grid + 248))
        {
            num += eah(grid, i++);
        }

        return num;
    }

    /// <summary>
    /// Calls eam only for columns where eah is positive, then calls dzg once after the loop.
    /// </summary>
    internal static unsafe void eao(CGridCtrl* grid, uint nAutoSizeStyle)
    {
        int num = *(int*)((int)grid + 244);
        for (int i = 0; i < num; i++)
        {
            if (eah(grid, i) > 0)
            {
                eam(grid, i, nAutoSizeStyle, 0);
            }
        }

        dzg(grid);
    }

    /// <summary>
    /// Invalidates and erases the whole client area only when a window exists and the flag at +164
    /// is set.
    /// </summary>
    internal static unsafe void eas(CGridCtrl* grid)
    {
        if (grid != null)
        {
            int hObject = *(int*)((int)grid + 32);
            if (hObject != 0 && *(int*)((int)grid + 164) != 0)
            {
                InvalidateRect(hObject, null, 1);
            }
        }
    }

    internal static unsafe int eaw(CGridCtrl* grid, CCellID* cell)
    {
        return eaw(grid, *(int*)cell, *(int*)((int)cell + 4));
    }

    /// <summary>
    /// Turns a wheel delta into posted 277 (WM_VSCROLL) messages, one notch being 120. When the
    /// setting at +704 is -1, it scrolls by pages: zDelta 240 posts two page-ups (code 2), and -120
    /// posts one page-down (code 3). Otherwise it scrolls +704 lines per notch: 3 * -120 / 120 = -3
    /// posts three line-downs (code 1). Multiplying before dividing keeps partial notches in line
    /// mode (3 * 60 / 120 = 1), while page mode drops them (60 / 120 = 0 posts nothing).
    /// </summary>
    internal static unsafe int eax(CGridCtrl* grid, uint nFlags, short zDelta, CPoint pt)
    {
        int pages;
        int scrollLines;
        if ((scrollLines = *(int*)((int)grid + 704)) == -1)
        {
            if ((pages = zDelta / 120) > 0)
            {
                int remaining = pages;
                do
                {
                    PostMessageW(*(int*)((int)grid + 32), 277u, 2u, 0);
                    remaining--;
                }
                while (remaining != 0);
            }
            else if (-pages > 0)
            {
                int remaining = -pages;
                do
                {
                    PostMessageW(*(int*)((int)grid + 32), 277u, 3u, 0);
                    remaining--;
                }
                while (remaining != 0);
            }
        }
        else
        {
            int lines;
            if ((lines = scrollLines * zDelta / 120) > 0)
            {
                int remaining = lines;
                do
                {
                    PostMessageW(*(int*)((int)grid + 32), 277u, 0u, 0);
                    remaining--;
                }
                while (remaining != 0);
            }
            else if (-lines > 0)
            {
                int remaining = -lines;
                do
                {
                    PostMessageW(*(int*)((int)grid + 32), 277u, 1u, 0);
                    remaining--;
                }
                while (remaining != 0);
            }
        }

        return fkm((CWnd*)grid);
    }

    /// <summary>
    /// Calls fmj on the object embedded at +592 and ignores the DC and print-info arguments.
    /// </summary>
    internal static unsafe void ebl(CGridCtrl* grid, CDC* pDC, CPrintInfo* pInfo)
    {
        fmj((CGdiObject*)((int)grid + 592));
    }
}
