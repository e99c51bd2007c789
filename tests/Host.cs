using System;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The host's main window, shown, in which the tests make the plug-in's views.
internal sealed class Host : IDisposable
{
    internal readonly Form Window = new Form();

    internal Host()
    {
        Window.Show();
        Application.DoEvents();
    }

    internal int Handle => (int)Window.Handle;

    internal static unsafe Control ControlAt(void* view, int siteOffset)
    {
        return Module1.tvp(*(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)view + siteOffset));
    }

    internal static unsafe Control WindowOf(void* view)
    {
        return Control.FromHandle(new IntPtr(*(int*)((nint)view + 32)));
    }

    // answers the next modal dialog of type T: fill it, then close it with its accept or cancel button
    internal static void Answer<T>(Action<T> fill, bool accept) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            T dialog = Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault();
            if (dialog == null)
            {
                return;
            }
            timer.Dispose();
            fill(dialog);
            ((Button)(accept ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
        };
        timer.Start();
    }

    public void Dispose()
    {
        Window.Dispose();
    }
}
