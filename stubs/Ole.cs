// Stand-in for OLE's drag-and-drop registration (ole32): a window takes drops while it is registered.
using System;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    internal static int RegisterDragDrop(int window)
    {
        Control.FromHandle(new IntPtr(window)).AllowDrop = true;
        return 0;
    }

    internal static int RevokeDragDrop(int window)
    {
        Control.FromHandle(new IntPtr(window)).AllowDrop = false;
        return 0;
    }

    internal static int RevokeDragDrop(void* window)
    {
        return RevokeDragDrop((int)window);
    }
}
