// Stand-in for NI's EventViewer: the host's log. It lists the events of the types it views, keeps at most LogSize of
// them (the oldest go first), can show a summary line, shows the selected event's properties and sends the user to
// the selected event's source step ("Go to Source" in its menu, or a double-click).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NationalInstruments.SignalExpress.Plugins
{
    [Flags]
    public enum EventType
    {
        ClearLog = 1,
        Errors = 2,
        Warnings = 4,
        Notifications = 8,
        LogCleared = 16,
        Status = 32
    }

    public class EventItem
    {
        public delegate void GoToEventSourceHandler(object sender, long id);

        public EventItem(EventType type, string text, long sourceStep)
        {
            Type = type;
            Text = text;
            SourceItem = new Source(sourceStep);
        }

        public EventType Type { get; }

        public string Text { get; }

        public Source SourceItem { get; }

        public class Source
        {
            internal Source(long step)
            {
                Unknown = step;
            }

            public long Unknown { get; }

            public override string ToString() => "step " + Unknown;
        }
    }

    public class EventViewer : UserControl
    {
        private const EventType AllTypes = EventType.ClearLog | EventType.Errors | EventType.Warnings
            | EventType.Notifications | EventType.LogCleared | EventType.Status;
        private readonly List<EventItem> items = new List<EventItem>();
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly Label summary = new Label { Dock = DockStyle.Bottom, Visible = false };
        private int logSize = 1000;
        private EventType viewOnly = AllTypes;
        private bool showSummary;

        public EventViewer()
        {
            list.Columns.Add("Type", 90);
            list.Columns.Add("Event", 200);
            list.Columns.Add("Source", 80);
            list.ContextMenu = new ContextMenu(new[] { new MenuItem("Go to Source", OnGoToSource), new MenuItem("Properties", (sender, e) => ViewProperties()) });
            list.DoubleClick += OnListDoubleClick;
            Controls.Add(list);
            Controls.Add(summary);
        }

        public event EventItem.GoToEventSourceHandler GoToItemSource;

        public event EventHandler ViewCleared;

        public event EventHandler ItemDoubleClicked;

        public int LogSize
        {
            get => logSize;
            set
            {
                logSize = value;
                Fill();
            }
        }

        public EventType ViewOnly
        {
            get => viewOnly;
            set
            {
                viewOnly = value;
                Fill();
            }
        }

        public bool ShowSummary
        {
            get => showSummary;
            set
            {
                showSummary = value;
                summary.Visible = value;
            }
        }

        public EventItem SelectedItem => list.SelectedItems.Count == 0 ? null : (EventItem)list.SelectedItems[0].Tag;

        public void Add(EventItem item)
        {
            items.Add(item);
            Fill();
        }

        public void Clear()
        {
            items.Clear();
            Fill();
            ViewCleared?.Invoke(this, EventArgs.Empty);
        }

        public void ViewProperties()
        {
            EventItem item = SelectedItem;
            if (item == null)
            {
                return;
            }
            using (Form dialog = new Form { Text = "Event Properties" })
            {
                dialog.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = item });
                dialog.ShowDialog(this);
            }
        }

        internal void OnListDoubleClick(object sender, EventArgs e)
        {
            ItemDoubleClicked?.Invoke(this, EventArgs.Empty);
        }

        internal void OnGoToSource(object sender, EventArgs e)
        {
            EventItem item = SelectedItem;
            if (item != null)
            {
                GoToItemSource?.Invoke(this, item.SourceItem.Unknown);
            }
        }

        private void Fill()
        {
            items.RemoveRange(0, Math.Max(0, items.Count - logSize));
            list.BeginUpdate();
            list.Items.Clear();
            foreach (EventItem item in items.Where(item => (item.Type & viewOnly) != 0))
            {
                list.Items.Add(new ListViewItem(new[] { item.Type.ToString(), item.Text, item.SourceItem.ToString() }) { Tag = item });
            }
            list.EndUpdate();
            summary.Text = string.Join(", ", Enum.GetValues(typeof(EventType)).Cast<EventType>()
                .Select(type => type + ": " + items.Count(item => item.Type == type)));
        }
    }
}
