/*
 * Drives the table tool's view through the exported handlers in Module1 and checks what they do to
 * its hosted ChannelView. Each test creates a view inside a shown Host window and reaches the
 * ChannelView through the control site 288 bytes into the view. It then calls a handler such as
 * OnAddMachine or OnSize and asserts on the machine table, the list rows, the size or the focus.
 * Modal dialogs are answered by a timer that is armed before the handler that opens them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins;
using Xunit;

public unsafe class TableToolViewTests
{
    /// <summary>
    /// Reads the control site pointer stored 288 bytes into the view and casts its control; the
    /// cast throws if the control there is not a ChannelView.
    /// </summary>
    private static ChannelView ChannelViewOf(CmxwTableToolView* view)
    {
        return (ChannelView)Host.ControlAt(view, 288);
    }

    /// <summary>
    /// The answer is armed before the handler runs because the handler blocks in the dialog's modal
    /// loop, and only the timer ticking inside that loop can close it. The dialog's single TextBox
    /// gets the name, then its accept or cancel button is clicked; deleteDialog must match the
    /// dialog's DeleteDialog flag.
    /// </summary>
    private static void AnswerMachineDialog(string name, bool accept, bool deleteDialog)
    {
        Host.Answer<AddMachine>(dialog =>
        {
            Assert.Equal(deleteDialog, dialog.DeleteDialog);
            dialog.Controls.OfType<TextBox>().Single().Text = name;
            ((Button)(accept ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
        });
    }

    [Fact]
    public void AddAndRemoveMachineChangeTheTableAndCancelLeavesIt()
    {
        using (Host host = new Host())
        {
            CmxwTableTool* tool;
            CmxwTableToolView* view = Module1.CreateTableToolView(&tool, null, host.Handle);

            // Trace: daq-1 and daq-2 are added and daq-1 is removed. The add of daq-3 and the
            // removal of daq-2 are both cancelled, so only daq-2 remains.
            AnswerMachineDialog("daq-1", true, false);
            Module1.OnAddMachine(view);
            AnswerMachineDialog("daq-2", true, false);
            Module1.OnAddMachine(view);
            AnswerMachineDialog("daq-1", true, true);
            Module1.OnRemoveMachine(view);
            AnswerMachineDialog("daq-3", false, false);
            Module1.OnAddMachine(view);
            AnswerMachineDialog("daq-2", false, true);
            Module1.OnRemoveMachine(view);

            Assert.Equal(new[] { "daq-2" }, ChannelViewOf(view).SharedVarTable.Machines);
        }
    }

    [Fact]
    public void SelectingAViewTypeShowsItAndAnIdPastTheListChangesNothing()
    {
        using (Host host = new Host())
        {
            CmxwTableTool* tool;
            CmxwTableToolView* view = Module1.CreateTableToolView(&tool, null, host.Handle);
            ChannelView channels = ChannelViewOf(view);

            // Id 1 selects the second entry of AvailableViewTypes. An id equal to Count is one
            // past the last index, so the view stays on that entry.
            Module1.OnSelectViewType(view, 1);
            Assert.Equal(channels.AvailableViewTypes[1], channels.View);
            Module1.OnSelectViewType(view, (uint)channels.AvailableViewTypes.Count);
            Assert.Equal(channels.AvailableViewTypes[1], channels.View);
        }
    }

    [Fact]
    public void ExportThenImportRestoresTheMachinesAndImportWithoutAFileChangesNothing()
    {
        using (Host host = new Host())
        {
            CmxwTableTool* tool;
            CmxwTableToolView* view = Module1.CreateTableToolView(&tool, null, host.Handle);
            ChannelView channels = ChannelViewOf(view);
            // A random name in the temp folder that does not exist yet, so the first import has no
            // file to read and must leave the table empty.
            channels.ExcelFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Module1.OnImportFromExcel(view);
            Assert.Empty(channels.SharedVarTable.Machines);
            channels.SharedVarTable.AddMachine("daq-1");
            channels.SharedVarTable.AddMachine("daq-2");

            // Export writes a header line and then one line per machine, as the file assertion
            // below shows. Emptying the table before the import proves that the machines come back
            // from the file.
            Module1.OnExportToExcel(view);
            channels.SharedVarTable.RemoveMachine("daq-1");
            channels.SharedVarTable.RemoveMachine("daq-2");
            Module1.OnImportFromExcel(view);

            Assert.Equal(new[] { "Machine", "daq-1", "daq-2" }, File.ReadAllLines(channels.ExcelFile));
            Assert.Equal(new[] { "daq-1", "daq-2" }, channels.SharedVarTable.Machines);
            File.Delete(channels.ExcelFile);
        }
    }

    [Fact]
    public void ValidationRefreshesTheRowsFromTheTable()
    {
        using (Host host = new Host())
        {
            CmxwTableTool* tool;
            CmxwTableToolView* view = Module1.CreateTableToolView(&tool, null, host.Handle);
            ChannelView channels = ChannelViewOf(view);
            channels.SharedVarTable.AddMachine("daq-1");

            // The validation entry points take the address 116 bytes into the view, not the view
            // itself. Rows are filled from the table on validation, so daq-2, added afterwards,
            // appears only once ValidateChannelViewState has run and returned 0.
            Module1.ValidateChannelView((CmxwTableToolView*)((nint)view + 116));
            Assert.Equal(new[] { "daq-1" }, channels.Items.Cast<ListViewItem>().Select(item => item.Text));
            channels.SharedVarTable.AddMachine("daq-2");
            Assert.Equal(0, Module1.ValidateChannelViewState((CmxwTableToolView*)((nint)view + 116)));
            Assert.Equal(new[] { "daq-1", "daq-2" }, channels.Items.Cast<ListViewItem>().Select(item => item.Text));
        }
    }

    [Fact]
    public void ResetSizeThenSizeGivesA500By500Control()
    {
        using (Host host = new Host())
        {
            CmxwTableTool* tool;
            CmxwTableToolView* view = Module1.CreateTableToolView(&tool, null, host.Handle);

            // OnResetSize must return 1 before OnSize applies 500 by 500. Both the window read
            // from the view and the hosted ChannelView must end at that size.
            Assert.Equal(1, Module1.OnResetSize(view, 0, 0));
            Module1.OnSize(view, 0, 500, 500);

            Assert.Equal(new System.Drawing.Size(500, 500), Host.WindowOf(view).Size);
            Assert.Equal(new System.Drawing.Size(500, 500), ChannelViewOf(view).Size);
        }
    }

    [Fact]
    public void SetFocusFocusesTheControlUnlessSuppressed()
    {
        using (Host host = new Host())
        {
            CmxwTableTool* tool;
            CmxwTableToolView* view = Module1.CreateTableToolView(&tool, null, host.Handle);
            // Focus starts on another control, so the Focused checks below depend on OnSetFocus
            // alone.
            host.FocusElsewhere();

            *(byte*)((nint)view + 436) = 1;
            // Set to 1 just above, the byte 436 bytes into the view makes OnSetFocus leave the
            // focus where it is; with it at 0, the ChannelView takes the focus.
            Module1.OnSetFocus(view, null);
            Assert.False(ChannelViewOf(view).Focused);
            *(byte*)((nint)view + 436) = 0;
            Module1.OnSetFocus(view, null);
            Assert.True(ChannelViewOf(view).Focused);
        }
    }
}
