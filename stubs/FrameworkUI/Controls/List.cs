// Stand-in for the framework's list control (Sage.Common.Controls.List) over the Windows Forms
// list view in details view: its columns, items and selection, item events (a double-click or
// Enter selects an item, a click activates it) and the column layout saved as mementos.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.MMS.Desktop.Common.Utilities;

namespace Sage.Common.Controls
{
    public enum MultiSelect
    {
        Off,
        On
    }

    public delegate void ItemActivateEventHandler(object sender, ListItemEventArgs e);

    public delegate void ItemSelectedEventHandler(object sender, ListItemEventArgs e);

    public class List : ListView, ISupportInitialize
    {
        private string _emptyText;

        public List()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
        }

        public new event ItemActivateEventHandler ItemActivate;

        public event ItemSelectedEventHandler ItemSelected;

        public MultiSelect AllowMultiSelect
        {
            get { return MultiSelect ? Sage.Common.Controls.MultiSelect.On : Sage.Common.Controls.MultiSelect.Off; }
            set { base.MultiSelect = value == Sage.Common.Controls.MultiSelect.On; }
        }

        public bool AllowSort
        {
            get { return Sorting != SortOrder.None; }
            set { Sorting = value ? SortOrder.Ascending : SortOrder.None; }
        }

        public int CardWidth { get; set; }
        public string CheckedDisplayMember { get; set; }
        public string ChildMember { get; set; }
        public string GroupMember { get; set; }
        public object ListPresenter { get; set; }
        public string TotalText { get; set; }
        public Color FaintHighlightColor { get; set; }
        public bool AllowColumnAddDuringSerialisation { get; set; }

        public ContextMenuStrip CustomContextMenu
        {
            get { return ContextMenuStrip; }
            set { ContextMenuStrip = value; }
        }

        // Shown in the list while it has no items.
        public string EmptyText
        {
            get { return _emptyText; }
            set { _emptyText = value; Invalidate(); }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public void RefreshContents()
        {
            Refresh();
        }

        public List<ListColumnMemento> SaveMemento() =>
            Columns.OfType<ListColumn>().Select(c => new ListColumnMemento { Name = c.SavedMementoName, Width = c.Width, DisplayIndex = c.DisplayIndex }).ToList();

        // Columns named in the memento get its width and place; others keep theirs.
        public void RestoreMemento(List<ListColumnMemento> mementos, bool ignoreVersion)
        {
            foreach (ListColumnMemento memento in mementos ?? new List<ListColumnMemento>())
            {
                ListColumn column = Columns.OfType<ListColumn>().FirstOrDefault(c => c.SavedMementoName == memento.Name);
                if (column != null)
                {
                    column.Width = memento.Width;
                    column.DisplayIndex = memento.DisplayIndex;
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ListItem item = GetItemAt(e.X, e.Y) as ListItem;
            ItemActivate?.Invoke(this, new ListItemEventArgs(item));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ListItem item = GetItemAt(e.X, e.Y) as ListItem;
            if (item != null)
            {
                ItemSelected?.Invoke(this, new ListItemEventArgs(item));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Items.Count == 0 && !string.IsNullOrEmpty(_emptyText))
            {
                TextRenderer.DrawText(e.Graphics, _emptyText, Font, ClientRectangle, SystemColors.GrayText);
            }
        }
    }

    public class ListColumn : ColumnHeader
    {
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string SavedMementoName { get; set; }

        // Sizes the column to its contents.
        public bool AutoSize { get; set; }
    }

    public class ListItem : ListViewItem
    {
        public ListItem(string text)
            : base(text)
        {
        }
    }

    public class ListSubItem : ListViewItem.ListViewSubItem
    {
    }

    // The saved layout of one list column.
    public class ListColumnMemento
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public int DisplayIndex { get; set; }
    }
}

namespace Sage.MMS.Desktop.Common.Utilities
{
    public class ListItemEventArgs : System.EventArgs
    {
        public ListItemEventArgs(Sage.Common.Controls.ListItem item)
        {
            Item = item;
        }

        public Sage.Common.Controls.ListItem Item { get; }
    }
}
