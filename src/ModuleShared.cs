// What the module's three parts share: the COM types they name, the fitting of a view's control to the view's
// window, and the module's static initializers' data.
using System.Drawing;

internal struct IUnknown { }

/// <summary>
/// Data1, Data2 and Data3 take 4+2+2 bytes, so Data4 starts at offset 8 with no padding and the
/// struct is 16 bytes. Data4 holds the eight trailing bytes as one value.
/// </summary>
internal struct _GUID
{
    internal uint Data1;
    internal ushort Data2, Data3;
    internal ulong Data4;
}

internal unsafe partial class Module1
{
    // the view's OnSize: its control fills the view's client area
    private static void FitViewControl(void* view, int controlOffset)
    {
        // The control is a window embedded controlOffset bytes into the view, not a separate
        // allocation. Nothing moves until that window exists.
        CWnd* control = (CWnd*)((nint)view + controlOffset);
        if (WindowOf(control) != null)
        {
            // The size comes from the view's own client area, so callers' cx and cy are never
            // used. SWP_NOMOVE is absent, so the 0,0 applies and pins the control to the client
            // origin.
            Size size = WindowOf((CWnd*)view).ClientSize;
            SetWindowPos(control, 0, 0, 0, size.Width, size.Height, SWP_NOZORDER | SWP_NOACTIVATE);
        }
    }

    // The module's static initializers (Reset*Guid, RegisterExitCleanup*, Init*, xnf, xnk, ...) are not started by
    // anything and nothing reads what they set: the plainest declarations of their data and exit functions.
    internal static _GUID lxi, lzg, mao, mbd, mdt, mil, mni, mrq, mut, mzb, ncm, ngn, nkl, nmx;
    internal static int mhv, ngk;

    internal static int xbq() => 0;
    /// <summary>
    /// xwt stores this 0 in ngk.
    /// </summary>
    internal static int xwz() => 0;

    internal static void wvv() { }
    internal static void wvx() { }
    internal static void wwf() { }
    internal static void wwh() { }
    internal static void wyh() { }
    internal static void xbh() { }
    internal static void xbj() { }
    internal static void xha() { }
    internal static void xka() { }
    internal static void xkc() { }
    internal static void xnl() { }
    internal static void xqg() { }
    internal static void xqi() { }
    internal static void xwq() { }
    internal static void xws() { }
    internal static void ycc() { }
    internal static void yce() { }
    internal static void ycg() { }
    internal static void ycr() { }
    internal static void yct() { }
    internal static void ycv() { }
}
