// The example plays SignalExpress's part: it loads the plug-in's five tools and shows their views in one window,
// posts a few events to the log, puts a few components on the designer, validates the views when idle, shows in
// its status line what the plug-in told the host, and has a menu item for each of the views' commands.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.SignalExpress.Plugins.Designer;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.Run(new HostWindow());
    }
}

/// <summary>
/// Hosts the five views in one form and keeps each view's native pointer for the form's lifetime,
/// because every menu handler and the idle handler pass these pointers back into Module1.
/// </summary>
internal sealed unsafe class HostWindow : Form
{
    private const int MainViewer = 1;
    /// <summary>
    /// The five view windows become children of this panel, which fills the area above the status
    /// label.
    /// </summary>
    private readonly FlowLayoutPanel views = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
    private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };
    private readonly CmxwTableToolView* tableView;
    private readonly CmxwDesignerToolView* designerView;
    private readonly CmxwPropertiesToolView* propertiesView;
    private readonly CmxwToolboxToolView* toolboxView;
    private readonly CmxwEventView* eventView;
    private readonly CmxwEventViewer* eventViewer;

    internal HostWindow()
    {
        Text = "SignalExpress - SplitMeNewViewer";
        ClientSize = new Size(1020, 560);
        Controls.Add(views);
        Controls.Add(status);
        // The create functions take the parent as a 32-bit int. CreateViewWindow turns it back
        // into the panel with Control.FromHandle, so every view window lands in views in creation
        // order: table, designer, properties, toolbox, events.
        int parent = (int)views.Handle;
        CmxwTableTool* table;
        CmxwDesignerTool* designer;
        CmxwPropertiesTool* properties;
        CmxwToolboxTool* toolbox;
        CmxwEventViewer* events;
        // Each call allocates its tool with @new, writes the tool pointer through the out
        // parameter and returns the view. Of the tools, only the event viewer's is kept past this
        // constructor.
        tableView = Module1.CreateTableToolView(&table, null, parent);
        designerView = Module1.CreateDesignerToolView(&designer, null, parent);
        propertiesView = Module1.CreatePropertiesToolView(&properties, null, parent);
        toolboxView = Module1.CreateToolboxToolView(&toolbox, null, parent);
        // CreateEventView stores MainViewer inside the view block at +152.
        eventView = Module1.CreateEventView(&events, null, parent, MainViewer);
        // Clear Log, the Clear Log enable check and Show/Hide Summary all act on this tool
        // pointer, cast to CmxwBaseEventViewer*, rather than on the view.
        eventViewer = events;

        // 288 is where the view's site pointer sits: the DesignerView is embedded at +180 and
        // CreateManagedControl stores its site 108 bytes further, so 180 + 108 = 288.
        DesignerView document = (DesignerView)ControlOf(designerView, 288);
        document.Controls.Add(new Button { Text = "Acquire", Location = new Point(20, 20) });
        document.Controls.Add(new Label { Text = "Log", Location = new Point(20, 70) });
        // The event viewer's control is embedded at +188, so its site is at 188 + 108 = 296.
        EventViewer log = (EventViewer)ControlOf(eventView, 296);
        log.Add(new EventItem(EventType.Status, "Project loaded", 1));
        log.Add(new EventItem(EventType.Notifications, "Step 2 started", 2));
        log.Add(new EventItem(EventType.Warnings, "Step 3 buffer overflow", 3));
        log.Add(new EventItem(EventType.Errors, "Step 4 device not found", 4));

        // LayOutViews runs only when the panel raises Resize.
        views.Resize += (s, e) => LayOutViews();
        // The menus are built after all views exist, because their handlers capture the view
        // pointers and TableMenu reads the table's view types right now.
        Menu = new MainMenu(new[] { TableMenu(), DesignerMenu(), EventsMenu(), ViewMenu() });
        // Idle fires each time the message queue empties, so OnIdle runs again after every burst
        // of messages, not just once.
        Application.Idle += OnIdle;
    }

    /// <summary>
    /// Reads the site pointer that CreateManagedControl stored at view + siteOffset and returns the
    /// control whose GCHandle that site holds.
    /// </summary>
    private static Control ControlOf(void* view, int siteOffset)
    {
        return Module1.GetControl(*(CWinFormsControlSite**)((nint)view + siteOffset));
    }

    /// <summary>
    /// Returns null when the view's handle at +32 is zero or no control owns it. The properties and
    /// toolbox menu items use ?. for that case.
    /// </summary>
    private static Control WindowOf(void* view)
    {
        return Module1.WindowOf((CWnd*)view);
    }

    // the host's frame gives each view a sixth of its area
    private void LayOutViews()
    {
        // Each view gets a third of the panel's width and half its height, minus 8. A
        // 1020-pixel-wide panel gives views 332 pixels wide, three to a row over two rows.
        foreach (Control window in views.Controls)
        {
            window.Size = new Size(views.ClientSize.Width / 3 - 8, views.ClientSize.Height / 2 - 8);
        }
    }

    private void OnIdle(object sender, EventArgs e)
    {
        // Both validation calls receive the address 116 bytes into the view, not the view pointer
        // itself.
        Module1.ValidateChannelView((CmxwTableToolView*)((nint)tableView + 116));
        Module1.DesignerViewValidate((CmxwDesignerToolView*)((nint)designerView + 116));
        // GoToItemViewer, GoToItemStep and UpdatedCommand are Module1 statics, read fresh on every
        // idle pass.
        string text = "GoToItem: viewer " + Module1.GoToItemViewer + ", step " + Module1.GoToItemStep
            + "    Tool notified: command " + Module1.UpdatedCommand;
        // Assigning only when the text changes keeps the label from repainting on every idle pass.
        if (status.Text != text)
        {
            status.Text = text;
        }
    }

    private MenuItem TableMenu()
    {
        MenuItem viewTypes = new MenuItem("View Type");
        // Same site offset as the designer: the ChannelView sits at +180, so its site is at 288.
        ChannelView channels = (ChannelView)ControlOf(tableView, 288);
        for (int i = 0; i < channels.AvailableViewTypes.Count; i++)
        {
            // A for loop's i is one variable shared by all iterations. Copying it to id gives each
            // lambda its own index: item 0 sends 0, item 1 sends 1, instead of every item sending
            // the final count.
            uint id = (uint)i;
            viewTypes.MenuItems.Add(channels.AvailableViewTypes[i].ToString(), (s, e) => Module1.OnSelectViewType(tableView, id));
        }
        return new MenuItem("Table", new[]
        {
            new MenuItem("Add Machine...", (s, e) => Module1.OnAddMachine(tableView)),
            new MenuItem("Remove Machine...", (s, e) => Module1.OnRemoveMachine(tableView)),
            viewTypes,
            new MenuItem("Export to Excel", (s, e) => Module1.OnExportToExcel(tableView)),
            new MenuItem("Import from Excel", (s, e) => Module1.OnImportFromExcel(tableView)),
            new MenuItem("Reset Size", (s, e) => Module1.OnResetSize(tableView, 0, 0))
        });
    }

    private MenuItem DesignerMenu()
    {
        return new MenuItem("Designer", new[]
        {
            new MenuItem("Cut", (s, e) => Module1.DesignerViewCut(designerView)),
            new MenuItem("Copy", (s, e) => Module1.DesignerViewCopy(designerView)),
            new MenuItem("Paste", (s, e) => Module1.DesignerViewPaste(designerView)),
            new MenuItem("Select All", (s, e) => Module1.DesignerViewSelectAll(designerView)),
            new MenuItem("Delete", (s, e) => Module1.DesignerViewDelete(designerView))
        });
    }

    private MenuItem EventsMenu()
    {
        // Kept in a local so the Popup handler below can enable or disable it.
        MenuItem clearLog = new MenuItem("Clear Log", (s, e) => Module1.BaseEventViewerClearLog((CmxwBaseEventViewer*)eventViewer));
        MenuItem events = new MenuItem("Events", new[]
        {
            clearLog,
            new MenuItem("Log Size", new[]
            {
                new MenuItem("2", (s, e) => Module1.EventViewSetLogSize(eventView, 2)),
                new MenuItem("1000", (s, e) => Module1.EventViewSetLogSize(eventView, 1000))
            }),
            new MenuItem("Show Types", new[]
            {
                new MenuItem("Clear Log", (s, e) => Module1.EventViewToggleClearLog(eventView)),
                new MenuItem("Errors", (s, e) => Module1.EventViewToggleErrors(eventView)),
                new MenuItem("Warnings", (s, e) => Module1.EventViewToggleWarnings(eventView)),
                new MenuItem("Notifications", (s, e) => Module1.EventViewToggleNotifications(eventView)),
                new MenuItem("Log Cleared", (s, e) => Module1.EventViewToggleLogCleared(eventView)),
                new MenuItem("Status", (s, e) => Module1.EventViewToggleStatus(eventView))
            }),
            new MenuItem("Toggle Summary", (s, e) => Module1.EventViewToggleSummary(eventView)),
            new MenuItem("Show Summary", (s, e) => Module1.BaseEventViewerShowSummary((CmxwBaseEventViewer*)eventViewer, true)),
            new MenuItem("Hide Summary", (s, e) => Module1.BaseEventViewerShowSummary((CmxwBaseEventViewer*)eventViewer, false)),
            new MenuItem("Properties...", (s, e) => Module1.EventViewShowProperties(eventView)),
            new MenuItem("Go to Source", (s, e) => Module1.EventViewGoToSource(eventView))
        });
        // Popup fires each time the Events menu opens, so Clear Log's enabled state follows
        // BaseEventViewerCanClear at that moment.
        events.Popup += (s, e) => clearLog.Enabled = Module1.BaseEventViewerCanClear((CmxwBaseEventViewer*)eventViewer);
        return events;
    }

    private MenuItem ViewMenu()
    {
        // The table, designer and events windows are used directly. Only the properties and
        // toolbox windows, which the two Close items dispose, are checked for null.
        return new MenuItem("View", new[]
        {
            new MenuItem("Focus Table", (s, e) => WindowOf(tableView).Focus()),
            new MenuItem("Focus Designer", (s, e) => WindowOf(designerView).Focus()),
            new MenuItem("Focus Properties", (s, e) => WindowOf(propertiesView)?.Focus()),
            new MenuItem("Focus Toolbox", (s, e) => WindowOf(toolboxView)?.Focus()),
            new MenuItem("Focus Events", (s, e) => WindowOf(eventView).Focus()),
            new MenuItem("Close Properties", (s, e) => WindowOf(propertiesView)?.Dispose()),
            new MenuItem("Close Toolbox", (s, e) => WindowOf(toolboxView)?.Dispose())
        });
    }
}
