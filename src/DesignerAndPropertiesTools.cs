/*
 * Gives typed access to raw native memory at fixed byte offsets and passes native tool and view
 * callbacks on to managed designer controls. The tree helpers read node links and flag bytes at
 * set offsets, and the EraseXSubtree methods follow those same links to free nodes. The vector,
 * buffer and stream helpers free storage and then zero the fields that pointed to it. The tool
 * methods hand settings, streams and view creation to shared CmxwTool routines, while the view
 * methods take the hosted Windows Forms control from a CWinFormsControlSite pointer stored in the
 * view. GCHandles held in native fields tie native objects to managed byte arrays and to delegate
 * proxies that are created on first use.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security;
using std;
using msclr;
using Microsoft;
using Microsoft.VisualC;
using Microsoft.VisualC.MFC;
using NationalInstruments;
using NationalInstruments.NetworkVariable;
using NationalInstruments.SignalExpress.Plugins.Designer;

#pragma warning disable 109

internal unsafe partial class Module1
{
    /// <summary>
    /// The value starts 16 bytes into the node, past the left, parent and right links at offsets 0,
    /// 4 and 8. The two flag bytes at 88 and 89 come after it, so the value spans 88 - 16 = 72
    /// bytes. Pointer fields here are 4 bytes apart, so these layouts hold only where pointers are
    /// 4 bytes wide.
    /// </summary>
    internal static atu* ValueOfAueNode(aue._Node* _Pnode)
    {
        return (atu*)((byte*)_Pnode + 16);
    }
    internal static void FreeAuhBuffer(auh* d)
    {
        // Frees the block whose pointer is stored at d+4. The field keeps its old value
        // afterwards, so the caller must not free it or read through it again.
        delete(*(void**)((byte*)d + 4));
    }
    /// <summary>
    /// When the first word holds a block, _Orphan_all runs while that block is still live, and then
    /// the block is deleted. The three words at 0, 4 and 8 are zeroed either way, so the vector is
    /// empty on return even if it held nothing to begin with.
    /// </summary>
    internal static void TidyAtoVector(ato* d)
    {
        if (*(void**)d != null)
        {
            _Orphan_all((_Container_base0*)d);
            delete(*(void**)d);
        }
        *(int*)d              = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    /// <summary>
    /// Releases the pointer array with delete; the count argument does not change what is freed.
    /// </summary>
    internal static void DeallocateAuaPointers(auj* d, aua** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void FreeAumBuffer(aum* d)
    {
        delete(*(void**)((byte*)d + 4));
    }
    internal static atf* ValueOfAulNode(aul._Node* _Pnode)
    {
        return (atf*)((byte*)_Pnode + 16);
    }
    internal static void FreeAuoBuffer(auo* d)
    {
        delete(*(void**)((byte*)d + 4));
    }
    internal static void ReleaseAtyBuffer(aty* d)
    {
        // Bit 0 of the word at +64 decides whether the block at eback is deleted. This delete must
        // come before setg, which nulls the get area and would lose the only pointer to the block.
        if ((*(uint*)((byte*)d + 64) & 1u) != 0u)
        {
            if (pptr((basic_streambuf*)d) != null)
            {
                epptr((basic_streambuf*)d);
            }
            else
            {
                egptr((basic_streambuf*)d);
            }
            eback((basic_streambuf*)d);
            delete(eback((basic_streambuf*)d));
        }
        // Both the get and put areas are emptied whether or not a block was freed. Then +60 is
        // zeroed and &= -2 clears only bit 0, so flags 5 become 4.
        setg((basic_streambuf*)d, null, 0, 0);
        setp((basic_streambuf*)d, null, 0);
        *(int*)((byte*)d + 60) = 0;
        *(int*)((byte*)d + 64) &= -2;
    }
    /// <summary>
    /// The left link is the node's first word, so the node pointer itself is the address of that
    /// link.
    /// </summary>
    internal static aue._Node** LeftOfAueNode(aue._Node* _Pnode)
    {
        return (aue._Node**)_Pnode;
    }
    internal static void DeallocateAueNode(auu* d, aue._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void DeallocateAuiNode(auv* d, aui._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static aul._Node** LeftOfAulNode(aul._Node* _Pnode)
    {
        return (aul._Node**)_Pnode;
    }
    internal static void DeallocateAulNode(auw* d, aul._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void DeallocateAupNode(aux* d, aup._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Reads the head-node pointer stored at d+4 and returns the address of that node's word at
    /// offset 4, which is the same slot ParentOfAueNode exposes. The root is therefore kept in the
    /// head's parent link, and a write through the result replaces the root.
    /// </summary>
    internal static aue._Node** RootOfAtj(atj* d)
    {
        return (aue._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    /// <summary>
    /// The color and nil bytes sit directly after the value. If the value's size changes, both
    /// offsets must move together.
    /// </summary>
    internal static sbyte* ColorOfAueNode(aue._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 88);
    }
    /// <summary>
    /// A nonzero byte here is what ends the EraseXSubtree loops, so the node carrying it is never
    /// deleted by them.
    /// </summary>
    internal static sbyte* IsNilOfAueNode(aue._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 89);
    }
    internal static aue._Node** ParentOfAueNode(aue._Node* _Pnode)
    {
        return (aue._Node**)((byte*)_Pnode + 4);
    }
    internal static aue._Node** RightOfAueNode(aue._Node* _Pnode)
    {
        return (aue._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Works like RootOfAtj but for aui nodes, whose flag bytes sit at 112 and 113.
    /// </summary>
    internal static aui._Node** RootOfAtl(atl* d)
    {
        return (aui._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    internal static sbyte* ColorOfAuiNode(aui._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 112);
    }
    internal static sbyte* IsNilOfAuiNode(aui._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 113);
    }
    internal static aui._Node** LeftOfAuiNode(aui._Node* _Pnode)
    {
        return (aui._Node**)_Pnode;
    }
    internal static aui._Node** ParentOfAuiNode(aui._Node* _Pnode)
    {
        return (aui._Node**)((byte*)_Pnode + 4);
    }
    internal static aui._Node** RightOfAuiNode(aui._Node* _Pnode)
    {
        return (aui._Node**)((byte*)_Pnode + 8);
    }
    internal static aul._Node** RootOfAtq(atq* d)
    {
        return (aul._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    internal static sbyte* ColorOfAulNode(aul._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 88);
    }
    internal static sbyte* IsNilOfAulNode(aul._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 89);
    }
    internal static aul._Node** ParentOfAulNode(aul._Node* _Pnode)
    {
        return (aul._Node**)((byte*)_Pnode + 4);
    }
    internal static aul._Node** RightOfAulNode(aul._Node* _Pnode)
    {
        return (aul._Node**)((byte*)_Pnode + 8);
    }
    internal static aup._Node** RootOfAts(ats* d)
    {
        return (aup._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    internal static sbyte* ColorOfAupNode(aup._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 112);
    }
    internal static sbyte* IsNilOfAupNode(aup._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 113);
    }
    internal static aup._Node** LeftOfAupNode(aup._Node* _Pnode)
    {
        return (aup._Node**)_Pnode;
    }
    internal static aup._Node** ParentOfAupNode(aup._Node* _Pnode)
    {
        return (aup._Node**)((byte*)_Pnode + 4);
    }
    internal static aup._Node** RightOfAupNode(aup._Node* _Pnode)
    {
        return (aup._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Frees every node under _Rootnode except nodes whose byte at +113 is nonzero. It recurses on
    /// each right child and loops down the left chain. Example: root R has left child L, and R's
    /// right link and both of L's links point to a flagged node. The call on R's right returns at
    /// once, L is saved, and R is deleted. L is unflagged, so its right side is erased, its flagged
    /// left link is saved, and L is deleted. The loop then stops. Recursion depth follows right
    /// links only.
    /// </summary>
    internal static void EraseAtlSubtree(atl* d, aui._Node* _Rootnode)
    {
        aui._Node* aui__Node = _Rootnode;

        if (*(sbyte*)((byte*)_Rootnode + 113) == 0)
        {
            do
            {
                // The right subtree must be freed first, while this node's link to it can still be
                // read.
                EraseAtlSubtree(d, *(aui._Node**)((byte*)_Rootnode + 8));
                // The left link is copied before the delete, because the node's memory cannot be
                // read after it is freed.
                aui__Node = *(aui._Node**)_Rootnode;
                delete(_Rootnode);
                _Rootnode = aui__Node;
            }
            while (*(sbyte*)((byte*)aui__Node + 113) == 0);
        }
    }
    /// <summary>
    /// Same walk as EraseAtlSubtree, using aup nodes with the flag at +113, which matches
    /// IsNilOfAupNode.
    /// </summary>
    internal static void EraseAtsSubtree(ats* d, aup._Node* _Rootnode)
    {
        aup._Node* aup__Node = _Rootnode;

        if (*(sbyte*)((byte*)_Rootnode + 113) == 0)
        {
            do
            {
                EraseAtsSubtree(d, *(aup._Node**)((byte*)_Rootnode + 8));
                aup__Node = *(aup._Node**)_Rootnode;
                delete(_Rootnode);
                _Rootnode = aup__Node;
            }
            while (*(sbyte*)((byte*)aup__Node + 113) == 0);
        }
    }
    /// <summary>
    /// The byte count is the pointer difference shifted right then left by 2, which is the element
    /// count times 4. Example: _First at 0x1000 and _Last at 0x100C give 12 &gt;&gt; 2 = 3
    /// elements, or 12 bytes. memmove allows _Ptr to overlap the source. The result is _Ptr + 12,
    /// one past the last pointer written.
    /// </summary>
    internal static atw** CopyAtwRange(ath* d, atw** _First, atw** _Last, atw** _Ptr)
    {
        uint num = (uint)((int)((long)_Last - (long)_First >> 2) << 2);

        return (atw**)((byte*)memmove(_Ptr, _First, num) + num);
    }
    internal static aua** CopyAuaRange(ato* d, aua** _First, aua** _Last, aua** _Ptr)
    {
        uint num = (uint)((int)((long)_Last - (long)_First >> 2) << 2);

        return (aua**)((byte*)memmove(_Ptr, _First, num) + num);
    }
    internal static atu* IdentityAtu(atu* _Val)
    {
        return _Val;
    }
    internal static atf* IdentityAtf(atf* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Treats avc as a CmxFloatingPopupMenu and forwards the interface request unchanged, returning
    /// that call's result.
    /// </summary>
    internal static int QueryInterface(avc* d, _GUID* iid, void** ppvObject)
    {
        return QueryInterface((CmxFloatingPopupMenu*)d, iid, ppvObject);
    }
    /// <summary>
    /// Returns 0 for any count and writes nothing through strings or returned.
    /// </summary>
    internal static int GetStrings(avc* source, uint count, char** strings, uint* returned)
    {
        return 0;
    }
    internal static int GetStrings(avd* source, uint count, char** strings, uint* returned)
    {
        return 0;
    }
    /// <summary>
    /// Forwards to the allocator's construct, which builds a copy of *_Src in the storage at
    /// _Pdest.
    /// </summary>
    internal static void ConstructAtfCopy(auk* _Alval, atf* _Pdest, atf* _Src)
    {
        construct(_Alval, _Pdest, _Src);
    }
    /// <summary>
    /// Sets the stored GUID to GUID_NULL.
    /// </summary>
    internal static void ResetLxiGuid()
    {
        lxi = GUID_NULL;
    }
    /// <summary>
    /// Returns the same fixed code for every reason value.
    /// </summary>
    internal static int MainViewerNotify(CewbMainViewer* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 reason)
    {
        return 262675;
    }
    internal static void ResetLzgGuid()
    {
        lzg = GUID_NULL;
    }
    /// <summary>
    /// Registers wvv to run at exit through _atexit_m. The numbered variants differ only in which
    /// function they register.
    /// </summary>
    internal static void RegisterExitCleanup1()
    {
        _atexit_m(&wvv);
    }
    internal static void RegisterExitCleanup2()
    {
        _atexit_m(&wvx);
    }
    /// <summary>
    /// Copies whatever lzg holds at the time of the call. If ResetLzgGuid has already run, mao
    /// becomes GUID_NULL, so the result depends on call order.
    /// </summary>
    internal static void InitMaoGuid()
    {
        mao = lzg;
    }
    internal static void ResetMbdGuid()
    {
        mbd = GUID_NULL;
    }
    internal static void RegisterExitCleanup3()
    {
        _atexit_m(&wwf);
    }
    internal static void RegisterExitCleanup4()
    {
        _atexit_m(&wwh);
    }
    /// <summary>
    /// Same emptying steps as TidyAtoVector, applied to avu.
    /// </summary>
    internal static void TidyAvuVector(avu* d)
    {
        if (*(void**)d != null)
        {
            _Orphan_all((_Container_base0*)d);
            delete(*(void**)d);
        }
        *(int*)d              = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static void DeallocateAwcPointers(awd* d, awc** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void FreeAwgBuffer(awg* d)
    {
        delete(*(void**)((byte*)d + 4));
    }
    /// <summary>
    /// The flag bytes of awf nodes sit at 72 and 73, so the value starting at +16 spans 56 bytes.
    /// </summary>
    internal static awa* ValueOfAwfNode(awf._Node* _Pnode)
    {
        return (awa*)((byte*)_Pnode + 16);
    }
    internal static void FreeAwiBuffer(awi* d)
    {
        delete(*(void**)((byte*)d + 4));
    }
    internal static awf._Node** LeftOfAwfNode(awf._Node* _Pnode)
    {
        return (awf._Node**)_Pnode;
    }
    internal static void DeallocateAwfNode(awm* d, awf._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void DeallocateAwjNode(awn* d, awj._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// The root is the slot at offset 4 of the head node stored at d+4, as in RootOfAtj.
    /// </summary>
    internal static awf._Node** RootOfAvw(avw* d)
    {
        return (awf._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    internal static sbyte* ColorOfAwfNode(awf._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static sbyte* IsNilOfAwfNode(awf._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static awf._Node** ParentOfAwfNode(awf._Node* _Pnode)
    {
        return (awf._Node**)((byte*)_Pnode + 4);
    }
    internal static awf._Node** RightOfAwfNode(awf._Node* _Pnode)
    {
        return (awf._Node**)((byte*)_Pnode + 8);
    }
    internal static awj._Node** RootOfAvy(avy* d)
    {
        return (awj._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    /// <summary>
    /// awj nodes carry their flag bytes at 80 and 81. EraseAvySubtree checks offset 81, so the two
    /// must change together.
    /// </summary>
    internal static sbyte* ColorOfAwjNode(awj._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static sbyte* IsNilOfAwjNode(awj._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static awj._Node** LeftOfAwjNode(awj._Node* _Pnode)
    {
        return (awj._Node**)_Pnode;
    }
    internal static awj._Node** ParentOfAwjNode(awj._Node* _Pnode)
    {
        return (awj._Node**)((byte*)_Pnode + 4);
    }
    internal static awj._Node** RightOfAwjNode(awj._Node* _Pnode)
    {
        return (awj._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Same right-recursive, left-looping erase as EraseAtlSubtree, stopping at awj nodes whose
    /// byte at +81 is nonzero.
    /// </summary>
    internal static void EraseAvySubtree(avy* d, awj._Node* _Rootnode)
    {
        awj._Node* awj__Node = _Rootnode;

        if (*(sbyte*)((byte*)_Rootnode + 81) == 0)
        {
            do
            {
                EraseAvySubtree(d, *(awj._Node**)((byte*)_Rootnode + 8));
                awj__Node = *(awj._Node**)_Rootnode;
                delete(_Rootnode);
                _Rootnode = awj__Node;
            }
            while (*(sbyte*)((byte*)awj__Node + 81) == 0);
        }
    }
    /// <summary>
    /// Same byte count and return as CopyAtwRange, applied to awc pointer slots.
    /// </summary>
    internal static awc** CopyAwcRange(avu* d, awc** _First, awc** _Last, awc** _Ptr)
    {
        uint num = (uint)((int)((long)_Last - (long)_First >> 2) << 2);

        return (awc**)((byte*)memmove(_Ptr, _First, num) + num);
    }
    internal static awa* IdentityAwa(awa* _Val)
    {
        return _Val;
    }
    internal static void ResetMdtGuid()
    {
        mdt = GUID_NULL;
    }
    internal static void RegisterExitCleanup5()
    {
        _atexit_m(&wyh);
    }
    /// <summary>
    /// Delegates to the shared CmxwTool save and reports 0 whatever that call did.
    /// </summary>
    internal static int DesignerToolSaveSettings(CmxwDesignerTool* d, IniStream* storage)
    {
        SaveSettings((CmxwTool*)d, storage);
        return 0;
    }
    internal static int DesignerToolLoadSettings(CmxwDesignerTool* d, IniStream* storage)
    {
        LoadSettings((CmxwTool*)d, storage);
        return 0;
    }
    /// <summary>
    /// Builds the views object from outer and toolViews, then binds it to the tool. The tool
    /// address used is 4 bytes before d. That address goes both to InitToolViews and into the views
    /// object's word at +128.
    /// </summary>
    internal static int DesignerToolCreateViews(CmxwDesignerTool* d, ImxwToolViewsContainer* container,
                          IUnknown* outer, IUnknown** toolViews)
    {
        awr*               awrPtr2 = CreateAwrViews(outer, toolViews);
        // Steps back 4 bytes from d to get the address that is recorded as the owning tool.
        CmxwDesignerTool* cmxwDesignerToolPtr = ((CmxwDesignerTool*)((byte*)d - 4));

        InitToolViews((CmxwToolViews*)awrPtr2, (CmxwTool*)cmxwDesignerToolPtr, container);
        *(int*)((byte*)awrPtr2 + 128) = (int)cmxwDesignerToolPtr;

        return 0;
    }
    /// <summary>
    /// Converts the handle stored at d+56 into a GCHandle and returns its target. A zero handle
    /// makes the conversion throw InvalidOperationException. A target that is not a byte[] makes
    /// the cast throw InvalidCastException, and a null target returns null.
    /// </summary>
    internal static byte[] DesignerToolGetBytes(CmxwDesignerTool* d)
    {
        IntPtr target = new IntPtr(*(void**)((byte*)d + 56));
        GCHandle gCHandle = (GCHandle)target;

        return (byte[])gCHandle.Target;
    }
    /// <summary>
    /// Reinterprets the signed word at +60 as unsigned, so -1 comes back as 4294967295.
    /// </summary>
    internal static uint DesignerToolGetValue(CmxwDesignerTool* d)
    {
        return (uint)(*(int*)((byte*)d + 60));
    }
    /// <summary>
    /// Reports 1 unconditionally.
    /// </summary>
    internal static int DesignerToolCanCreateViews(CmxwDesignerTool* d)
    {
        return 1;
    }
    /// <summary>
    /// Clears the two words at +132 and +104 of the views object.
    /// </summary>
    internal static void ResetAwrViews(awr* d)
    {
        *(int*)((byte*)d + 132) = 0;
        *(int*)((byte*)d + 104) = 0;
    }
    internal static void ResetMilGuid()
    {
        mil = GUID_NULL;
    }
    internal static void RegisterExitCleanup6()
    {
        _atexit_m(&xbh);
    }
    internal static void RegisterExitCleanup7()
    {
        _atexit_m(&xbj);
    }
    /// <summary>
    /// Stores the result of xbq in mhv.
    /// </summary>
    internal static void InitMhv()
    {
        mhv = xbq();
    }
    /// <summary>
    /// Returns the static message map for this view, which MFC uses to dispatch window messages to
    /// its handlers.
    /// </summary>
    internal static AFX_MSGMAP* DesignerViewGetMessageMap(CmxwDesignerToolView* d)
    {
        return DesignerViewGetThisMessageMap();
    }
    /// <summary>
    /// Runs the CWnd destructor on d; none of axj's own fields are touched here.
    /// </summary>
    internal static void DestroyAxjWindow(axj* d)
    {
        CWndDestructor((CWnd*)d);
    }
    /// <summary>
    /// Returning nonzero tells MFC that the background is already erased, so no default fill runs.
    /// </summary>
    internal static int DesignerViewEraseBackground(CmxwDesignerToolView* d, CDC* _dc)
    {
        return 1;
    }
    /// <summary>
    /// Ignores the size type and new dimensions and refits the hosted control to the view.
    /// </summary>
    internal static void DesignerViewOnSize(CmxwDesignerToolView* d, uint nType, int cx, int cy)
    {
        DesignerViewFitControl(d);
    }
    /// <summary>
    /// Needs the site at +288 to be set and to host a DesignerView. The control first gets keyboard
    /// focus and is then told to select, and the site is read again before the second step.
    /// </summary>
    internal static void DesignerViewOnSetFocus(CmxwDesignerToolView* d, CWnd* e)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr3 = *(CWinFormsControlSite**)((byte*)d + 288);
        Control     item = null;

        if (cWinFormsControlSitePtr3 != null)
        {
            item = GetControl(cWinFormsControlSitePtr3);
        }

        item.Focus();

        CWinFormsControlSite* cWinFormsControlSitePtr4 = *(CWinFormsControlSite**)((byte*)d + 288);
        Control     item2 = null;

        if (cWinFormsControlSitePtr4 != null)
        {
            item2 = GetControl(cWinFormsControlSitePtr4);
        }

        ((DesignerView)item2).DoSelect();
    }
    /// <summary>
    /// This handler reads its site from +172. A null site or a control that is not a DesignerView
    /// stops the cast or the ValidateState call, and otherwise it returns 0.
    /// </summary>
    internal static int DesignerViewValidate(CmxwDesignerToolView* d)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr2 = *(CWinFormsControlSite**)((byte*)d + 172);
        Control     item = null;

        if (cWinFormsControlSitePtr2 != null)
        {
            item = GetControl(cWinFormsControlSitePtr2);
        }

        ((DesignerView)item).ValidateState();

        return 0;
    }
    internal static void DesignerViewNotify(CmxwDesignerToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 reason)
    {
    }
    /// <summary>
    /// Passes the standard Cut command to the hosted DesignerView through GlobalInvoke. Copy,
    /// Paste, SelectAll and Delete below do the same with their own StandardCommands entry.
    /// </summary>
    internal static void DesignerViewCut(CmxwDesignerToolView* d)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr2 = *(CWinFormsControlSite**)((byte*)d + 288);
        Control     item = null;

        if (cWinFormsControlSitePtr2 != null)
        {
            item = GetControl(cWinFormsControlSitePtr2);
        }

        ((DesignerView)item).GlobalInvoke(StandardCommands.Cut);
    }
    internal static void DesignerViewCopy(CmxwDesignerToolView* d)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr2 = *(CWinFormsControlSite**)((byte*)d + 288);
        Control     item = null;

        if (cWinFormsControlSitePtr2 != null)
        {
            item = GetControl(cWinFormsControlSitePtr2);
        }

        ((DesignerView)item).GlobalInvoke(StandardCommands.Copy);
    }
    internal static void DesignerViewPaste(CmxwDesignerToolView* d)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr2 = *(CWinFormsControlSite**)((byte*)d + 288);
        Control     item = null;

        if (cWinFormsControlSitePtr2 != null)
        {
            item = GetControl(cWinFormsControlSitePtr2);
        }

        ((DesignerView)item).GlobalInvoke(StandardCommands.Paste);
    }
    internal static void DesignerViewSelectAll(CmxwDesignerToolView* d)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr2 = *(CWinFormsControlSite**)((byte*)d + 288);
        Control     item = null;

        if (cWinFormsControlSitePtr2 != null)
        {
            item = GetControl(cWinFormsControlSitePtr2);
        }

        ((DesignerView)item).GlobalInvoke(StandardCommands.SelectAll);
    }
    internal static void DesignerViewDelete(CmxwDesignerToolView* d)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr2 = *(CWinFormsControlSite**)((byte*)d + 288);
        Control     item = null;

        if (cWinFormsControlSitePtr2 != null)
        {
            item = GetControl(cWinFormsControlSitePtr2);
        }

        ((DesignerView)item).GlobalInvoke(StandardCommands.Delete);
    }
    internal static void DesignerViewHandlerA(CmxwDesignerToolView* d, object sender, EventArgs empty)
    {
    }
    internal static void DesignerViewHandlerB(CmxwDesignerToolView* d, object sender, EventArgs empty)
    {
    }
    /// <summary>
    /// Returns null when the site at +288 is unset, because a cast of null to DesignerView
    /// succeeds. A hosted control of any other type throws InvalidCastException.
    /// </summary>
    internal static DesignerView GetDesignerViewOfToolView(CmxwDesignerToolView* d)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr2 = *(CWinFormsControlSite**)((byte*)d + 288);
        Control     item = null;

        if (cWinFormsControlSitePtr2 != null)
        {
            item = GetControl(cWinFormsControlSitePtr2);
        }

        return (DesignerView)item;
    }
    /// <summary>
    /// Creates the delegate proxy on the first call and stores it in the GCHandle at d+4. Later
    /// calls find a non-null target and return that same proxy. The handle must already be
    /// allocated, or the conversion throws.
    /// </summary>
    internal static CmxwDesignerToolView.delegate_proxy_type GetDesignerViewProxy(
        msclr.delegate_map.@internal.awp* d, CmxwDesignerToolView* pNativeTarget)
    {
        IntPtr      ptr = new IntPtr(*(void**)((byte*)d + 4));
        GCHandle    gCHandle = (GCHandle)ptr;
        GCHandle    gCHandle2;

        if (gCHandle.Target == null)
        {
            CmxwDesignerToolView.delegate_proxy_type delegate_proxy_type =
                new CmxwDesignerToolView.delegate_proxy_type(pNativeTarget);
            IntPtr              ptr2 = new IntPtr(*(void**)((byte*)d + 4));
            gCHandle2 = (GCHandle)ptr2;
            gCHandle2.Target = delegate_proxy_type;
        }

        IntPtr      ptr3 = new IntPtr(*(void**)((byte*)d + 4));
        GCHandle    gCHandle3 = (GCHandle)ptr3;

        return (CmxwDesignerToolView.delegate_proxy_type)gCHandle3.Target;
    }
    /// <summary>
    /// Compares only the first 4-byte word of each operand. Words 5 and 7 give true, and equal
    /// words give false. The result is marshaled to native code as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AxtNotEqual(axt* d, axt* _Right)
    {
        return (((*(int*)d != *(int*)_Right) ? true : false) ? 1 : 0) != 0;
    }
    /// <summary>
    /// Frees the GCHandle held in the first word and then zeroes that word. A second call would
    /// then convert zero and throw InvalidOperationException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeAwqHandle(awq* d)
    {
        IntPtr      ptr = new IntPtr(*(void**)d);
        GCHandle    gCHandle = (GCHandle)ptr;

        gCHandle.Free();
        *(int*)d = 0;
    }
    /// <summary>
    /// Same emptying steps as TidyAtoVector, applied to axl.
    /// </summary>
    internal static void TidyAxlVector(axl* d)
    {
        if (*(void**)d != null)
        {
            _Orphan_all((_Container_base0*)d);
            delete(*(void**)d);
        }
        *(int*)d              = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static void DeallocateAxsPointers(axw* d, axs** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void FreeAxzBuffer(axz* d)
    {
        delete(*(void**)((byte*)d + 4));
    }
    /// <summary>
    /// The flag bytes of axy nodes sit at 72 and 73, so the value starting at +16 spans 56 bytes.
    /// </summary>
    internal static axi* ValueOfAxyNode(axy._Node* _Pnode)
    {
        return (axi*)((byte*)_Pnode + 16);
    }
    internal static void FreeAybBuffer(ayb* d)
    {
        delete(*(void**)((byte*)d + 4));
    }
    internal static axy._Node** LeftOfAxyNode(axy._Node* _Pnode)
    {
        return (axy._Node**)_Pnode;
    }
    internal static void DeallocateAxyNode(ayf* d, axy._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void DeallocateAycNode(ayg* d, ayc._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static axy._Node** RootOfAxn(axn* d)
    {
        return (axy._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    internal static sbyte* ColorOfAxyNode(axy._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static sbyte* IsNilOfAxyNode(axy._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static axy._Node** ParentOfAxyNode(axy._Node* _Pnode)
    {
        return (axy._Node**)((byte*)_Pnode + 4);
    }
    internal static axy._Node** RightOfAxyNode(axy._Node* _Pnode)
    {
        return (axy._Node**)((byte*)_Pnode + 8);
    }
    internal static ayc._Node** RootOfAxp(axp* d)
    {
        return (ayc._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    internal static sbyte* ColorOfAycNode(ayc._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static sbyte* IsNilOfAycNode(ayc._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static ayc._Node** LeftOfAycNode(ayc._Node* _Pnode)
    {
        return (ayc._Node**)_Pnode;
    }
    internal static ayc._Node** ParentOfAycNode(ayc._Node* _Pnode)
    {
        return (ayc._Node**)((byte*)_Pnode + 4);
    }
    internal static ayc._Node** RightOfAycNode(ayc._Node* _Pnode)
    {
        return (ayc._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Same erase walk as EraseAtlSubtree, stopping at ayc nodes whose byte at +81 is nonzero.
    /// </summary>
    internal static void EraseAxpSubtree(axp* d, ayc._Node* _Rootnode)
    {
        ayc._Node* ayc__Node = _Rootnode;

        if (*(sbyte*)((byte*)_Rootnode + 81) == 0)
        {
            do
            {
                EraseAxpSubtree(d, *(ayc._Node**)((byte*)_Rootnode + 8));
                ayc__Node = *(ayc._Node**)_Rootnode;
                delete(_Rootnode);
                _Rootnode = ayc__Node;
            }
            while (*(sbyte*)((byte*)ayc__Node + 81) == 0);
        }
    }
    /// <summary>
    /// Reads the control site from offset 108 of the axj object and returns null when that site is
    /// unset.
    /// </summary>
    internal static DesignerView GetDesignerViewOfAxj(axj* d)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr2 = *(CWinFormsControlSite**)((byte*)d + 108);
        Control     item = null;

        if (cWinFormsControlSitePtr2 != null)
        {
            item = GetControl(cWinFormsControlSitePtr2);
        }

        return (DesignerView)item;
    }
    internal static axs** CopyAxsRange(axl* d, axs** _First, axs** _Last, axs** _Ptr)
    {
        uint num = (uint)((int)((long)_Last - (long)_First >> 2) << 2);

        return (axs**)((byte*)memmove(_Ptr, _First, num) + num);
    }
    internal static axi* IdentityAxi(axi* _Val)
    {
        return _Val;
    }
    internal static int GetStrings(ayp* source, uint count, char** strings, uint* returned)
    {
        return 0;
    }
    internal static void ConstructAxiCopy(axx* _Alval, axi* _Pdest, axi* _Src)
    {
        construct(_Alval, _Pdest, _Src);
    }
    internal static void ResetMniGuid()
    {
        mni = GUID_NULL;
    }
    internal static void RegisterExitCleanup8()
    {
        _atexit_m(&xha);
    }
    /// <summary>
    /// Runs the shared CmxwTool initialization and reports 0 whatever it did.
    /// </summary>
    internal static int PropertiesToolInitialize(CmxwPropertiesTool* d)
    {
        Initialize((CmxwTool*)d);
        return 0;
    }
    internal static int PropertiesToolSaveSettings(CmxwPropertiesTool* d, IniStream* storage)
    {
        SaveSettings((CmxwTool*)d, storage);
        return 0;
    }
    internal static int PropertiesToolLoadSettings(CmxwPropertiesTool* d, IniStream* storage)
    {
        LoadSettings((CmxwTool*)d, storage);
        return 0;
    }
    /// <summary>
    /// Mirrors DesignerToolCreateViews. The tool address 4 bytes before d is passed to
    /// InitToolViews and stored at +128 of the new views object.
    /// </summary>
    internal static int PropertiesToolCreateViews(CmxwPropertiesTool* d, ImxwToolViewsContainer* container,
                          IUnknown* outer, IUnknown** toolViews)
    {
        ayq*               ayqPtr2 = CreateAyqViews(outer, toolViews);
        CmxwPropertiesTool* cmxwPropertiesToolPtr = ((CmxwPropertiesTool*)((byte*)d - 4));

        InitToolViews((CmxwToolViews*)ayqPtr2, (CmxwTool*)cmxwPropertiesToolPtr, container);
        *(int*)((byte*)ayqPtr2 + 128) = (int)cmxwPropertiesToolPtr;

        return 0;
    }
    /// <summary>
    /// Hands the input stream to the shared CmxwTool reader; the write method below does the same
    /// for output.
    /// </summary>
    internal static void PropertiesToolReadStream(CmxwPropertiesTool* d, CmxwInStream* ar)
    {
        ReadStream((CmxwTool*)d, ar);
    }
    internal static void PropertiesToolWriteStream(CmxwPropertiesTool* d, CmxwOutStream* ar)
    {
        WriteStream((CmxwTool*)d, ar);
    }
    internal static int PropertiesToolCanCreateViews(CmxwPropertiesTool* d)
    {
        return 1;
    }
    /// <summary>
    /// Creates the proxy on first use and keeps it in the GCHandle at d+4, the same pattern as
    /// GetDesignerViewProxy.
    /// </summary>
    internal static CmxwPropertiesTool.delegate_proxy_type GetPropertiesToolProxy(
        msclr.delegate_map.@internal.pj* d, CmxwPropertiesTool* pNativeTarget)
    {
        IntPtr      ptr = new IntPtr(*(void**)((byte*)d + 4));
        GCHandle    gCHandle = (GCHandle)ptr;
        GCHandle    gCHandle2;

        if (gCHandle.Target == null)
        {
            CmxwPropertiesTool.delegate_proxy_type delegate_proxy_type =
                new CmxwPropertiesTool.delegate_proxy_type(pNativeTarget);
            IntPtr              ptr2 = new IntPtr(*(void**)((byte*)d + 4));
            gCHandle2 = (GCHandle)ptr2;
            gCHandle2.Target = delegate_proxy_type;
        }

        IntPtr      ptr3 = new IntPtr(*(void**)((byte*)d + 4));
        GCHandle    gCHandle3 = (GCHandle)ptr3;

        return (CmxwPropertiesTool.delegate_proxy_type)gCHandle3.Target;
    }
    /// <summary>
    /// Frees the handle in the first word and zeroes that word, as FreeAwqHandle does.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreePoHandle(po* d)
    {
        IntPtr      ptr = new IntPtr(*(void**)d);
        GCHandle    gCHandle = (GCHandle)ptr;

        gCHandle.Free();
        *(int*)d = 0;
    }
    /// <summary>
    /// Clears the words at +132 and +104, as ResetAwrViews does for awr.
    /// </summary>
    internal static void ResetAyqViews(ayq* d)
    {
        *(int*)((byte*)d + 132) = 0;
        *(int*)((byte*)d + 104) = 0;
    }
    internal static void ResetMrqGuid()
    {
        mrq = GUID_NULL;
    }
    internal static void RegisterExitCleanup9()
    {
        _atexit_m(&xka);
    }
    internal static void RegisterExitCleanup10()
    {
        _atexit_m(&xkc);
    }
    /// <summary>
    /// Turns any nonzero result from zlp into exactly 1 and zero into 0. The B variant below does
    /// the same with zlo.
    /// </summary>
    internal static int PropertiesViewCheckCommandA(CmxwPropertiesToolView* d, _mxCmdID* cmd)
    {
        return (zlp((CmxItemUITearoff*)d, cmd) != 0) ? 1 : 0;
    }
    internal static int PropertiesViewCheckCommandB(CmxwPropertiesToolView* d, _mxCmdID* cmd)
    {
        return (zlo((CmxItemUITearoff*)d, cmd) != 0) ? 1 : 0;
    }
    internal static AFX_MSGMAP* PropertiesViewGetMessageMap(CmxwPropertiesToolView* d)
    {
        return PropertiesViewGetThisMessageMap();
    }
    internal static void DestroyAyyWindow(ayy* d)
    {
        CWndDestructor((CWnd*)d);
    }
    internal static int PropertiesViewEraseBackground(CmxwPropertiesToolView* d, CDC* _dc)
    {
        return 1;
    }
    internal static void PropertiesViewOnSize(CmxwPropertiesToolView* d, uint nType, int cx, int cy)
    {
        PropertiesViewFitControl(d);
    }
    /// <summary>
    /// Takes its site from +280 and only focuses the control, with no select step. The site must be
    /// set before this runs.
    /// </summary>
    internal static void PropertiesViewOnSetFocus(CmxwPropertiesToolView* d, CWnd* e)
    {
        CWinFormsControlSite* cWinFormsControlSitePtr3 = *(CWinFormsControlSite**)((byte*)d + 280);
        Control     item = null;

        if (cWinFormsControlSitePtr3 != null)
        {
            item = GetControl(cWinFormsControlSitePtr3);
        }

        item.Focus();
    }
    /// <summary>
    /// Revokes OLE drag-drop for the window handle stored at +32 before the base OnDestroy handler
    /// runs.
    /// </summary>
    internal static void PropertiesViewOnDestroy(CmxwPropertiesToolView* d)
    {
        RevokeDragDrop(*(void**)((byte*)d + 32));
        OnDestroy((CWnd*)d);
    }
    internal static void PropertiesViewNoOp(CmxwPropertiesToolView* d)
    {
    }
    /// <summary>
    /// Ignores every notification reason.
    /// </summary>
    internal static void PropertiesViewNotify(CmxwPropertiesToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why)
    {
    }
    /// <summary>
    /// Reports 0 whatever the view's state.
    /// </summary>
    internal static int PropertiesViewDefaultZero(CmxwPropertiesToolView* d)
    {
        return 0;
    }
    /// <summary>
    /// As in AxtNotEqual, only the first 4-byte words are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AzjNotEqual(azj* d, azj* _Right)
    {
        return (((*(int*)d != *(int*)_Right) ? true : false) ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same emptying steps as TidyAtoVector, applied to aza.
    /// </summary>
    internal static void TidyAzaVector(aza* d)
    {
        if (*(void**)d != null)
        {
            _Orphan_all((_Container_base0*)d);
            delete(*(void**)d);
        }
        *(int*)d              = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static void DeallocateAziPointers(azk* d, azi** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void FreeAznBuffer(azn* d)
    {
        delete(*(void**)((byte*)d + 4));
    }
    /// <summary>
    /// The flag bytes of azm nodes sit at 72 and 73, so the value starting at +16 spans 56 bytes.
    /// </summary>
    internal static azg* ValueOfAzmNode(azm._Node* _Pnode)
    {
        return (azg*)((byte*)_Pnode + 16);
    }
    internal static void FreeAzpBuffer(azp* d)
    {
        delete(*(void**)((byte*)d + 4));
    }
    internal static azm._Node** LeftOfAzmNode(azm._Node* _Pnode)
    {
        return (azm._Node**)_Pnode;
    }
    internal static void DeallocateAzmNode(azt* d, azm._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal static void DeallocateAzqNode(azu* d, azq._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// The root is the slot at offset 4 of the head node stored at d+4.
    /// </summary>
    internal static azm._Node** RootOfAzc(azc* d)
    {
        return (azm._Node**)(*(byte**)((byte*)d + 4) + 4);
    }
    /// <summary>
    /// This offset and the nil byte at 73 must move together with the size of azm's value.
    /// </summary>
    internal static sbyte* ColorOfAzmNode(azm._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static sbyte* IsNilOfAzmNode(azm._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static azm._Node** ParentOfAzmNode(azm._Node* _Pnode)
    {
        return (azm._Node**)((byte*)_Pnode + 4);
    }
    internal static azm._Node** RightOfAzmNode(azm._Node* _Pnode)
    {
        return (azm._Node**)((byte*)_Pnode + 8);
    }
}
