// Stand-in for NI's DesignerView: a design surface whose components are its child controls. A click selects a
// component; the standard commands cut, copy, paste, select all and delete act on the selection, copies being kept
// on the view's own clipboard. The active designer is drawn with a frame, and its selection once it is validated.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NationalInstruments.SignalExpress.Plugins.Designer
{
    public class DesignerView : UserControl
    {
        private const int PasteOffset = 10;
        private readonly List<Control> selection = new List<Control>();
        private readonly List<Control> clipboard = new List<Control>();
        private bool selectionChanged;

        public DesignerView()
        {
            BackColor = Color.White;
        }

        public bool Active { get; private set; }

        public IList<Control> SelectedComponents => selection.AsReadOnly();

        public bool GlobalInvoke(CommandID command)
        {
            if (command.Equals(StandardCommands.Cut))
            {
                CopySelection();
                DeleteSelection();
            }
            else if (command.Equals(StandardCommands.Copy))
            {
                CopySelection();
            }
            else if (command.Equals(StandardCommands.Paste))
            {
                SelectComponents(clipboard.Select(component => Copy(component, PasteOffset)).ToArray());
                Controls.AddRange(selection.ToArray());
                selection.ForEach(component => component.BringToFront());
            }
            else if (command.Equals(StandardCommands.SelectAll))
            {
                SelectComponents(Controls.Cast<Control>().ToArray());
            }
            else if (command.Equals(StandardCommands.Delete))
            {
                DeleteSelection();
            }
            else
            {
                return false;
            }
            selectionChanged = true;
            return true;
        }

        public void DoSelect()
        {
            Active = true;
            Invalidate();
        }

        public void ValidateState()
        {
            if (selectionChanged)
            {
                selectionChanged = false;
                Invalidate();
            }
        }

        private void SelectComponents(Control[] components)
        {
            selection.Clear();
            selection.AddRange(components);
            selectionChanged = true;
        }

        private void CopySelection()
        {
            clipboard.Clear();
            clipboard.AddRange(selection.Select(component => Copy(component, 0)));
        }

        private void DeleteSelection()
        {
            selection.ForEach(component => component.Dispose());
            selection.Clear();
        }

        private static Control Copy(Control component, int offset)
        {
            Control copy = (Control)Activator.CreateInstance(component.GetType());
            copy.Text = component.Text;
            copy.Bounds = component.Bounds;
            copy.Left += offset;
            copy.Top += offset;
            return copy;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.MouseDown += (sender, args) => SelectComponents(new[] { (Control)sender });
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Active = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Control component in selection)
            {
                e.Graphics.DrawRectangle(Pens.Blue, Rectangle.Inflate(component.Bounds, 2, 2));
            }
            if (Active)
            {
                e.Graphics.DrawRectangle(Pens.Blue, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
