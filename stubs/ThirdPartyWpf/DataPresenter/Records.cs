// Stand-in for the third-party data presenter's records: a record per data item (its cells read
// and write the item's properties) and a record per group of a grouped grid.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace Infragistics.Windows.DataPresenter
{
    public abstract class Record
    {
        internal Record(XamDataGrid grid)
        {
            Grid = grid;
        }

        internal XamDataGrid Grid { get; }

        public abstract int Index { get; }

        public abstract Record ParentRecord { get; }

        public virtual bool HasChildren
        {
            get { return false; }
        }

        /// <summary>
        /// A plain flag in this stub that neither expands nor collapses anything. In Infragistics,
        /// setting it shows or hides the record's children.
        /// </summary>
        public bool IsExpanded { get; set; }
    }

    public class DataRecord : Record
    {
        internal DataRecord(XamDataGrid grid, object dataItem) : base(grid)
        {
            DataItem = dataItem;
            Cells = new CellCollection(this);
        }

        public object DataItem { get; }

        public CellCollection Cells { get; }

        /// <summary>The position among the records of its group, or of the grid when not grouped.</summary>
        public override int Index
        {
            get
            {
                var group = Grid.GroupOf(DataItem);
                return group != null ? group.Items.IndexOf(DataItem) : Grid.Items.IndexOf(DataItem);
            }
        }

        public override Record ParentRecord
        {
            get
            {
                var group = Grid.GroupOf(DataItem);
                // A new GroupByRecord is built on each read, so a record is never the same object
                // twice. Infragistics keeps one record object per item and group.
                return group == null ? null : new GroupByRecord(Grid, group);
            }
        }
    }

    public class GroupByRecord : Record
    {
        private readonly CollectionViewGroup _group;

        internal GroupByRecord(XamDataGrid grid, CollectionViewGroup group) : base(grid)
        {
            _group = group;
        }

        public override int Index
        {
            get { return Grid.Items.Groups.IndexOf(_group); }
        }

        public override Record ParentRecord
        {
            get { return null; }
        }

        /// <summary>The value the records of the group share.</summary>
        public object Value
        {
            get { return _group.Name; }
        }

        public override bool HasChildren
        {
            get { return _group.ItemCount > 0; }
        }

        public RecordCollection ChildRecords
        {
            get { return new RecordCollection(_group.Items.Select(i => (Record)Grid.RecordFor(i)).ToList()); }
        }

        public RecordCollection ViewableChildRecords
        {
            // Same as ChildRecords here. In Infragistics the viewable records leave out hidden
            // ones, such as those filtered out.
            get { return ChildRecords; }
        }
    }

    public class RecordCollection : ReadOnlyCollection<Record>
    {
        public RecordCollection(IList<Record> records) : base(records)
        {
        }
    }

    /// <summary>The value of one field of one record: the data item's property of the field's name.</summary>
    public class Cell
    {
        internal Cell(DataRecord record, Field field)
        {
            Record = record;
            Field = field;
        }

        public DataRecord Record { get; }

        public Field Field { get; }

        public object Value
        {
            get { return Property?.GetValue(Record.DataItem); }
            set { Property?.SetValue(Record.DataItem, value); }
        }

        private PropertyDescriptor Property
        {
            get { return Record.DataItem == null ? null : TypeDescriptor.GetProperties(Record.DataItem)[Field.Name]; }
        }
    }

    public class CellCollection
    {
        private readonly DataRecord _record;

        internal CellCollection(DataRecord record)
        {
            _record = record;
        }

        public Cell this[Field field]
        {
            get { return new Cell(_record, field); }
        }
    }

    /// <summary>The selected records of a grid.</summary>
    public class SelectedRecordCollection
    {
        private readonly XamDataGrid _grid;

        internal SelectedRecordCollection(XamDataGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _grid.SelectedDataItems.Count; }
        }

        public Record this[int index]
        {
            get { return _grid.RecordFor(_grid.SelectedDataItems[index]); }
        }

        public void Clear()
        {
            _grid.UnselectAll();
        }
    }

    public class SelectedItemsCollection
    {
        internal SelectedItemsCollection(XamDataGrid grid)
        {
            Records = new SelectedRecordCollection(grid);
        }

        public SelectedRecordCollection Records { get; }
    }
}
