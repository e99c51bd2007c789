// Stand-in for MFC: CWnd, CDC, message maps, and its WinForms hosting (Microsoft.VisualC.MFC's CWinFormsControl).
// A CWnd is a native block with its window handle at +32; the window is a WinForms control. A view's window sends
// WM_SIZE, WM_SETFOCUS, WM_ERASEBKGND and WM_DESTROY to the handlers of the view's message map. A CWinFormsControl
// embedded in a view keeps its control's handle at +32 and its site at +108; a site is a block holding the
// control's GCHandle.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;

internal struct CWnd { }
internal struct CDC { }

internal unsafe struct AFX_MSGMAP
{
    internal AFX_MSGMAP_ENTRY* lpEntries;
}

internal unsafe struct AFX_MSGMAP_ENTRY
{
    internal uint nMessage;
    internal void* pfn;
}

namespace Microsoft.VisualC.MFC
{
    internal struct CWinFormsControlSite { }
    internal struct axj { }
    internal struct ayy { }
    internal struct bal { }
    internal struct bch { }
}

internal unsafe partial class Module1
{
    internal const int WM_DESTROY = 0x2, WM_SIZE = 0x5, WM_SETFOCUS = 0x7, WM_ERASEBKGND = 0x14;
    internal const uint SWP_NOSIZE = 0x1, SWP_NOMOVE = 0x2, SWP_NOZORDER = 0x4, SWP_NOACTIVATE = 0x10;
    private const int WindowHandleOffset = 32, ControlSiteOffset = 108;

    // BEGIN_MESSAGE_MAP ... END_MESSAGE_MAP: pairs of a message and its handler
    internal static AFX_MSGMAP* MessageMap(params nint[] entries)
    {
        AFX_MSGMAP* map = (AFX_MSGMAP*)@new((uint)(sizeof(AFX_MSGMAP) + (entries.Length / 2 + 1) * sizeof(AFX_MSGMAP_ENTRY)));
        map->lpEntries = (AFX_MSGMAP_ENTRY*)(map + 1);
        for (int i = 0; i < entries.Length / 2; i++)
        {
            map->lpEntries[i].nMessage = (uint)entries[2 * i];
            map->lpEntries[i].pfn = (void*)entries[2 * i + 1];
        }
        return map;
    }

    // CWnd::FromHandle
    internal static Control WindowOf(CWnd* wnd)
    {
        int handle = *(int*)((nint)wnd + WindowHandleOffset);
        return handle == 0 ? null : Control.FromHandle(new IntPtr(handle));
    }

    // CWnd::Create for a view: a child window of the parent window
    internal static void CreateViewWindow(CWnd* wnd, AFX_MSGMAP* messageMap, int parentWindow)
    {
        ViewWindow window = new ViewWindow(wnd, messageMap);
        window.Parent = Control.FromHandle(new IntPtr(parentWindow));
        *(int*)((nint)wnd + WindowHandleOffset) = (int)window.Handle;
    }

    // CWinFormsControl<T>::CreateManagedControl: the control fills the parent's client area
    internal static void CreateManagedControl(CWnd* winFormsControl, Control control, CWnd* parent)
    {
        Control parentWindow = WindowOf(parent);
        control.Bounds = parentWindow.ClientRectangle;
        control.Parent = parentWindow;
        *(int*)((nint)winFormsControl + WindowHandleOffset) = (int)control.Handle;
        CWinFormsControlSite* site = (CWinFormsControlSite*)@new(sizeof(int));
        *(int*)site = (int)GCHandle.ToIntPtr(GCHandle.Alloc(control));
        *(int*)((nint)winFormsControl + ControlSiteOffset) = (int)site;
    }

    // CWinFormsControl::GetControl: the site's control
    internal static Control GetControl(CWinFormsControlSite* site)
    {
        return (Control)GCHandle.FromIntPtr(new IntPtr(*(int*)site)).Target;
    }

    // CWnd::SetWindowPos
    internal static int SetWindowPos(CWnd* wnd, int insertAfter, int x, int y, int cx, int cy, uint flags)
    {
        // This stub ignores the z-order argument and the SWP_NOZORDER and SWP_NOACTIVATE flags,
        // and it always returns 1.
        Control window = WindowOf(wnd);
        if ((flags & SWP_NOMOVE) == 0)
        {
            window.Location = new Point(x, y);
        }
        if ((flags & SWP_NOSIZE) == 0)
        {
            window.Size = new Size(cx, cy);
        }
        return 1;
    }

    // CWnd's destructor: destroys its window
    internal static void CWndDestructor(CWnd* wnd)
    {
        WindowOf(wnd)?.Dispose();
    }

    // CWnd::OnDestroy: the base class has nothing left to do
    internal static void OnDestroy(CWnd* wnd) { }

    private sealed class ViewWindow : Control
    {
        private readonly CWnd* wnd;
        private readonly AFX_MSGMAP* messageMap;

        internal ViewWindow(CWnd* wnd, AFX_MSGMAP* messageMap)
        {
            this.wnd = wnd;
            this.messageMap = messageMap;
            Size = new Size(320, 240);
        }

        /// <summary>
        /// Only this one map is searched. MFC also walks the maps of the base classes.
        /// </summary>
        private void* Handler(int message)
        {
            for (AFX_MSGMAP_ENTRY* entry = messageMap->lpEntries; entry->nMessage != 0; entry++)
            {
                if (entry->nMessage == (uint)message)
                {
                    return entry->pfn;
                }
            }
            return null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // WM_SIZE always goes out with nType 0 (SIZE_RESTORED) here, whatever the cause of the
            // resize.
            void* handler = Handler(WM_SIZE);
            if (handler != null)
            {
                ((delegate*<CWnd*, uint, int, int, void>)handler)(wnd, 0, ClientSize.Width, ClientSize.Height);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            void* handler = Handler(WM_SETFOCUS);
            if (handler != null)
            {
                ((delegate*<CWnd*, CWnd*, void>)handler)(wnd, null);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            void* handler = Handler(WM_ERASEBKGND);
            if (handler == null || ((delegate*<CWnd*, CDC*, int>)handler)(wnd, null) == 0)
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            void* handler = Handler(WM_DESTROY);
            if (handler != null)
            {
                ((delegate*<CWnd*, void>)handler)(wnd);
            }
            base.OnHandleDestroyed(e);
        }
    }
}
