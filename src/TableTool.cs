/*
 * Static handlers for a table tool and its view, hosted in native MFC windows and reached through
 * raw pointers at fixed byte offsets. CreateToolViews builds the view set and links it to its
 * owning tool, and SetView stores a view pointer inside the tool. Most view handlers read a
 * WinForms control site from the view, take its ChannelView control and pass commands on to it:
 * machine add and remove, view-type selection, Excel import and export, validation and focus.
 * Several interface callbacks only return fixed results.
 */
using System;
using NationalInstruments.NetworkVariable;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins;
using Microsoft.VisualC.MFC;

unsafe partial class Module1 {
    /// <summary>
    /// Byte offsets into native objects. Every field read or write below adds one of these to a raw
    /// pointer, so each must match the native layout.
    /// </summary>
    private const int TableToolInterfaceOffset = 4;
    private const int TableToolViewOffset = 52;
    private const int ToolViewsFirstResetOffset = 104;
    private const int ToolViewsOwnerOffset = 128;
    private const int ToolViewsSecondResetOffset = 132;
    /// <summary>
    /// The validation handlers read their control site here, while the command and focus handlers
    /// read a different site at ChannelViewSiteOffset.
    /// </summary>
    private const int ValidationSiteOffset = 172;
    private const int ChannelViewSiteOffset = 288;
    /// <summary>
    /// A nonzero byte at this offset makes OnSetFocus return without moving focus to the hosted
    /// control.
    /// </summary>
    private const int FocusSuppressedOffset = 436;
    private const int DefaultViewSize = 500;
    /// <summary>
    /// Combines SWP_NOMOVE, SWP_NOZORDER and SWP_NOACTIVATE, so SetWindowPos changes only the
    /// window size.
    /// </summary>
    private const uint NoMoveNoZOrderNoActivate = 0x16;

    /// <summary>
    /// The body is empty, so a call leaves error unchanged.
    /// </summary>
    internal static void mxwImpSplitMeNewViewer(IUnknown* _This, LStr*** _guid, Int32 lvVersion, LV_Error_struct *error) {}

    /// <summary>
    /// Returns 0 without writing to strings or returned, as do the other GetStrings overloads.
    /// </summary>
    internal static int GetStrings(bej* source, uint count, char** strings, uint* returned) {
        return 0;
    }

    /// <summary>
    /// Passes the call on by reading the bek pointer as a CmxwAsyncJob pointer.
    /// </summary>
    internal static int QueryInterface(bek* source, _GUID* iid, void** ppvObject) {
        return QueryInterface((CmxwAsyncJob*)source, iid, ppvObject);
    }

    internal static int GetStrings(bek* source, uint count, char** strings, uint* returned) {
        return 0;
    }

    internal static int GetStrings(bel* source, uint count, char** strings, uint* returned) {
        return 0;
    }

    internal static int GetStrings(bem* source, uint count, char** strings, uint* returned) {
        return 0;
    }

    internal static int OnUpdate(CmxwChannelViewStyle* style, ImxwUpdateHint* hint) {
        return 0;
    }

    /// <summary>
    /// Returns 1 without writing alternateMenuString.
    /// </summary>
    internal static int GetAlternateMenuString(CmxwChannelViewStyle* style, _GUID* packageID, _GUID* codeGeneratorType, char** alternateMenuString) {
        return 1;
    }

    /// <summary>
    /// The incoming tool pointer sits TableToolInterfaceOffset bytes into its object, so a pointer
    /// of 0x1004 gives an owner of 0x1000. The views are initialized with that owner and container
    /// before the owner is also written at ToolViewsOwnerOffset.
    /// </summary>
    internal static int CreateToolViews(CmxwTableTool* tool, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        bfu* views = CreateBfuViews(outer, toolViews);
        CmxwTableTool* owner = (CmxwTableTool*)((nint)tool - TableToolInterfaceOffset);
        InitToolViews((CmxwToolViews*)views, (CmxwTool*)owner, container);
        *(CmxwTableTool**)((nint)views + ToolViewsOwnerOffset) = owner;
        return 0;
    }

    /// <summary>
    /// Stores the view using the unadjusted tool pointer, unlike CreateToolViews.
    /// </summary>
    internal static void SetView(CmxwTableTool* tool, CmxwTableToolView* view) {
        *(CmxwTableToolView**)((nint)tool + TableToolViewOffset) = view;
    }

    internal static int CanCreateViews(CmxwTableTool* tool) {
        return 1;
    }

    /// <summary>
    /// Zeroes two int fields of the view set, the one at ToolViewsSecondResetOffset first.
    /// </summary>
    internal static void ResetToolViews(bfu* views) {
        *(int*)((nint)views + ToolViewsSecondResetOffset) = 0;
        *(int*)((nint)views + ToolViewsFirstResetOffset) = 0;
    }

    internal static AFX_MSGMAP* GetMessageMap(CmxwTableToolView* view) {
        return TableViewGetThisMessageMap();
    }

    internal static int OnEraseBkgnd(CmxwTableToolView* view, CDC* _dc) {
        return 1;
    }

    /// <summary>
    /// Ignores nType and the new size and refits the hosted control to the view.
    /// </summary>
    internal static void OnSize(CmxwTableToolView* view, uint nType, int cx, int cy) {
        TableViewFitControl(view);
    }

    internal static void OnSetFocus(CmxwTableToolView* view, CWnd* oldWindow) {
        if (*(byte*)((nint)view + FocusSuppressedOffset) != 0) {
            return;
        }
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)view + ChannelViewSiteOffset);
        Control control = site != null ? (Control)GetControl(site) : null;
        control.Focus();
    }

    /// <summary>
    /// Runs ValidateState on the ChannelView at the validation site. ValidateChannelViewState does
    /// the same and returns 0.
    /// </summary>
    internal static void ValidateChannelView(CmxwTableToolView* view) {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)view + ValidationSiteOffset);
        Control control = site != null ? (Control)GetControl(site) : null;
        ((ChannelView)control).ValidateState();
    }

    internal static void Refresh(CmxwTableToolView* view) {
    }

    internal static int ValidateChannelViewState(CmxwTableToolView* view) {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)view + ValidationSiteOffset);
        Control control = site != null ? (Control)GetControl(site) : null;
        ((ChannelView)control).ValidateState();
        return 0;
    }

    /// <summary>
    /// Adds the machine only when the dialog closes with OK, using the name entered in it.
    /// </summary>
    internal static void OnAddMachine(CmxwTableToolView* view) {
        AddMachine dialog = new AddMachine();
        if (dialog.ShowDialog() != DialogResult.OK) {
            return;
        }
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)view + ChannelViewSiteOffset);
        Control control = site != null ? (Control)GetControl(site) : null;
        ((ChannelView)control).SharedVarTable.AddMachine(dialog.MachineName);
    }

    /// <summary>
    /// Reuses the add dialog with DeleteDialog set, and removes the named machine only on OK.
    /// </summary>
    internal static void OnRemoveMachine(CmxwTableToolView* view) {
        AddMachine dialog = new AddMachine();
        dialog.DeleteDialog = true;
        if (dialog.ShowDialog() != DialogResult.OK) {
            return;
        }
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)view + ChannelViewSiteOffset);
        Control control = site != null ? (Control)GetControl(site) : null;
        ((ChannelView)control).SharedVarTable.RemoveMachine(dialog.MachineName);
    }

    /// <summary>
    /// id is an index into AvailableViewTypes. With three types, id 3 returns without change and id
    /// 1 selects the second type before the view is redrawn.
    /// </summary>
    internal static void OnSelectViewType(CmxwTableToolView* view, uint id) {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)view + ChannelViewSiteOffset);
        ChannelView channelView = site != null ? (ChannelView)GetControl(site) : null;
        if (id >= (uint)channelView.AvailableViewTypes.Count) {
            return;
        }
        site = *(CWinFormsControlSite**)((nint)view + ChannelViewSiteOffset);
        ChannelView source = site != null ? (ChannelView)GetControl(site) : null;
        site = *(CWinFormsControlSite**)((nint)view + ChannelViewSiteOffset);
        Control target = site != null ? (Control)GetControl(site) : null;
        ((ChannelView)target).VisibleViewType = source.AvailableViewTypes[(int)id];
        TableViewRedraw(view);
    }

    internal static void OnExportToExcel(CmxwTableToolView* view) {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)view + ChannelViewSiteOffset);
        Control control = site != null ? (Control)GetControl(site) : null;
        ((ChannelView)control).ExportToExcel();
    }

    internal static void OnImportFromExcel(CmxwTableToolView* view) {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)view + ChannelViewSiteOffset);
        Control control = site != null ? (Control)GetControl(site) : null;
        ((ChannelView)control).ImportFromExcel();
    }

    /// <summary>
    /// Both change handlers have empty bodies.
    /// </summary>
    internal static void OnViewChanged(CmxwTableToolView* view, object sender, EventArgs args) {
    }

    internal static void OnSelectionChanged(CmxwTableToolView* view, object sender, EventArgs args) {
    }

    /// <summary>
    /// Resizes the view to 500 by 500 pixels at its current position and z-order without activating
    /// it, then returns 1.
    /// </summary>
    internal static int OnResetSize(CmxwTableToolView* view, uint wParam, int lParam) {
        SetWindowPos((CWnd*)view, 0, 0, 0, DefaultViewSize, DefaultViewSize, NoMoveNoZOrderNoActivate);
        return 1;
    }
}
