// Stand-in for the third-party data presenter's field layouts: the fields (columns) a grid shows,
// their settings and the sorted / grouped fields, as the designer's XAML declares them.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Markup;

namespace Infragistics.Windows.DataPresenter
{
    public enum CellClickAction { Default, EditField }

    public enum SelectionType { Default, Single }

    public enum GroupByAreaLocation { Default, None }

    public struct FieldLength
    {
        /// <summary>
        /// The width is dropped in this stub, whereas Infragistics' FieldLength keeps it as its
        /// Value.
        /// </summary>
        public FieldLength(double value) { }
    }

    public class FieldSettings
    {
        public bool? AllowEdit { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public Style CellValuePresenterStyle { get; set; }

        public Style LabelPresenterStyle { get; set; }
    }

    public class FieldLayoutSettings
    {
        public bool AutoGenerateFields { get; set; } = true;

        public SelectionType SelectionTypeRecord { get; set; }
    }

    public class Field
    {
        public string Name { get; set; }

        public object Label { get; set; }

        public Visibility Visibility { get; set; } = Visibility.Visible;

        public FieldSettings Settings { get; set; }
    }

    public class UnboundField : Field
    {
    }

    public class FieldSortDescription
    {
        public string FieldName { get; set; }

        public ListSortDirection Direction { get; set; }

        public bool IsGroupBy { get; set; }
    }

    public class FieldCollection : ObservableCollection<Field>
    {
        /// <summary>The field of that name, or null.</summary>
        public Field this[string name]
        {
            get { return this.FirstOrDefault(f => f.Name == name); }
        }
    }

    [ContentProperty("Fields")]
    public class FieldLayout
    {
        public FieldCollection Fields { get; } = new FieldCollection();

        public Collection<FieldSortDescription> SortedFields { get; } = new Collection<FieldSortDescription>();

        public FieldSettings FieldSettings { get; set; } = new FieldSettings();
    }
}
