// Stand-in for NI's AddMachine dialog: asks for a machine's name, to add it or, as the delete dialog, to remove it.
using System.Windows.Forms;

namespace NationalInstruments.SignalExpress.Plugins
{
    public class AddMachine : Form
    {
        private readonly TextBox name = new TextBox { Dock = DockStyle.Top };
        private readonly Button ok = new Button { DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        private bool deleteDialog;

        public AddMachine()
        {
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(buttons);
            Controls.Add(name);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(280, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            DeleteDialog = false;
        }

        public string MachineName => name.Text;

        public bool DeleteDialog
        {
            get => deleteDialog;
            set
            {
                deleteDialog = value;
                Text = value ? "Remove Machine" : "Add Machine";
                ok.Text = value ? "Remove" : "Add";
            }
        }
    }
}
