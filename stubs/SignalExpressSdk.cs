// Stand-in for the SignalExpress plug-in SDK (its mxw base classes and interfaces) and for the host program's side
// of it. The base tool keeps one state word at +8 (set once it is initialized) that its settings and streams carry.
// The host keeps what the plug-in last told it: the step a viewer was sent to, and a tool's command update.
using System;

internal struct CmxwTool { }
internal struct CmxwToolViews { }
internal struct CmxwAsyncJob { }
internal struct CmxItemUITearoff { }
internal struct CmxFloatingPopupMenu { }
internal struct ImxwToolViewsContainer { }
internal struct ImxwUpdateHint { }
internal struct _mxCmdID { }

internal struct IniStream
{
    internal int ToolState;
}

internal struct CmxwInStream
{
    internal int ToolState;
}

internal struct CmxwOutStream
{
    internal int ToolState;
}

internal enum __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 { }

internal unsafe partial class Module1
{
    private const int ToolStateOffset = 8, ToolViewsToolOffset = 4, ToolViewsContainerOffset = 8;
    private const int E_NOINTERFACE = unchecked((int)0x80004002);
    private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

    internal static int GoToItemViewer, GoToItemStep;
    internal static nint UpdatedTool;
    internal static uint UpdatedCommand;

    // CmxwToolViews: keeps its tool and the host's container
    internal static void InitToolViews(CmxwToolViews* views, CmxwTool* tool, ImxwToolViewsContainer* container)
    {
        *(int*)((nint)views + ToolViewsToolOffset) = (int)tool;
        *(int*)((nint)views + ToolViewsContainerOffset) = (int)container;
    }

    // CmxwTool::InitNew and CmxwTool::Initialize
    internal static int InitNew(CmxwTool* tool)
    {
        return Initialize(tool);
    }

    internal static int Initialize(CmxwTool* tool)
    {
        *(int*)((nint)tool + ToolStateOffset) = 1;
        return 0;
    }

    // the tool's settings to and from an IniStream, its state from and to a stream
    internal static int SaveSettings(CmxwTool* tool, IniStream* storage)
    {
        storage->ToolState = *(int*)((nint)tool + ToolStateOffset);
        return 0;
    }

    internal static int LoadSettings(CmxwTool* tool, IniStream* storage)
    {
        *(int*)((nint)tool + ToolStateOffset) = storage->ToolState;
        return 0;
    }

    internal static void ReadStream(CmxwTool* tool, CmxwInStream* ar)
    {
        *(int*)((nint)tool + ToolStateOffset) = ar->ToolState;
    }

    internal static void WriteStream(CmxwTool* tool, CmxwOutStream* ar)
    {
        ar->ToolState = *(int*)((nint)tool + ToolStateOffset);
    }

    // CmxItemUITearoff: the base class handles no command
    internal static int zlp(CmxItemUITearoff* tearoff, _mxCmdID* cmd)
    {
        return 0;
    }

    internal static int zlo(CmxItemUITearoff* tearoff, _mxCmdID* cmd)
    {
        return 0;
    }

    // QueryInterface of the COM base classes: the object itself for IUnknown, else E_NOINTERFACE
    internal static int QueryInterface(CmxwAsyncJob* job, _GUID* iid, void** ppvObject)
    {
        return QueryUnknown(job, iid, ppvObject);
    }

    internal static int QueryInterface(CmxFloatingPopupMenu* menu, _GUID* iid, void** ppvObject)
    {
        return QueryUnknown(menu, iid, ppvObject);
    }

    private static int QueryUnknown(void* source, _GUID* iid, void** ppvObject)
    {
        // A match returns the object without an AddRef. COM requires QueryInterface to AddRef the
        // pointer it returns.
        bool unknown = *(Guid*)iid == IID_IUnknown;
        *ppvObject = unknown ? source : null;
        return unknown ? 0 : E_NOINTERFACE;
    }

    // CmxwTool::UpdateCommandUI: the host updates the tool's command
    internal static void UpdateCommandUI(CmxwTool* tool, uint command)
    {
        UpdatedTool = (nint)tool;
        UpdatedCommand = command;
    }

    // the host's main viewer goes to the step
    internal static void GoToItem(int viewer, int item)
    {
        GoToItemViewer = viewer;
        GoToItemStep = item;
    }
}
