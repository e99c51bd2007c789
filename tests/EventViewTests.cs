/*
 * xUnit tests of the event view. Each test creates a CmxwEventViewer tool and its CmxwEventView in
 * a Host window, takes the EventViewer the view holds, and drives it through Module1's EventView
 * and BaseEventViewer calls or through the viewer's own handlers. What reaches the host is read
 * from the SDK stub's static records: UpdatedTool and UpdatedCommand for command updates,
 * GoToItemViewer and GoToItemStep for go-to-source. Tests reset these first because static fields
 * keep their values from one test to the next.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins;
using Xunit;

public unsafe class EventViewTests
{
    /// <summary>
    /// Viewer id passed to CreateEventView; the go-to-source tests expect it back in
    /// GoToItemViewer.
    /// </summary>
    private const int MainViewer = 7;

    private static EventViewer ViewerOf(CmxwEventView* view)
    {
        return (EventViewer)Host.ControlAt(view, 296);
    }

    private static ListView ListOf(EventViewer viewer)
    {
        return viewer.Controls.OfType<ListView>().Single();
    }

    /// <summary>
    /// Texts of the rows the list shows, so events that ViewOnly hides or that LogSize dropped are
    /// absent.
    /// </summary>
    private static string[] Listed(EventViewer viewer)
    {
        return ListOf(viewer).Items.Cast<ListViewItem>().Select(item => ((EventItem)item.Tag).Text).ToArray();
    }

    /// <summary>
    /// Adds, oldest first, a Status event at step 1, a Warnings event at step 2 and an Errors event
    /// at step 42; each Add refills the list.
    /// </summary>
    private static EventViewer ViewerWithEvents(CmxwEventView* view)
    {
        EventViewer viewer = ViewerOf(view);
        viewer.Add(new EventItem(EventType.Status, "loaded", 1));
        viewer.Add(new EventItem(EventType.Warnings, "overflow", 2));
        viewer.Add(new EventItem(EventType.Errors, "no device", 42));
        return viewer;
    }

    [Fact]
    public void ClearEmptiesTheViewerOnceItIsReadyAndTellsTheHost()
    {
        using (Host host = new Host())
        {
            CmxwEventViewer* tool;
            CmxwEventView* view = Module1.CreateEventView(&tool, null, host.Handle, MainViewer);
            EventViewer viewer = ViewerWithEvents(view);
            // Zeroed so that the 219 checked below can only come from this test's clear.
            Module1.UpdatedCommand = 0;

            *(sbyte*)((nint)view + 304) = 0;
            // While the byte at 304 is cleared, the events stay, command 219 still goes to the
            // host and CanClear is false; once the byte is 1, the log empties.
            Module1.BaseEventViewerClearLog((CmxwBaseEventViewer*)tool);
            Assert.Equal(3, Listed(viewer).Length);
            Assert.Equal(219u, Module1.UpdatedCommand);
            Assert.False(Module1.BaseEventViewerCanClear((CmxwBaseEventViewer*)tool));

            *(sbyte*)((nint)view + 304) = 1;
            Module1.BaseEventViewerClearLog((CmxwBaseEventViewer*)tool);
            Assert.Empty(Listed(viewer));
            Assert.Equal((nint)tool, Module1.UpdatedTool);
        }
    }

    [Fact]
    public void LogSizeKeepsTheNewestEvents()
    {
        using (Host host = new Host())
        {
            CmxwEventViewer* tool;
            CmxwEventView* view = Module1.CreateEventView(&tool, null, host.Handle, MainViewer);
            EventViewer viewer = ViewerWithEvents(view);

            // Fill drops the oldest Math.Max(0, 3 - 2) = 1 event, so "loaded" goes and the two
            // newer events stay.
            Module1.EventViewSetLogSize(view, 2);

            Assert.Equal(2, viewer.LogSize);
            Assert.Equal(new[] { "overflow", "no device" }, Listed(viewer));
        }
    }

    [Fact]
    public void EachFilterTogglesOnlyItsOwnType()
    {
        using (Host host = new Host())
        {
            CmxwEventViewer* tool;
            CmxwEventView* view = Module1.CreateEventView(&tool, null, host.Handle, MainViewer);
            EventViewer viewer = ViewerWithEvents(view);
            EventType all = viewer.ViewOnly;
            nint at = (nint)view;
            Action[] filters =
            {
                () => Module1.EventViewToggleClearLog((CmxwEventView*)at), () => Module1.EventViewToggleErrors((CmxwEventView*)at), () => Module1.EventViewToggleWarnings((CmxwEventView*)at),
                () => Module1.EventViewToggleNotifications((CmxwEventView*)at), () => Module1.EventViewToggleLogCleared((CmxwEventView*)at), () => Module1.EventViewToggleStatus((CmxwEventView*)at)
            };
            EventType[] types = { EventType.ClearLog, EventType.Errors, EventType.Warnings, EventType.Notifications, EventType.LogCleared, EventType.Status };

            for (int i = 0; i < filters.Length; i++)
            {
                filters[i]();
                Assert.Equal(all & ~types[i], viewer.ViewOnly);
                filters[i]();
                Assert.Equal(all, viewer.ViewOnly);
            }
            // Clearing the Errors flag (2) from ViewOnly makes the Errors event's type & ViewOnly
            // 0, so Fill leaves out "no device".
            Module1.EventViewToggleErrors(view);
            Assert.Equal(new[] { "loaded", "overflow" }, Listed(viewer));
        }
    }

    [Fact]
    public void SummaryIsToggledAndSet()
    {
        using (Host host = new Host())
        {
            CmxwEventViewer* tool;
            CmxwEventView* view = Module1.CreateEventView(&tool, null, host.Handle, MainViewer);
            EventViewer viewer = ViewerOf(view);

            Module1.EventViewToggleSummary(view);
            Assert.True(viewer.ShowSummary);
            Module1.EventViewToggleSummary(view);
            Assert.False(viewer.ShowSummary);
            // The base tool's and the view's ShowSummary calls both set the flag directly instead
            // of toggling it.
            Module1.BaseEventViewerShowSummary((CmxwBaseEventViewer*)tool, true);
            Assert.True(viewer.ShowSummary);
            Module1.EventViewShowSummary(view, false);
            Assert.False(viewer.ShowSummary);
        }
    }

    [Fact]
    public void GoToSourceSendsTheSelectedEventsStepToTheMainViewer()
    {
        using (Host host = new Host())
        {
            CmxwEventViewer* tool;
            CmxwEventView* view = Module1.CreateEventView(&tool, null, host.Handle, MainViewer);
            EventViewer viewer = ViewerWithEvents(view);
            // Resets the static record, so a step left over from another call cannot pass the
            // asserts.
            Module1.GoToItem(0, 0);

            // No row is selected yet, so nothing is sent and the step stays 0.
            Module1.EventViewGoToSource(view);
            Assert.Equal(0, Module1.GoToItemStep);
            // Row 2 is the Errors event, whose source step is 42.
            ListOf(viewer).Items[2].Selected = true;
            Module1.EventViewGoToSource(view);

            Assert.Equal(MainViewer, Module1.GoToItemViewer);
            Assert.Equal(42, Module1.GoToItemStep);
        }
    }

    [Fact]
    public void TheViewersGoToSourceAndDoubleClickReachTheMainViewerUntilTheViewIsDestroyed()
    {
        using (Host host = new Host())
        {
            CmxwEventViewer* tool;
            CmxwEventView* view = Module1.CreateEventView(&tool, null, host.Handle, MainViewer);
            EventViewer viewer = ViewerWithEvents(view);
            ListOf(viewer).Items[2].Selected = true;

            Module1.GoToItem(0, 0);
            // The viewer's own handlers raise GoToItemSource and ItemDoubleClicked; each is
            // expected to send step 42 to the main viewer, with a reset between them.
            viewer.OnGoToSource(viewer, EventArgs.Empty);
            Assert.Equal(42, Module1.GoToItemStep);
            Module1.GoToItem(0, 0);
            viewer.OnListDoubleClick(viewer, EventArgs.Empty);
            Assert.Equal(42, Module1.GoToItemStep);

            // After destruction neither handler reaches GoToItem, so the step stays at the reset
            // value of 0.
            Module1.EventViewOnDestroy(view);
            Module1.GoToItem(0, 0);
            viewer.OnGoToSource(viewer, EventArgs.Empty);
            viewer.OnListDoubleClick(viewer, EventArgs.Empty);
            Assert.Equal(0, Module1.GoToItemStep);
        }
    }

    [Fact]
    public void ViewPropertiesShowsTheSelectedEvent()
    {
        using (Host host = new Host())
        {
            CmxwEventViewer* tool;
            CmxwEventView* view = Module1.CreateEventView(&tool, null, host.Handle, MainViewer);
            EventViewer viewer = ViewerWithEvents(view);
            // Row 1 is the Warnings event "overflow".
            ListOf(viewer).Items[1].Selected = true;
            object shown = null;
            // The handler reads what the dialog's PropertyGrid shows and closes the dialog, so
            // ShowDialog returns.
            Host.Answer<Form>(dialog =>
            {
                shown = dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                dialog.Close();
            });

            Module1.EventViewShowProperties(view);

            Assert.Equal("overflow", ((EventItem)shown).Text);
        }
    }
}
