// Stand-in for NI's ChannelView (the shared-variable table control): one row per machine of its table, shown in
// one of the list's view types; it exports its rows to a CSV file that Excel opens and imports machines from one.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.NetworkVariable;

namespace NationalInstruments.SignalExpress.Plugins
{
    public class ChannelView : ListView
    {
        public ChannelView()
        {
            View = View.Details;
            Columns.Add("Machine", 200);
        }

        public SharedVarTable SharedVarTable { get; } = new SharedVarTable();

        public IList<View> AvailableViewTypes { get; } = new[] { View.Details, View.List, View.SmallIcon, View.LargeIcon };

        public View VisibleViewType
        {
            get => View;
            set => View = value;
        }

        public string ExcelFile { get; set; } = "SharedVariables.csv";

        public void ValidateState()
        {
            if (Items.Cast<ListViewItem>().Select(item => item.Text).SequenceEqual(SharedVarTable.Machines))
            {
                return;
            }
            Items.Clear();
            foreach (string machine in SharedVarTable.Machines)
            {
                Items.Add(machine);
            }
        }

        public void ExportToExcel()
        {
            File.WriteAllLines(ExcelFile, new[] { "Machine" }.Concat(SharedVarTable.Machines));
        }

        public void ImportFromExcel()
        {
            if (!File.Exists(ExcelFile))
            {
                return;
            }
            foreach (string machine in File.ReadLines(ExcelFile).Skip(1))
            {
                SharedVarTable.AddMachine(machine);
            }
        }
    }
}
