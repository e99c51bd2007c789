// The shared-variable table tool's own classes, its views object, its view's message map, sizing and redraw,
// and the creation of its view.
using NationalInstruments.SignalExpress.Plugins;

internal struct CmxwTableTool { }
internal struct CmxwTableToolView { }
internal struct CmxwChannelViewStyle { }
internal struct bfu { }
internal struct bej { }
internal struct bek { }
internal struct bel { }
internal struct bem { }

unsafe partial class Module1 {
    /// <summary>
    /// ToolViewsSize is shared by every Create*Views function across Module1's parts.
    /// </summary>
    private const int TableToolSize = 64;
    private const int TableToolViewSize = 440;
    private const int ToolViewsSize = 136;
    /// <summary>
    /// The ChannelView's site pointer ends up at 180 + 108 = 288, the offset the example host
    /// reads.
    /// </summary>
    private const int ChannelViewControlOffset = 180;

    private static AFX_MSGMAP* tableToolViewMessageMap;

    internal static bfu* CreateBfuViews(IUnknown* outer, IUnknown** toolViews) {
        bfu* views = (bfu*)@new(ToolViewsSize);
        *toolViews = (IUnknown*)views;
        return views;
    }

    /// <summary>
    /// Three entries and no WM_DESTROY, so destroying the table window calls no handler from this
    /// map.
    /// </summary>
    internal static AFX_MSGMAP* TableViewGetThisMessageMap() {
        if (tableToolViewMessageMap == null) {
            tableToolViewMessageMap = MessageMap(
                WM_SIZE, (nint)(delegate*<CmxwTableToolView*, uint, int, int, void>)&OnSize,
                WM_SETFOCUS, (nint)(delegate*<CmxwTableToolView*, CWnd*, void>)&OnSetFocus,
                WM_ERASEBKGND, (nint)(delegate*<CmxwTableToolView*, CDC*, int>)&OnEraseBkgnd);
        }
        return tableToolViewMessageMap;
    }

    internal static void TableViewFitControl(CmxwTableToolView* view) {
        FitViewControl(view, ChannelViewControlOffset);
    }

    /// <summary>
    /// Control.Refresh invalidates the view window and its children and repaints them at once.
    /// </summary>
    internal static void TableViewRedraw(CmxwTableToolView* view) {
        WindowOf((CWnd*)view).Refresh();
    }

    /// <summary>
    /// Same order as the other views: tool, tool views at TableToolInterfaceOffset, view block,
    /// window, then control. SetView comes last, so the tool is linked to a view that already has
    /// its control.
    /// </summary>
    internal static CmxwTableToolView* CreateTableToolView(CmxwTableTool** tool, ImxwToolViewsContainer* container, int parentWindow) {
        *tool = (CmxwTableTool*)@new(TableToolSize);
        IUnknown* views;
        CreateToolViews((CmxwTableTool*)((nint)(*tool) + TableToolInterfaceOffset), container, null, &views);
        CmxwTableToolView* view = (CmxwTableToolView*)@new(TableToolViewSize);
        CreateViewWindow((CWnd*)view, GetMessageMap(view), parentWindow);
        CreateManagedControl((CWnd*)((nint)view + ChannelViewControlOffset), new ChannelView(), (CWnd*)view);
        SetView(*tool, view);
        return view;
    }
}
