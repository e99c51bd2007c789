/*
 * Creates all five plug-in tool views in a shown Host window and checks how each one hosts its
 * WinForms control. The first test checks the control type at each view's site offset, how
 * controls and windows are parented, and values written into the tool objects. The second test
 * resizes each view's window and checks that its control follows.
 */
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.SignalExpress.Plugins.Designer;
using Xunit;

public unsafe class ToolViewsTests
{
    [Fact]
    public void CreatingTheFiveToolsViewsHostsEachControlAndAttachesTheViewsToTheirTools()
    {
        using (Host host = new Host())
        {
            // Each Create call writes the new tool's pointer through the address it is given, so
            // these locals are read only after the calls.
            CmxwTableTool* table;
            CmxwDesignerTool* designer;
            CmxwPropertiesTool* properties;
            CmxwToolboxTool* toolbox;
            CmxwEventViewer* events;
            CmxwTableToolView* tableView = Module1.CreateTableToolView(&table, null, host.Handle);
            CmxwDesignerToolView* designerView = Module1.CreateDesignerToolView(&designer, null, host.Handle);
            CmxwPropertiesToolView* propertiesView = Module1.CreatePropertiesToolView(&properties, null, host.Handle);
            CmxwToolboxToolView* toolboxView = Module1.CreateToolboxToolView(&toolbox, null, host.Handle);
            CmxwEventView* eventView = Module1.CreateEventView(&events, null, host.Handle, 7);

            // The control site lies at a different offset for each view type: 280 for the
            // properties view, 296 for the event view and 288 for the rest.
            Assert.IsType<ChannelView>(Host.ControlAt(tableView, 288));
            Assert.IsType<DesignerView>(Host.ControlAt(designerView, 288));
            Assert.IsType<PropertyGrid>(Host.ControlAt(propertiesView, 280));
            Assert.IsType<Toolbox>(Host.ControlAt(toolboxView, 288));
            Assert.IsType<EventViewer>(Host.ControlAt(eventView, 296));
            Assert.Same(Host.WindowOf(tableView), Host.ControlAt(tableView, 288).Parent);
            Assert.Same(host.Window, Host.WindowOf(eventView).Parent);
            // These checks read tool fields directly: the table and event tools hold their view at
            // offset 52, and the properties, toolbox and event tools hold 1 at offset 8.
            Assert.True(*(CmxwTableToolView**)((nint)table + 52) == tableView);
            Assert.Equal((int)eventView, *(int*)((nint)events + 52));
            Assert.True(Module1.BaseEventViewerCanClear((CmxwBaseEventViewer*)events));
            Assert.Equal(1, *(int*)((nint)properties + 8));
            Assert.Equal(1, *(int*)((nint)toolbox + 8));
            Assert.Equal(1, *(int*)((nint)events + 8));
        }
    }

    [Fact]
    public void ResizingEachViewsWindowFitsItsControl()
    {
        using (Host host = new Host())
        {
            CmxwTableTool* table;
            CmxwDesignerTool* designer;
            CmxwPropertiesTool* properties;
            CmxwToolboxTool* toolbox;
            CmxwEventViewer* events;
            void*[] views =
            {
                Module1.CreateTableToolView(&table, null, host.Handle), Module1.CreateDesignerToolView(&designer, null, host.Handle),
                Module1.CreatePropertiesToolView(&properties, null, host.Handle), Module1.CreateToolboxToolView(&toolbox, null, host.Handle),
                Module1.CreateEventView(&events, null, host.Handle, 7)
            };
            // Site offsets are listed in the same order as the views array.
            int[] siteOffsets = { 288, 288, 280, 288, 296 };

            for (int i = 0; i < views.Length; i++)
            {
                // Heights differ by index, from 190 to 194, so a control left at an earlier view's
                // size cannot pass. For i = 4, the event view's window and its control must both
                // be 410 by 194.
                Host.WindowOf(views[i]).Size = new Size(410, 190 + i);
                Assert.Equal(new Size(410, 190 + i), Host.ControlAt(views[i], siteOffsets[i]).Size);
            }
        }
    }
}
