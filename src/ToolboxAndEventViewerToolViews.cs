// The toolbox and event viewer tools' own classes, their views objects, their views' message maps and sizing,
// the delegate proxies that forward their controls' events, and the creation of their views.
using System;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.SignalExpress.Plugins.Designer;

/// <summary>
/// Opaque pointer types, as in the other tool files.
/// </summary>
internal struct CmxwToolboxTool { }
internal struct CmxwBaseEventViewer { }
internal struct CmxwEventViewer { }
internal struct bad { }
internal struct bbs { }
internal struct bac { }
internal struct bbr { }
internal struct azi { }
internal struct bav { }
internal struct bcr { }
internal struct bdg { }

internal unsafe struct CmxwToolboxToolView
{
    /// <summary>
    /// Forwards the Toolbox control's ActivateMe event to the view's focus handler, passing null as
    /// the previous focus window, just as ViewWindow does for WM_SETFOCUS.
    /// </summary>
    internal sealed class delegate_proxy_type
    {
        private readonly CmxwToolboxToolView* m_p_native_target;

        internal delegate_proxy_type(CmxwToolboxToolView* pNativeTarget)
        {
            m_p_native_target = pNativeTarget;
        }

        internal void OnActivateMe(object sender, EventArgs e)
        {
            global::Module1.ToolboxViewOnSetFocus(m_p_native_target, null);
        }
    }
}

internal unsafe struct CmxwEventView
{
    /// <summary>
    /// Forwards the EventViewer control's events to Module1 with the native view as the first
    /// argument. A double click takes the same path as the host's Go to Source menu item.
    /// </summary>
    internal sealed class delegate_proxy_type
    {
        private readonly CmxwEventView* m_p_native_target;

        internal delegate_proxy_type(CmxwEventView* pNativeTarget)
        {
            m_p_native_target = pNativeTarget;
        }

        internal void OnGoToItem(object sender, long id)
        {
            global::Module1.EventViewOnGoToItem(m_p_native_target, sender, id);
        }

        internal void OnViewCleared(object sender, EventArgs e)
        {
            global::Module1.EventViewOnViewCleared(m_p_native_target, sender, e);
        }

        internal void OnItemDoubleClicked(object sender, EventArgs e)
        {
            global::Module1.EventViewGoToSource(m_p_native_target);
        }
    }
}

internal partial class Module1
{
    private const int ToolboxToolSize = 64;
    private const int EventViewerToolSize = 64;
    private const int ToolboxToolViewSize = 292;
    private const int EventViewSize = 308;
    private const int ToolboxControlOffset = 180;
    /// <summary>
    /// The event viewer's control sits 8 bytes further on than the toolbox's, so its site is at 188
    /// + 108 = 296.
    /// </summary>
    private const int EventViewerControlOffset = 188;
    private const uint ClearLogCommand = 219u;

    /// <summary>
    /// Built on first request, then reused.
    /// </summary>
    private static unsafe AFX_MSGMAP* toolboxToolViewMessageMap;
    private static unsafe AFX_MSGMAP* eventViewMessageMap;

    /// <summary>
    /// Same shape as the other views creators: one zero-filled ToolViewsSize block, handed back
    /// both through toolViews and as the return value.
    /// </summary>
    internal static unsafe bad* CreateBadViews(IUnknown* outer, IUnknown** toolViews)
    {
        bad* ptr = (bad*)global::Module1.@new(ToolViewsSize);
        *toolViews = (IUnknown*)ptr;
        return ptr;
    }

    internal static unsafe bbs* CreateBbsViews(IUnknown* outer, IUnknown** toolViews)
    {
        bbs* ptr = (bbs*)global::Module1.@new(ToolViewsSize);
        *toolViews = (IUnknown*)ptr;
        return ptr;
    }

    /// <summary>
    /// Four entries. Unlike the designer and table maps, this one includes WM_DESTROY, which
    /// ViewWindow calls from OnHandleDestroyed before the base class runs.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ToolboxViewGetThisMessageMap()
    {
        if (toolboxToolViewMessageMap == null)
        {
            toolboxToolViewMessageMap = global::Module1.MessageMap(
                WM_SIZE, (nint)(delegate*<CmxwToolboxToolView*, uint, int, int, void>)(&global::Module1.ToolboxViewOnSize),
                WM_SETFOCUS, (nint)(delegate*<CmxwToolboxToolView*, CWnd*, void>)(&global::Module1.ToolboxViewOnSetFocus),
                WM_ERASEBKGND, (nint)(delegate*<CmxwToolboxToolView*, CDC*, int>)(&global::Module1.ToolboxViewEraseBackground),
                WM_DESTROY, (nint)(delegate*<CmxwToolboxToolView*, void>)(&global::Module1.ToolboxViewOnDestroy));
        }
        return toolboxToolViewMessageMap;
    }

    /// <summary>
    /// Same four messages as the toolbox map, bound to the event view's handlers.
    /// </summary>
    internal static unsafe AFX_MSGMAP* EventViewGetThisMessageMap()
    {
        if (eventViewMessageMap == null)
        {
            eventViewMessageMap = global::Module1.MessageMap(
                WM_SIZE, (nint)(delegate*<CmxwEventView*, uint, int, int, void>)(&global::Module1.EventViewOnSize),
                WM_SETFOCUS, (nint)(delegate*<CmxwEventView*, CWnd*, void>)(&global::Module1.EventViewOnSetFocus),
                WM_ERASEBKGND, (nint)(delegate*<CmxwEventView*, CDC*, int>)(&global::Module1.EventViewEraseBackground),
                WM_DESTROY, (nint)(delegate*<CmxwEventView*, void>)(&global::Module1.EventViewOnDestroy));
        }
        return eventViewMessageMap;
    }

    /// <summary>
    /// Fits the Toolbox control, embedded at +180, to the view's client area.
    /// </summary>
    internal static unsafe void ToolboxViewFitControl(CmxwToolboxToolView* d)
    {
        global::Module1.FitViewControl(d, ToolboxControlOffset);
    }

    internal static unsafe void EventViewFitControl(CmxwEventView* d)
    {
        global::Module1.FitViewControl(d, EventViewerControlOffset);
    }

    /// <summary>
    /// Reaches the generic tool functions by casting the event viewer pointer to CmxwTool*.
    /// </summary>
    internal static unsafe void BaseEventViewerInitialize(CmxwBaseEventViewer* d)
    {
        global::Module1.Initialize((CmxwTool*)d);
    }

    internal static unsafe void BaseEventViewerUpdateCommandUI(CmxwBaseEventViewer* d, uint id)
    {
        global::Module1.UpdateCommandUI((CmxwTool*)d, id);
    }

    internal static unsafe void EventViewOnViewCleared(CmxwEventView* d, object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Initializes the tool before creating its views, then builds the window and the control. Only
    /// then does it wire the control's event, since that step needs both the delegate map and the
    /// control.
    /// </summary>
    internal static unsafe CmxwToolboxToolView* CreateToolboxToolView(CmxwToolboxTool** tool, ImxwToolViewsContainer* container, int parentWindow)
    {
        *tool = (CmxwToolboxTool*)global::Module1.@new(ToolboxToolSize);
        global::Module1.ToolboxToolInitialize(*tool);
        IUnknown* views;
        global::Module1.ToolboxToolCreateViews((CmxwToolboxTool*)((nint)(*tool) + 4), container, null, &views);
        CmxwToolboxToolView* view = (CmxwToolboxToolView*)global::Module1.@new(ToolboxToolViewSize);
        global::Module1.CreateViewWindow((CWnd*)view, global::Module1.ToolboxViewGetMessageMap(view), parentWindow);
        global::Module1.CreateManagedControl((CWnd*)((nint)view + ToolboxControlOffset), new Toolbox(), (CWnd*)view);
        // Uses the handle CreateViewWindow stored at +32, so it must come after that call.
        global::Module1.RegisterDragDrop(*(int*)((nint)view + 32));
        // The delegate map lives inside the view block at +140 and is initialized before any proxy
        // is fetched from it.
        global::Module1.InitDelegateMap((void*)((nint)view + 140));
        // 288 = 180 + 108, the Toolbox's site pointer, read as a 32-bit int.
        Toolbox control = (Toolbox)global::Module1.GetControl((global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)view + 288)));
        control.ActivateMe += new EventHandler(global::Module1.GetToolboxViewProxy((msclr.delegate_map.@internal.bab*)((nint)view + 140), view).OnActivateMe);
        return view;
    }

    /// <summary>
    /// Like the toolbox view, plus storing mainViewer, hooking three control events and linking the
    /// tool to its view at the end.
    /// </summary>
    internal static unsafe CmxwEventView* CreateEventView(CmxwEventViewer** tool, ImxwToolViewsContainer* container, int parentWindow, int mainViewer)
    {
        *tool = (CmxwEventViewer*)global::Module1.@new(EventViewerToolSize);
        global::Module1.EventViewerInitialize(*tool);
        IUnknown* views;
        global::Module1.BaseEventViewerCreateViews((CmxwBaseEventViewer*)((nint)(*tool) + 4), container, null, &views);
        CmxwEventView* view = (CmxwEventView*)global::Module1.@new(EventViewSize);
        global::Module1.CreateViewWindow((CWnd*)view, global::Module1.EventViewGetMessageMap(view), parentWindow);
        global::Module1.CreateManagedControl((CWnd*)((nint)view + EventViewerControlOffset), new EventViewer(), (CWnd*)view);
        *(int*)((nint)view + 152) = mainViewer;
        global::Module1.InitDelegateMap((void*)((nint)view + 140));
        msclr.delegate_map.@internal.bbq* map = (msclr.delegate_map.@internal.bbq*)((nint)view + 140);
        // 296 = 188 + 108, the EventViewer's site pointer.
        EventViewer control = (EventViewer)global::Module1.GetControl((global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)view + 296)));
        // Each subscription fetches its proxy from the map at +140 for this view.
        control.GoToItemSource += new EventItem.GoToEventSourceHandler(global::Module1.GetEventViewProxy(map, view).OnGoToItem);
        control.ViewCleared += new EventHandler(global::Module1.GetEventViewProxy(map, view).OnViewCleared);
        control.ItemDoubleClicked += new EventHandler(global::Module1.GetEventViewProxy(map, view).OnItemDoubleClicked);
        *(sbyte*)((nint)view + 304) = 1;
        // The views creator got the address 4 bytes into the tool; SetView instead receives the
        // tool pointer itself.
        global::Module1.BaseEventViewerSetView((CmxwBaseEventViewer*)(*tool), view);
        return view;
    }
}
