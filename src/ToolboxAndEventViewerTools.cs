/*
 * Connects native tool and view objects to hosted WinForms controls. Tool entry points cast their
 * pointer and forward to shared tool routines. View handlers read a control-site pointer stored in
 * the view, fetch the hosted control, and pass focus, filter toggles, summary, clear and
 * go-to-source requests to it. Destroy handlers unhook control events through a delegate proxy
 * cached in a GCHandle, so every removal matches the earlier subscription. The base event viewer
 * holds its event view pointer at offset 52, and Clear, CanClear and ShowSummary do nothing until
 * BaseEventViewerSetView stores one. The remaining helpers tear down trees and buffers, and the
 * static-init routines either reset GUIDs to GUID_NULL or register exit callbacks.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Reads the 32-bit value at offset 4 of the container as an address and returns the slot four
    /// bytes past that address. The result points into the node that value refers to, not into the
    /// container. Addresses are stored and read as 32-bit ints here and throughout, so all offsets
    /// match a 32-bit layout.
    /// </summary>
    internal static unsafe std.azq._Node** xmi(std.aze* d)
    {
        return (std.azq._Node**)(*(int*)((nint)d + 4) + 4);
    }

    /// <summary>
    /// Returns the address of the byte at offset 80 of the node, for reading or writing in place.
    /// </summary>
    internal static unsafe sbyte* xmj(std.azq._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 80;
    }

    /// <summary>
    /// The byte at offset 81 is the flag that xms tests: a nonzero value there ends its walk.
    /// </summary>
    internal static unsafe sbyte* xmk(std.azq._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 81;
    }

    /// <summary>
    /// Returns the node's first pointer-sized slot, at offset 0.
    /// </summary>
    internal static unsafe std.azq._Node** xml(std.azq._Node* _Pnode)
    {
        return (std.azq._Node**)_Pnode;
    }

    /// <summary>
    /// Pointer arithmetic on a node-pointer pointer steps by pointer size, so this is the second
    /// slot, 4 bytes in.
    /// </summary>
    internal static unsafe std.azq._Node** xmm(std.azq._Node* _Pnode)
    {
        return (std.azq._Node**)_Pnode + 1;
    }

    /// <summary>
    /// Third pointer-sized slot, 8 bytes into the node.
    /// </summary>
    internal static unsafe std.azq._Node** xmn(std.azq._Node* _Pnode)
    {
        return (std.azq._Node**)_Pnode + 2;
    }

    /// <summary>
    /// Frees a whole subtree. It recurses into the right child, then loops down the left chain.
    /// Recursion depth therefore grows only with the right-hand paths. Example: root A (flag 0)
    /// with right child B and left child C, both with flagged children: B is freed by the recursive
    /// call, then A is deleted, the loop moves to C, frees C, reaches C's flagged left child and
    /// stops.
    /// </summary>
    internal static unsafe void xms(std.aze* d, std.azq._Node* _Rootnode)
    {
        std.azq._Node* ptr;
        // A node whose byte at offset 81 is nonzero is never deleted; reaching one means there is
        // nothing below to free.
        if (*((sbyte*)_Rootnode + 81) != 0)
        {
            return;
        }
        do
        {
            xms(d, _Rootnode->_Right);
            // The left link must be read before the delete, because the node's memory is gone
            // afterwards.
            ptr = _Rootnode->_Left;
            global::Module1.delete(_Rootnode);
            _Rootnode = ptr;
        }
        while (*((sbyte*)ptr + 81) == 0);
    }

    /// <summary>
    /// Copies the pointer range [_First, _Last) to _Ptr with memmove, so the ranges may overlap,
    /// and returns the slot just past the copied block. Example: _First to _Last spans 12 bytes;
    /// shifting by 2 gives 3 elements, times 4 gives 12 bytes, and the result is _Ptr plus 12. An
    /// empty range copies nothing and returns _Ptr.
    /// </summary>
    internal static unsafe azi** xmz(std.aza* d, azi** _First, azi** _Last, azi** _Ptr)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (azi**)((nint)global::Module1.memmove(_Ptr, _First, num) + (int)num);
    }

    /// <summary>
    /// Identity helper: returns its argument unchanged.
    /// </summary>
    internal static unsafe std.azg* xnb(std.azg* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Static initializer that resets mut to the all-zero GUID.
    /// </summary>
    internal static void xnf()
    {
        global::Module1.mut = global::Module1.GUID_NULL;
    }

    /// <summary>
    /// Registers xnl to run at process exit through _atexit_m.
    /// </summary>
    internal static unsafe void xnk()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.xnl));
    }

    /// <summary>
    /// The four tool entry points below cast the toolbox tool to CmxwTool and call the shared
    /// routine. Each reports 0, whatever the shared routine did.
    /// </summary>
    internal static unsafe int ToolboxToolInitNew(CmxwToolboxTool* d)
    {
        global::Module1.InitNew((CmxwTool*)d);
        return 0;
    }

    internal static unsafe int ToolboxToolInitialize(CmxwToolboxTool* d)
    {
        global::Module1.Initialize((CmxwTool*)d);
        return 0;
    }

    internal static unsafe int ToolboxToolSaveSettings(CmxwToolboxTool* d, IniStream* storage)
    {
        global::Module1.SaveSettings((CmxwTool*)d, storage);
        return 0;
    }

    internal static unsafe int ToolboxToolLoadSettings(CmxwToolboxTool* d, IniStream* storage)
    {
        global::Module1.LoadSettings((CmxwTool*)d, storage);
        return 0;
    }

    /// <summary>
    /// Creates the views object through CreateBadViews, which receives the aggregating outer object
    /// and the output slot. It then initializes the views against the owning tool and container and
    /// stores the tool address at offset 128 of the views. It reports 0 unconditionally.
    /// </summary>
    internal static unsafe int ToolboxToolCreateViews(CmxwToolboxTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        bad* ptr = global::Module1.CreateBadViews(outer, toolViews);
        // d points 4 bytes into the tool, so stepping back 4 gives the enclosing tool address.
        // That address is passed to InitToolViews and written into the views.
        CmxwToolboxTool* ptr2 = (CmxwToolboxTool*)((nint)d - 4);
        global::Module1.InitToolViews((CmxwToolViews*)ptr, (CmxwTool*)ptr2, container);
        *(int*)((nint)ptr + 128) = (int)ptr2;
        return 0;
    }

    internal static unsafe void ToolboxToolReadStream(CmxwToolboxTool* d, CmxwInStream* ar)
    {
        global::Module1.ReadStream((CmxwTool*)d, ar);
    }

    internal static unsafe void ToolboxToolWriteStream(CmxwToolboxTool* d, CmxwOutStream* ar)
    {
        global::Module1.WriteStream((CmxwTool*)d, ar);
    }

    /// <summary>
    /// Returns 1 unconditionally, so this tool always reports that it can create views.
    /// </summary>
    internal static unsafe int ToolboxToolCanCreateViews(CmxwToolboxTool* d)
    {
        return 1;
    }

    /// <summary>
    /// Zeroes the views fields at offsets 132 and 104. The tool address stored at offset 128 by
    /// ToolboxToolCreateViews is left in place.
    /// </summary>
    internal static unsafe void ResetBadViews(bad* d)
    {
        *(int*)((nint)d + 132) = 0;
        *(int*)((nint)d + 104) = 0;
    }

    /// <summary>
    /// Static initializer that resets mzb to the all-zero GUID.
    /// </summary>
    internal static void xqa()
    {
        global::Module1.mzb = global::Module1.GUID_NULL;
    }

    /// <summary>
    /// Registers xqg as an exit callback; xqh below does the same for xqi.
    /// </summary>
    internal static unsafe void xqf()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.xqg));
    }

    internal static unsafe void xqh()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.xqi));
    }

    /// <summary>
    /// Turns any nonzero result from zlp into exactly 1, so callers see only 0 or 1.
    /// </summary>
    internal static unsafe int ToolboxViewCheckCommandA(CmxwToolboxToolView* d, _mxCmdID* cmd)
    {
        if (global::Module1.zlp((CmxItemUITearoff*)d, cmd) != 0)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Same normalization as the handler above, but using zlo.
    /// </summary>
    internal static unsafe int ToolboxViewCheckCommandB(CmxwToolboxToolView* d, _mxCmdID* cmd)
    {
        if (global::Module1.zlo((CmxItemUITearoff*)d, cmd) != 0)
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe AFX_MSGMAP* ToolboxViewGetMessageMap(CmxwToolboxToolView* d)
    {
        return global::Module1.ToolboxViewGetThisMessageMap();
    }

    /// <summary>
    /// Runs the CWnd destructor on the object, treating it as a CWnd.
    /// </summary>
    internal static unsafe void DestroyBalWindow(global::Microsoft.VisualC.MFC.bal* d)
    {
        global::Module1.CWndDestructor((CWnd*)d);
    }

    /// <summary>
    /// Returning nonzero without drawing reports the background as already erased, so default
    /// erasing is skipped.
    /// </summary>
    internal static unsafe int ToolboxViewEraseBackground(CmxwToolboxToolView* d, CDC* _dc)
    {
        return 1;
    }

    /// <summary>
    /// The new size arguments are ignored; ToolboxViewFitControl works only from the view object.
    /// </summary>
    internal static unsafe void ToolboxViewOnSize(CmxwToolboxToolView* d, uint nType, int cx, int cy)
    {
        global::Module1.ToolboxViewFitControl(d);
    }

    /// <summary>
    /// Hands focus to the hosted control, found through the control-site pointer stored at offset
    /// 288 of the toolbox view.
    /// </summary>
    internal static unsafe void ToolboxViewOnSetFocus(CmxwToolboxToolView* d, CWnd* __unnamed001)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 288));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        control.Focus();
    }

    /// <summary>
    /// Teardown order: revoke drag-drop for the value at offset 32, unhook ActivateMe if the window
    /// at offset 180 has a nonzero value at its offset 32, then run the base OnDestroy.
    /// </summary>
    internal static unsafe void ToolboxViewOnDestroy(CmxwToolboxToolView* d)
    {
        global::Module1.RevokeDragDrop(*(int*)((nint)d + 32));
        CWnd* ptr = (CWnd*)((nint)d + 180);
        if (ptr != null && *(int*)((nint)ptr + 32) != 0)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 288));
            global::System.Windows.Forms.Control control = null;
            if (ptr2 != null)
            {
                control = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.Designer.Toolbox)control).ActivateMe -= new global::System.EventHandler(global::Module1.GetToolboxViewProxy((msclr.delegate_map.@internal.bab*)((nint)d + 140), d).OnActivateMe);
        }
        global::Module1.OnDestroy((CWnd*)d);
    }

    /// <summary>
    /// Lazily creates one proxy per delegate map, held in the GCHandle at offset 4. Later calls
    /// return the same instance, so a delegate built from it for removal compares equal to the one
    /// built for subscription, because delegate equality uses target and method. The handle value
    /// must be nonzero: converting IntPtr.Zero to a GCHandle throws InvalidOperationException.
    /// </summary>
    internal static unsafe global::CmxwToolboxToolView.delegate_proxy_type GetToolboxViewProxy(msclr.delegate_map.@internal.bab* d, CmxwToolboxToolView* pNativeTarget)
    {
        global::System.Runtime.InteropServices.GCHandle gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)((nint)d + 4));
        if (gCHandle.Target == null)
        {
            global::CmxwToolboxToolView.delegate_proxy_type target = new global::CmxwToolboxToolView.delegate_proxy_type(pNativeTarget);
            global::System.Runtime.InteropServices.GCHandle gCHandle2 = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)((nint)d + 4));
            gCHandle2.Target = target;
        }
        return (global::CmxwToolboxToolView.delegate_proxy_type)((global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)((nint)d + 4))).Target;
    }

    /// <summary>
    /// Compares only the first 32-bit values of the two objects and returns true when they differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xrq(std.baw* d, std.baw* _Right)
    {
        return *(int*)d != *(int*)_Right;
    }

    /// <summary>
    /// Frees the GCHandle stored in the first slot, then zeroes that slot. Call it only while the
    /// slot holds a live handle; a zeroed slot converts from IntPtr.Zero, which throws.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeBacHandle(bac* d)
    {
        global::System.Runtime.InteropServices.GCHandle gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)d);
        gCHandle.Free();
        *(int*)d = 0;
    }

    /// <summary>
    /// Releases the buffer whose address is in the first slot, if there is one, after orphaning
    /// iterators. All three slots at offsets 0, 4 and 8 are zeroed in every case. A second call
    /// finds the first slot zero and only writes zeros again.
    /// </summary>
    internal static unsafe void xru(std.ban* d)
    {
        if (*(int*)d != 0)
        {
            global::Module1._Orphan_all((global::std._Container_base0*)d);
            global::Module1.delete((void*)*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
    }

    /// <summary>
    /// Deletes the block; the count argument is not used.
    /// </summary>
    internal static unsafe void xrv(std.bax* d, bav** _Ptr, uint __unnamed001)
    {
        global::Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Deletes the block whose address is stored at offset 4 of d. d itself is not freed.
    /// </summary>
    internal static unsafe void xrw(global::std.bba* d)
    {
        global::Module1.delete((void*)*(int*)((nint)d + 4));
    }

    /// <summary>
    /// Returns the address 16 bytes into the node, typed as bat.
    /// </summary>
    internal static unsafe global::std.bat* xrx(global::std.baz._Node* _Pnode)
    {
        return (global::std.bat*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// Deletes the block whose address is held at offset 4.
    /// </summary>
    internal static unsafe void xry(std.bbc* d)
    {
        global::Module1.delete((void*)*(int*)((nint)d + 4));
    }

    internal static unsafe std.baz._Node** xsc(std.baz._Node* _Pnode)
    {
        return (std.baz._Node**)_Pnode;
    }

    /// <summary>
    /// Frees one node; the count argument plays no part. xsh below does the same for bbd nodes.
    /// </summary>
    internal static unsafe void xsd(std.bbg* d, std.baz._Node* _Ptr, uint __unnamed001)
    {
        global::Module1.delete(_Ptr);
    }

    internal static unsafe void xsh(std.bbh* d, std.bbd._Node* _Ptr, uint __unnamed001)
    {
        global::Module1.delete(_Ptr);
    }

    /// <summary>
    /// Same lookup as xmi, for a bap container: read the address at offset 4, then step 4 bytes
    /// past it.
    /// </summary>
    internal static unsafe std.baz._Node** xsj(std.bap* d)
    {
        return (std.baz._Node**)(*(int*)((nint)d + 4) + 4);
    }

    /// <summary>
    /// For baz nodes the flag bytes sit at offsets 72 and 73, not 80 and 81.
    /// </summary>
    internal static unsafe sbyte* xsk(std.baz._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 72;
    }

    internal static unsafe sbyte* xsl(std.baz._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 73;
    }

    /// <summary>
    /// Second and third pointer slots of a baz node, at 4 and 8 bytes.
    /// </summary>
    internal static unsafe std.baz._Node** xsm(std.baz._Node* _Pnode)
    {
        return (std.baz._Node**)_Pnode + 1;
    }

    internal static unsafe std.baz._Node** xsn(std.baz._Node* _Pnode)
    {
        return (std.baz._Node**)_Pnode + 2;
    }

    /// <summary>
    /// Same lookups as xmi through xmn, for bar containers and bbd nodes. The byte offsets are 80
    /// and 81, as there.
    /// </summary>
    internal static unsafe std.bbd._Node** xsq(std.bar* d)
    {
        return (std.bbd._Node**)(*(int*)((nint)d + 4) + 4);
    }

    internal static unsafe sbyte* xsr(std.bbd._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 80;
    }

    internal static unsafe sbyte* xss(std.bbd._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 81;
    }

    internal static unsafe std.bbd._Node** xst(std.bbd._Node* _Pnode)
    {
        return (std.bbd._Node**)_Pnode;
    }

    internal static unsafe std.bbd._Node** xsu(std.bbd._Node* _Pnode)
    {
        return (std.bbd._Node**)_Pnode + 1;
    }

    internal static unsafe std.bbd._Node** xsv(std.bbd._Node* _Pnode)
    {
        return (std.bbd._Node**)_Pnode + 2;
    }

    /// <summary>
    /// Same subtree release as xms, for bbd nodes. It stops at any node whose byte 81 is nonzero
    /// and reads the left link before each delete.
    /// </summary>
    internal static unsafe void xta(std.bar* d, std.bbd._Node* _Rootnode)
    {
        std.bbd._Node* ptr;
        if (*((sbyte*)_Rootnode + 81) != 0)
        {
            return;
        }
        do
        {
            xta(d, _Rootnode->_Right);
            ptr = _Rootnode->_Left;
            global::Module1.delete(_Rootnode);
            _Rootnode = ptr;
        }
        while (*((sbyte*)ptr + 81) == 0);
    }

    /// <summary>
    /// Same overlapping block copy as xmz, for bav pointers. It returns _Ptr advanced by the copied
    /// byte count.
    /// </summary>
    internal static unsafe bav** xth(std.ban* d, bav** _First, bav** _Last, bav** _Ptr)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (bav**)((nint)global::Module1.memmove(_Ptr, _First, num) + (int)num);
    }

    internal static unsafe std.bat* xtj(std.bat* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Static initializer that resets ncm to the all-zero GUID.
    /// </summary>
    internal static void xtn()
    {
        global::Module1.ncm = global::Module1.GUID_NULL;
    }

    /// <summary>
    /// Same creation sequence as ToolboxToolCreateViews, using CreateBbsViews. The tool address is
    /// again found 4 bytes before d and stored at offset 128 of the views.
    /// </summary>
    internal static unsafe int BaseEventViewerCreateViews(CmxwBaseEventViewer* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        bbs* ptr = global::Module1.CreateBbsViews(outer, toolViews);
        CmxwBaseEventViewer* ptr2 = (CmxwBaseEventViewer*)((nint)d - 4);
        global::Module1.InitToolViews((CmxwToolViews*)ptr, (CmxwTool*)ptr2, container);
        *(int*)((nint)ptr + 128) = (int)ptr2;
        return 0;
    }

    /// <summary>
    /// Ignores the hint and reports 0.
    /// </summary>
    internal static unsafe int BaseEventViewerOnUpdate(CmxwBaseEventViewer* d, ImxwUpdateHint* hint)
    {
        return 0;
    }

    /// <summary>
    /// Stores the event view pointer at offset 52. Clear, CanClear and ShowSummary all read this
    /// field; passing null turns them into no-ops, or into false for CanClear.
    /// </summary>
    internal static unsafe void BaseEventViewerSetView(CmxwBaseEventViewer* d, CmxwEventView* view)
    {
        *(int*)((nint)d + 52) = (int)view;
    }

    /// <summary>
    /// The log is cleared only when a view is set. The ClearLogCommand UI is refreshed either way,
    /// so the command state updates even without a view.
    /// </summary>
    internal static unsafe void BaseEventViewerClearLog(CmxwBaseEventViewer* d)
    {
        uint num = (uint)(*(int*)((nint)d + 52));
        if (num != 0)
        {
            global::Module1.EventViewClear((CmxwEventView*)num);
        }
        global::Module1.BaseEventViewerUpdateCommandUI(d, ClearLogCommand);
    }

    /// <summary>
    /// The command UI is refreshed only when the viewer becomes visible; hiding it triggers
    /// nothing.
    /// </summary>
    internal static unsafe void BaseEventViewerOnVisibleChanged(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        if (visible)
        {
            global::Module1.BaseEventViewerUpdateCommandUI(d, ClearLogCommand);
        }
    }

    /// <summary>
    /// Returns false without a view; otherwise the answer comes from the view's flag at offset 304.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BaseEventViewerCanClear(CmxwBaseEventViewer* d)
    {
        uint num = (uint)(*(int*)((nint)d + 52));
        if (num != 0)
        {
            return global::Module1.EventViewCanClear((CmxwEventView*)num);
        }
        return false;
    }

    /// <summary>
    /// Empty body: getAll has no effect.
    /// </summary>
    internal static unsafe void xua(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool getAll)
    {
    }

    /// <summary>
    /// Returns 1 unconditionally.
    /// </summary>
    internal static unsafe int BaseEventViewerCanCreateViews(CmxwBaseEventViewer* d)
    {
        return 1;
    }

    /// <summary>
    /// Forwards the summary setting to the view only when one is set.
    /// </summary>
    internal static unsafe void BaseEventViewerShowSummary(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool show)
    {
        uint num = (uint)(*(int*)((nint)d + 52));
        if (num != 0)
        {
            global::Module1.EventViewShowSummary((CmxwEventView*)num, show);
        }
    }

    /// <summary>
    /// Clears offsets 132 and 104 of the views and keeps the tool address at offset 128.
    /// </summary>
    internal static unsafe void ResetBbsViews(bbs* d)
    {
        *(int*)((nint)d + 132) = 0;
        *(int*)((nint)d + 104) = 0;
    }

    /// <summary>
    /// Static initializer that resets ngn to the all-zero GUID; the next two routines register exit
    /// callbacks.
    /// </summary>
    internal static void xwk()
    {
        global::Module1.ngn = global::Module1.GUID_NULL;
    }

    internal static unsafe void xwp()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.xwq));
    }

    internal static unsafe void xwr()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.xws));
    }

    /// <summary>
    /// Fills ngk with whatever xwz returns at initialization time.
    /// </summary>
    internal static void xwt()
    {
        global::Module1.ngk = global::Module1.xwz();
    }

    /// <summary>
    /// Maps a nonzero zlp result to 1; the next handler does the same for zlo.
    /// </summary>
    internal static unsafe int EventViewCheckCommandA(CmxwEventView* d, _mxCmdID* cmd)
    {
        if (global::Module1.zlp((CmxItemUITearoff*)d, cmd) != 0)
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe int EventViewCheckCommandB(CmxwEventView* d, _mxCmdID* cmd)
    {
        if (global::Module1.zlo((CmxItemUITearoff*)d, cmd) != 0)
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe AFX_MSGMAP* EventViewGetMessageMap(CmxwEventView* d)
    {
        return global::Module1.EventViewGetThisMessageMap();
    }

    internal static unsafe void DestroyBchWindow(global::Microsoft.VisualC.MFC.bch* d)
    {
        global::Module1.CWndDestructor((CWnd*)d);
    }

    /// <summary>
    /// Nonzero return without drawing reports the background as already erased.
    /// </summary>
    internal static unsafe int EventViewEraseBackground(CmxwEventView* d, CDC* _dc)
    {
        return 1;
    }

    /// <summary>
    /// The size arguments are unused; EventViewFitControl works from the view alone.
    /// </summary>
    internal static unsafe void EventViewOnSize(CmxwEventView* d, uint nType, int cx, int cy)
    {
        global::Module1.EventViewFitControl(d);
    }

    /// <summary>
    /// Hands focus to the hosted control. For the event view the control-site pointer is at offset
    /// 296, not 288.
    /// </summary>
    internal static unsafe void EventViewOnSetFocus(CmxwEventView* d, CWnd* __unnamed001)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        control.Focus();
    }

    /// <summary>
    /// The delegate map is at offset 140 of d, though the local is named and typed as a view. Each
    /// handler is rebuilt from the cached proxy, so all three removals match the earlier
    /// subscriptions. Unlike the toolbox view, no drag-drop revocation happens here.
    /// </summary>
    internal static unsafe void EventViewOnDestroy(CmxwEventView* d)
    {
        CmxwEventView* pNativeTarget = (CmxwEventView*)((nint)d + 140);
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control).GoToItemSource -= new global::NationalInstruments.SignalExpress.Plugins.EventItem.GoToEventSourceHandler(global::Module1.GetEventViewProxy((msclr.delegate_map.@internal.bbq*)pNativeTarget, d).OnGoToItem);
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control2 = null;
        if (ptr2 != null)
        {
            control2 = global::Module1.GetControl(ptr2);
        }
        ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ViewCleared -= new global::System.EventHandler(global::Module1.GetEventViewProxy((msclr.delegate_map.@internal.bbq*)pNativeTarget, d).OnViewCleared);
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr3 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control3 = null;
        if (ptr3 != null)
        {
            control3 = global::Module1.GetControl(ptr3);
        }
        ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control3).ItemDoubleClicked -= new global::System.EventHandler(global::Module1.GetEventViewProxy((msclr.delegate_map.@internal.bbq*)pNativeTarget, d).OnItemDoubleClicked);
        global::Module1.OnDestroy((CWnd*)d);
    }

    /// <summary>
    /// Clears the control only when the byte at offset 304 is nonzero, the same flag that
    /// EventViewCanClear reports.
    /// </summary>
    internal static unsafe void EventViewClear(CmxwEventView* d)
    {
        if (*(sbyte*)((nint)d + 304) != 0)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control = null;
            if (ptr != null)
            {
                control = global::Module1.GetControl(ptr);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control).Clear();
        }
    }

    /// <summary>
    /// The current LogSize is read and discarded before the new value is written, so the getter
    /// still runs. The unsigned size is cast to int: 0x80000000 becomes -2147483648.
    /// </summary>
    internal static unsafe void EventViewSetLogSize(CmxwEventView* d, uint logSize)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        _ = ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control).LogSize;
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control2 = null;
        if (ptr2 != null)
        {
            control2 = global::Module1.GetControl(ptr2);
        }
        ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).LogSize = (int)logSize;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EventViewCanClear(CmxwEventView* d)
    {
        // Reports the byte at offset 304 as a bool; any nonzero value counts as true.
        return *(sbyte*)((nint)d + 304) != 0;
    }

    /// <summary>
    /// Passes the value at offset 152 and the id cut to 32 bits. Example: an id of 0x100000005
    /// arrives as 5.
    /// </summary>
    internal static unsafe void EventViewOnGoToItem(CmxwEventView* d, object sender, long id)
    {
        global::Module1.GoToItem(*(int*)((nint)d + 152), (int)id);
    }

    /// <summary>
    /// XOR flips only the ClearLog flag in ViewOnly and leaves other bits as they were. Calling
    /// twice restores the original mask. Nothing happens when the site or control is missing.
    /// </summary>
    internal static unsafe void EventViewToggleClearLog(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control != null)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control2 = null;
            if (ptr2 != null)
            {
                control2 = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ViewOnly ^= global::NationalInstruments.SignalExpress.Plugins.EventType.ClearLog;
        }
    }

    /// <summary>
    /// Flips the Errors bit of ViewOnly. Example: with Errors and Warnings set, one call leaves
    /// only Warnings.
    /// </summary>
    internal static unsafe void EventViewToggleErrors(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control != null)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control2 = null;
            if (ptr2 != null)
            {
                control2 = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ViewOnly ^= global::NationalInstruments.SignalExpress.Plugins.EventType.Errors;
        }
    }

    /// <summary>
    /// Flips the Warnings bit of ViewOnly; does nothing if there is no control.
    /// </summary>
    internal static unsafe void EventViewToggleWarnings(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control != null)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control2 = null;
            if (ptr2 != null)
            {
                control2 = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ViewOnly ^= global::NationalInstruments.SignalExpress.Plugins.EventType.Warnings;
        }
    }

    /// <summary>
    /// Flips the Notifications bit of ViewOnly; does nothing if there is no control.
    /// </summary>
    internal static unsafe void EventViewToggleNotifications(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control != null)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control2 = null;
            if (ptr2 != null)
            {
                control2 = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ViewOnly ^= global::NationalInstruments.SignalExpress.Plugins.EventType.Notifications;
        }
    }

    /// <summary>
    /// Flips the LogCleared bit of ViewOnly; does nothing if there is no control.
    /// </summary>
    internal static unsafe void EventViewToggleLogCleared(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control != null)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control2 = null;
            if (ptr2 != null)
            {
                control2 = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ViewOnly ^= global::NationalInstruments.SignalExpress.Plugins.EventType.LogCleared;
        }
    }

    /// <summary>
    /// Flips the Status bit of ViewOnly; does nothing if there is no control.
    /// </summary>
    internal static unsafe void EventViewToggleStatus(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control != null)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control2 = null;
            if (ptr2 != null)
            {
                control2 = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ViewOnly ^= global::NationalInstruments.SignalExpress.Plugins.EventType.Status;
        }
    }

    /// <summary>
    /// Asks the control to show properties for its current state. Skipped without a control.
    /// </summary>
    internal static unsafe void EventViewShowProperties(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control != null)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control2 = null;
            if (ptr2 != null)
            {
                control2 = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ViewProperties();
        }
    }

    /// <summary>
    /// Navigates to the source of the selected item through the same GoToItem path as
    /// EventViewOnGoToItem. With no control or no selection it returns without action.
    /// </summary>
    internal static unsafe void EventViewGoToSource(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control == null)
        {
            return;
        }
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control2 = null;
        if (ptr2 != null)
        {
            control2 = global::Module1.GetControl(ptr2);
        }
        global::NationalInstruments.SignalExpress.Plugins.EventItem obj2 = ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).SelectedItem;
        if ((object)obj2 != null)
        {
            // The source id is cut to 32 bits before it is passed on.
            long unknown = obj2.SourceItem.Unknown;
            global::Module1.GoToItem(*(int*)((nint)d + 152), (int)unknown);
        }
    }

    /// <summary>
    /// Reads ShowSummary, stores its negation as a byte, then writes it back. True becomes false
    /// and false becomes true.
    /// </summary>
    internal static unsafe void EventViewToggleSummary(CmxwEventView* d)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        byte b = (byte)((!((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control).ShowSummary) ? 1u : 0u);
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control2 = null;
        if (ptr2 != null)
        {
            control2 = global::Module1.GetControl(ptr2);
        }
        ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ShowSummary = b != 0;
    }

    /// <summary>
    /// Sets ShowSummary directly, but only when a control is present.
    /// </summary>
    internal static unsafe void EventViewShowSummary(CmxwEventView* d, [MarshalAs(UnmanagedType.U1)] bool show)
    {
        global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
        global::System.Windows.Forms.Control control = null;
        if (ptr != null)
        {
            control = global::Module1.GetControl(ptr);
        }
        if (control != null)
        {
            global::Microsoft.VisualC.MFC.CWinFormsControlSite* ptr2 = (global::Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((nint)d + 296));
            global::System.Windows.Forms.Control control2 = null;
            if (ptr2 != null)
            {
                control2 = global::Module1.GetControl(ptr2);
            }
            ((global::NationalInstruments.SignalExpress.Plugins.EventViewer)control2).ShowSummary = show;
        }
    }

    /// <summary>
    /// Same lazy proxy cache as GetToolboxViewProxy: one proxy per map, held in the GCHandle at
    /// offset 4. The handle must be nonzero.
    /// </summary>
    internal static unsafe global::CmxwEventView.delegate_proxy_type GetEventViewProxy(msclr.delegate_map.@internal.bbq* d, CmxwEventView* pNativeTarget)
    {
        global::System.Runtime.InteropServices.GCHandle gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)((nint)d + 4));
        if (gCHandle.Target == null)
        {
            global::CmxwEventView.delegate_proxy_type target = new global::CmxwEventView.delegate_proxy_type(pNativeTarget);
            global::System.Runtime.InteropServices.GCHandle gCHandle2 = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)((nint)d + 4));
            gCHandle2.Target = target;
        }
        return (global::CmxwEventView.delegate_proxy_type)((global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)((nint)d + 4))).Target;
    }

    /// <summary>
    /// True when the first 32-bit values of the two objects differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xzg(std.bcs* d, std.bcs* _Right)
    {
        return *(int*)d != *(int*)_Right;
    }

    /// <summary>
    /// Frees the GCHandle in the first slot and zeroes it. A zeroed slot must not be freed again,
    /// since converting zero throws.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeBbrHandle(bbr* d)
    {
        global::System.Runtime.InteropServices.GCHandle gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)d);
        gCHandle.Free();
        *(int*)d = 0;
    }

    /// <summary>
    /// Releases the buffer at the first slot if it is nonzero, then zeroes the slots at 0, 4 and 8
    /// in every case.
    /// </summary>
    internal static unsafe void xzn(std.bck* d)
    {
        if (*(int*)d != 0)
        {
            global::Module1._Orphan_all((global::std._Container_base0*)d);
            global::Module1.delete((void*)*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
    }

    /// <summary>
    /// Deletes the block; the size argument is unused here and in xzs.
    /// </summary>
    internal static unsafe void xzo(std.bcx* d, bcr** _Ptr, uint __unnamed001)
    {
        global::Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Frees the block whose address is at offset 4, not d itself; xzr does the same.
    /// </summary>
    internal static unsafe void xzp(global::std.bda* d)
    {
        global::Module1.delete((void*)*(int*)((nint)d + 4));
    }

    /// <summary>
    /// Returns the address 16 bytes into a bcz node, typed as bcg.
    /// </summary>
    internal static unsafe global::std.bcg* xzq(global::std.bcz._Node* _Pnode)
    {
        return (global::std.bcg*)((nint)_Pnode + 16);
    }

    internal static unsafe void xzr(std.bdc* d)
    {
        global::Module1.delete((void*)*(int*)((nint)d + 4));
    }

    internal static unsafe void xzs(std.bcv* d, bdg* _Ptr, uint __unnamed001)
    {
        global::Module1.delete((void*)_Ptr);
    }

    internal static unsafe std.bcz._Node** xzx(std.bcz._Node* _Pnode)
    {
        return (std.bcz._Node**)_Pnode;
    }

    /// <summary>
    /// Frees a single node; the count is ignored, and yac does the same for bdd nodes.
    /// </summary>
    internal static unsafe void xzy(std.bdh* d, std.bcz._Node* _Ptr, uint __unnamed001)
    {
        global::Module1.delete(_Ptr);
    }

    internal static unsafe void yac(std.bdi* d, std.bdd._Node* _Ptr, uint __unnamed001)
    {
        global::Module1.delete(_Ptr);
    }

    /// <summary>
    /// Reads the address at offset 4 of the container and returns the slot 4 bytes past it.
    /// </summary>
    internal static unsafe std.bcz._Node** yae(std.bcm* d)
    {
        return (std.bcz._Node**)(*(int*)((nint)d + 4) + 4);
    }

    /// <summary>
    /// For bcz nodes the flag bytes are at offsets 72 and 73.
    /// </summary>
    internal static unsafe sbyte* yaf(std.bcz._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 72;
    }

    internal static unsafe sbyte* yag(std.bcz._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 73;
    }

    internal static unsafe std.bcz._Node** yah(std.bcz._Node* _Pnode)
    {
        return (std.bcz._Node**)_Pnode + 1;
    }

    internal static unsafe std.bcz._Node** yai(std.bcz._Node* _Pnode)
    {
        return (std.bcz._Node**)_Pnode + 2;
    }

    /// <summary>
    /// bdd nodes use the 80 and 81 byte offsets and the same three pointer slots as the bbd
    /// helpers.
    /// </summary>
    internal static unsafe std.bdd._Node** yal(std.bco* d)
    {
        return (std.bdd._Node**)(*(int*)((nint)d + 4) + 4);
    }

    internal static unsafe sbyte* yam(std.bdd._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 80;
    }

    internal static unsafe sbyte* yan(std.bdd._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 81;
    }

    internal static unsafe std.bdd._Node** yao(std.bdd._Node* _Pnode)
    {
        return (std.bdd._Node**)_Pnode;
    }

    internal static unsafe std.bdd._Node** yap(std.bdd._Node* _Pnode)
    {
        return (std.bdd._Node**)_Pnode + 1;
    }

    internal static unsafe std.bdd._Node** yaq(std.bdd._Node* _Pnode)
    {
        return (std.bdd._Node**)_Pnode + 2;
    }

    /// <summary>
    /// Frees a bdd subtree: recursion on the right, iteration on the left. It stops at any node
    /// whose byte 81 is nonzero.
    /// </summary>
    internal static unsafe void yav(std.bco* d, std.bdd._Node* _Rootnode)
    {
        std.bdd._Node* ptr;
        if (*((sbyte*)_Rootnode + 81) != 0)
        {
            return;
        }
        do
        {
            yav(d, _Rootnode->_Right);
            ptr = _Rootnode->_Left;
            global::Module1.delete(_Rootnode);
            _Rootnode = ptr;
        }
        while (*((sbyte*)ptr + 81) == 0);
    }

    /// <summary>
    /// Overlapping copy of the bcr pointer range to _Ptr; returns _Ptr advanced by the byte count,
    /// or _Ptr itself for an empty range.
    /// </summary>
    internal static unsafe bcr** ybf(std.bck* d, bcr** _First, bcr** _Last, bcr** _Ptr)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (bcr**)((nint)global::Module1.memmove(_Ptr, _First, num) + (int)num);
    }

    internal static unsafe std.bcg* ybi(std.bcg* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards to construct with the allocator, destination and source unchanged.
    /// </summary>
    internal static unsafe void ybv(std.bcy* _Alval, std.bcg* _Pdest, std.bcg* _Src)
    {
        global::Module1.construct(_Alval, _Pdest, _Src);
    }

    /// <summary>
    /// Resets nkl to the all-zero GUID; the following three routines register exit callbacks.
    /// </summary>
    internal static void yca()
    {
        global::Module1.nkl = global::Module1.GUID_NULL;
    }

    internal static unsafe void ycb()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.ycc));
    }

    internal static unsafe void ycd()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.yce));
    }

    internal static unsafe void ycf()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.ycg));
    }

    /// <summary>
    /// Runs the base event viewer's initialization and reports 0 unconditionally.
    /// </summary>
    internal static unsafe int EventViewerInitialize(CmxwEventViewer* d)
    {
        global::Module1.BaseEventViewerInitialize((CmxwBaseEventViewer*)d);
        return 0;
    }

    /// <summary>
    /// Resets nmx to the all-zero GUID; the next three routines register ycr, yct and ycv for exit.
    /// </summary>
    internal static void ycp()
    {
        global::Module1.nmx = global::Module1.GUID_NULL;
    }

    internal static unsafe void ycq()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.ycr));
    }

    internal static unsafe void ycs()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.yct));
    }

    internal static unsafe void ycu()
    {
        global::Module1._atexit_m((delegate*<void>)(&global::Module1.ycv));
    }

    /// <summary>
    /// Forwards directly to ydg with the same pointer.
    /// </summary>
    internal static unsafe void ydd(std.bdq* d)
    {
        global::Module1.ydg(d);
    }
}
