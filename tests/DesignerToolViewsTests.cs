/*
 * xUnit tests that create the designer, toolbox and properties tool views in a Host window through
 * Module1, take each view's hosted control with Host.ControlAt, and check how commands, focus and
 * destruction act on it. Drop registration is read from the window's AllowDrop, which the Ole
 * stubs set on RegisterDragDrop and clear on RevokeDragDrop.
 */
using System;
using System.Linq;
using System.ComponentModel.Design;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins.Designer;
using Xunit;

public unsafe class DesignerToolViewsTests
{
    [Fact]
    public void DesignerCommandsActOnTheComponentsAndTheSelection()
    {
        using (Host host = new Host())
        {
            CmxwDesignerTool* tool;
            CmxwDesignerToolView* view = Module1.CreateDesignerToolView(&tool, null, host.Handle);
            DesignerView designer = (DesignerView)Host.ControlAt(view, 288);
            Button acquire = new Button { Text = "Acquire" };
            designer.Controls.Add(acquire);

            // The asserts expect these calls to act as GlobalInvoke's SelectAll, Copy and Paste
            // do: the pasted copy, moved 10 pixels right and down, becomes the whole selection.
            Module1.DesignerViewSelectAll(view);
            Module1.DesignerViewCopy(view);
            Module1.DesignerViewPaste(view);
            Control copy = designer.SelectedComponents[0];
            Assert.Equal(2, designer.Controls.Count);
            Assert.NotSame(acquire, copy);
            Assert.Same(designer, copy.Parent);
            // DesignerView copies a component by creating a new instance of its type and carrying
            // over only Text and Bounds.
            Assert.IsType<Button>(copy);
            Assert.Equal("Acquire", copy.Text);

            // Cut disposes the selected copy, which takes it out of Controls. The next paste lands
            // 20 pixels off acquire, because the clipboard kept the cut copy's bounds, which were
            // already 10 off.
            Module1.DesignerViewCut(view);
            Assert.Equal(new[] { acquire }, designer.Controls.Cast<Control>());
            Module1.DesignerViewPaste(view);
            Assert.Equal(2, designer.Controls.Count);

            // GlobalInvoke does not handle Undo, so it returns false and changes nothing.
            Assert.False(designer.GlobalInvoke(StandardCommands.Undo));
            Assert.Equal(2, designer.Controls.Count);
            Module1.DesignerViewSelectAll(view);
            Module1.DesignerViewDelete(view);
            Assert.Empty(designer.Controls);
        }
    }

    [Fact]
    public void FocusingTheDesignerViewSelectsTheDesigner()
    {
        using (Host host = new Host())
        {
            CmxwDesignerTool* tool;
            CmxwDesignerToolView* view = Module1.CreateDesignerToolView(&tool, null, host.Handle);
            DesignerView designer = (DesignerView)Host.ControlAt(view, 288);
            host.FocusElsewhere();

            Host.WindowOf(view).Focus();

            // Active is set to true only in DoSelect, so focusing the window has to reach it.
            Assert.True(designer.Focused);
            Assert.True(designer.Active);
        }
    }

    [Fact]
    public void AToolboxClickActivatesItsViewUntilTheViewIsDestroyed()
    {
        using (Host host = new Host())
        {
            CmxwToolboxTool* tool;
            CmxwToolboxToolView* view = Module1.CreateToolboxToolView(&tool, null, host.Handle);
            Toolbox toolbox = (Toolbox)Host.ControlAt(view, 288);
            Control other = host.FocusElsewhere();

            toolbox.OnUserClick(toolbox, EventArgs.Empty);
            Assert.True(toolbox.Focused);
            // Focus moves away first, so the last assert shows that the second click no longer
            // focuses the toolbox.
            other.Focus();
            Module1.ToolboxViewOnDestroy(view);
            toolbox.OnUserClick(toolbox, EventArgs.Empty);

            Assert.False(toolbox.Focused);
            Assert.False(Host.WindowOf(view).AllowDrop);
        }
    }

    [Fact]
    public void DestroyingThePropertiesViewRevokesItsDrops()
    {
        using (Host host = new Host())
        {
            CmxwPropertiesTool* tool;
            CmxwPropertiesToolView* view = Module1.CreatePropertiesToolView(&tool, null, host.Handle);
            Assert.True(Host.WindowOf(view).AllowDrop);

            Module1.PropertiesViewOnDestroy(view);

            Assert.False(Host.WindowOf(view).AllowDrop);
        }
    }
}
