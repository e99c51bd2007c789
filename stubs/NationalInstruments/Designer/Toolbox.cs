// Stand-in for NI's designer Toolbox: lists the tool items and asks to be activated when the user clicks it.
using System;
using System.Windows.Forms;

namespace NationalInstruments.SignalExpress.Plugins.Designer
{
    public class Toolbox : ListBox
    {
        public Toolbox()
        {
            IntegralHeight = false;
            Items.AddRange(new object[] { "Pointer", "Button", "Label", "TextBox" });
            MouseDown += OnUserClick;
        }

        public event EventHandler ActivateMe;

        internal void OnUserClick(object sender, EventArgs e)
        {
            ActivateMe?.Invoke(this, EventArgs.Empty);
        }
    }
}
