using System;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The host's main window, shown, in which the tests make the plug-in's views.
internal sealed class Host : IDisposable
{
    /// <summary>
    /// Tests run one at a time (see the assembly attribute) because they share Module1's static
    /// state, such as UpdatedCommand and GoToItemStep.
    /// </summary>
    internal readonly Form Window = new Form();

    /// <summary>
    /// The window is shown and messages are pumped once, so it is up before views are created under
    /// it.
    /// </summary>
    internal Host()
    {
        Window.Show();
        Application.DoEvents();
    }

    internal int Handle => (int)Window.Handle;

    internal static unsafe Control ControlAt(void* view, int siteOffset)
    {
        // Reads the control-site pointer stored at siteOffset in the view and returns the managed
        // control that site hosts.
        return Module1.GetControl(*(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)view + siteOffset));
    }

    internal static unsafe Control WindowOf(void* view)
    {
        // The view's window handle is read as an int at offset 32.
        return Control.FromHandle(new IntPtr(*(int*)((nint)view + 32)));
    }

    // answers the next modal dialog of type T once it is shown
    internal static void Answer<T>(Action<T> answer) where T : Form
    {
        // Polls every 50 ms because the call that opens the dialog blocks. A forms timer still
        // ticks inside the modal loop.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // Only modal forms match, so a non-modal form of type T is ignored.
            T dialog = Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault(form => form.Modal);
            if (dialog != null)
            {
                // Disposed before answering, so the answer runs once.
                timer.Dispose();
                answer(dialog);
            }
        };
        timer.Start();
    }

    // a control that holds the focus until a view takes it
    internal Control FocusElsewhere()
    {
        TextBox other = new TextBox();
        Window.Controls.Add(other);
        other.Focus();
        return other;
    }

    public void Dispose()
    {
        Window.Dispose();
    }
}
