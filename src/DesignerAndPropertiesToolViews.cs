// The designer and properties tools' own classes, their views objects, their views' message maps and sizing,
// the delegate proxies of their delegate maps, and the creation of their views.
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins.Designer;

internal struct CmxwDesignerTool { }
internal struct CmxwPropertiesToolView { }
internal struct CewbMainViewer { }
internal struct awr { }
internal struct ayq { }
internal struct avc { }
internal struct avd { }
internal struct ayp { }
internal struct awq { }
internal struct po { }
internal struct atw { }
internal struct aua { }
internal struct awc { }
internal struct axs { }

internal unsafe struct CmxwDesignerToolView
{
    /// <summary>
    /// Holds the native view pointer that a managed event handler would forward to; this one has
    /// only its constructor.
    /// </summary>
    internal sealed class delegate_proxy_type
    {
        private readonly CmxwDesignerToolView* m_p_native_target;

        internal delegate_proxy_type(CmxwDesignerToolView* pNativeTarget)
        {
            m_p_native_target = pNativeTarget;
        }
    }
}

internal unsafe struct CmxwPropertiesTool
{
    /// <summary>
    /// Same pattern for the properties tool, pointing at the tool rather than at a view.
    /// </summary>
    internal sealed class delegate_proxy_type
    {
        private readonly CmxwPropertiesTool* m_p_native_target;

        internal delegate_proxy_type(CmxwPropertiesTool* pNativeTarget)
        {
            m_p_native_target = pNativeTarget;
        }
    }
}

internal unsafe partial class Module1
{
    private const int DesignerToolSize = 64;
    private const int PropertiesToolSize = 64;
    private const int DesignerToolViewSize = 292;
    private const int PropertiesToolViewSize = 284;
    /// <summary>
    /// These are the embedded control's offsets inside its view. The site pointer lands 108 bytes
    /// further on, at 288 for the DesignerView and 280 for the PropertyGrid.
    /// </summary>
    private const int DesignerViewControlOffset = 180;
    private const int PropertyGridControlOffset = 172;

    /// <summary>
    /// Built on the first request and reused by every later one.
    /// </summary>
    private static AFX_MSGMAP* designerToolViewMessageMap;
    private static AFX_MSGMAP* propertiesToolViewMessageMap;

    /// <summary>
    /// Allocates a zero-filled ToolViewsSize block, publishes it through toolViews as an IUnknown
    /// and returns it.
    /// </summary>
    internal static awr* CreateAwrViews(IUnknown* outer, IUnknown** toolViews)
    {
        awr* views = (awr*)@new(ToolViewsSize);

        *toolViews = (IUnknown*)views;
        return views;
    }
    internal static ayq* CreateAyqViews(IUnknown* outer, IUnknown** toolViews)
    {
        ayq* views = (ayq*)@new(ToolViewsSize);

        *toolViews = (IUnknown*)views;
        return views;
    }
    internal static AFX_MSGMAP* DesignerViewGetThisMessageMap()
    {
        // MessageMap sizes the block for one extra entry that stays zero, and ViewWindow's lookup
        // stops at nMessage 0, so the map needs no explicit end marker.
        if (designerToolViewMessageMap == null)
        {
            designerToolViewMessageMap = MessageMap(
                WM_SIZE, (nint)(delegate*<CmxwDesignerToolView*, uint, int, int, void>)&DesignerViewOnSize,
                WM_SETFOCUS, (nint)(delegate*<CmxwDesignerToolView*, CWnd*, void>)&DesignerViewOnSetFocus,
                WM_ERASEBKGND, (nint)(delegate*<CmxwDesignerToolView*, CDC*, int>)&DesignerViewEraseBackground);
        }
        return designerToolViewMessageMap;
    }
    /// <summary>
    /// Unlike the designer's map, this one has a WM_DESTROY entry, so the properties view runs a
    /// handler when its window is destroyed.
    /// </summary>
    internal static AFX_MSGMAP* PropertiesViewGetThisMessageMap()
    {
        if (propertiesToolViewMessageMap == null)
        {
            propertiesToolViewMessageMap = MessageMap(
                WM_SIZE, (nint)(delegate*<CmxwPropertiesToolView*, uint, int, int, void>)&PropertiesViewOnSize,
                WM_SETFOCUS, (nint)(delegate*<CmxwPropertiesToolView*, CWnd*, void>)&PropertiesViewOnSetFocus,
                WM_ERASEBKGND, (nint)(delegate*<CmxwPropertiesToolView*, CDC*, int>)&PropertiesViewEraseBackground,
                WM_DESTROY, (nint)(delegate*<CmxwPropertiesToolView*, void>)&PropertiesViewOnDestroy);
        }
        return propertiesToolViewMessageMap;
    }
    internal static void DesignerViewFitControl(CmxwDesignerToolView* d)
    {
        FitViewControl(d, DesignerViewControlOffset);
    }
    internal static void PropertiesViewFitControl(CmxwPropertiesToolView* d)
    {
        FitViewControl(d, PropertyGridControlOffset);
    }
    /// <summary>
    /// Order matters here. The window must exist before CreateManagedControl, which sizes and
    /// parents the control from WindowOf(view); with no handle yet, WindowOf returns null.
    /// </summary>
    internal static CmxwDesignerToolView* CreateDesignerToolView(CmxwDesignerTool** tool, ImxwToolViewsContainer* container,
                          int parentWindow)
    {
        IUnknown* views;

        *tool = (CmxwDesignerTool*)@new(DesignerToolSize);
        // The views creator receives the address 4 bytes into the tool block; views receives the
        // created views object.
        DesignerToolCreateViews((CmxwDesignerTool*)((byte*)*tool + 4), container, null, &views);

        CmxwDesignerToolView* view = (CmxwDesignerToolView*)@new(DesignerToolViewSize);

        CreateViewWindow((CWnd*)view, DesignerViewGetMessageMap(view), parentWindow);
        CreateManagedControl((CWnd*)((byte*)view + DesignerViewControlOffset), new DesignerView(), (CWnd*)view);
        return view;
    }
    internal static CmxwPropertiesToolView* CreatePropertiesToolView(CmxwPropertiesTool** tool, ImxwToolViewsContainer* container,
                          int parentWindow)
    {
        IUnknown* views;

        *tool = (CmxwPropertiesTool*)@new(PropertiesToolSize);
        // Of the two tools in this file, only the properties tool is initialized before its views
        // are created.
        PropertiesToolInitialize(*tool);
        PropertiesToolCreateViews((CmxwPropertiesTool*)((byte*)*tool + 4), container, null, &views);

        CmxwPropertiesToolView* view = (CmxwPropertiesToolView*)@new(PropertiesToolViewSize);

        CreateViewWindow((CWnd*)view, PropertiesViewGetMessageMap(view), parentWindow);
        CreateManagedControl((CWnd*)((byte*)view + PropertyGridControlOffset), new PropertyGrid(), (CWnd*)view);
        // Reads the window handle that CreateViewWindow stored at +32, so this call must follow
        // it.
        RegisterDragDrop(*(int*)((byte*)view + 32));
        return view;
    }
}
