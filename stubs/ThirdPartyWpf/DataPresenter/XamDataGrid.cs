// Stand-in for the third-party data presenter grid (XamDataGrid), over WPF's DataGrid: it shows
// its DataSource through its field layout (declared, or generated from the items' properties),
// keeps the active and selected records and raises the cell-updated, field-layout-initialized
// and initialize-record events.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Infragistics.Windows.DataPresenter.Events;

namespace Infragistics.Windows.DataPresenter
{
    public class XamDataGrid : DataGrid
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(IEnumerable), typeof(XamDataGrid),
                new PropertyMetadata(null, (d, e) => ((XamDataGrid)d).OnDataSourceChanged((IEnumerable)e.NewValue)));

        private FieldLayout _initializedLayout;

        public XamDataGrid()
        {
            AutoGenerateColumns = false;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
            SelectedItems = new SelectedItemsCollection(this);
            GroupStyle.Add(System.Windows.Controls.GroupStyle.Default);
            LoadingRow += (s, e) => InitializeRecord?.Invoke(this, new InitializeRecordEventArgs(RecordFor(e.Row.Item)));
            CommandBindings.Add(new CommandBinding(DataPresenterCommands.RecordFirstDisplayed, (s, e) =>
            {
                if (Items.Count > 0)
                {
                    ScrollIntoView(Items[0]);
                }
            }));
        }

        public event EventHandler<CellUpdatedEventArgs> CellUpdated;

        public event EventHandler<FieldLayoutInitializedEventArgs> FieldLayoutInitialized;

        public event EventHandler<InitializeRecordEventArgs> InitializeRecord;

        public IEnumerable DataSource
        {
            get { return (IEnumerable)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public FieldLayoutCollection FieldLayouts { get; } = new FieldLayoutCollection();

        public FieldLayoutSettings FieldLayoutSettings { get; set; } = new FieldLayoutSettings();

        public FieldSettings FieldSettings { get; set; } = new FieldSettings();

        /// <summary>
        /// Stored only in this stub; no group-by area is shown or hidden by it, unlike
        /// Infragistics.
        /// </summary>
        public GroupByAreaLocation GroupByAreaLocation { get; set; }

        public new SelectedItemsCollection SelectedItems { get; }

        /// <summary>The record of the selected item, or null.</summary>
        public Record ActiveRecord
        {
            get { return SelectedItem == null ? null : RecordFor(SelectedItem); }
            // Only a DataRecord can become active here; a GroupByRecord gives null and clears the
            // selection, while Infragistics can activate group records too.
            set { SelectedItem = (value as DataRecord)?.DataItem; }
        }

        /// <summary>The top-level records: the groups of a grouped grid, otherwise one per item.</summary>
        public RecordCollection Records
        {
            get
            {
                var records = Items.Groups != null
                    ? Items.Groups.Cast<CollectionViewGroup>().Select(g => (Record)new GroupByRecord(this, g))
                    : Items.Cast<object>().Select(i => (Record)RecordFor(i));
                return new RecordCollection(records.ToList());
            }
        }

        internal IList SelectedDataItems
        {
            get { return base.SelectedItems; }
        }

        public void ExecuteCommand(RoutedCommand command)
        {
            command.Execute(null, this);
        }

        internal DataRecord RecordFor(object dataItem)
        {
            // Each lookup builds a new DataRecord, so comparing records by reference fails;
            // Infragistics keeps one record per data item.
            return new DataRecord(this, dataItem);
        }

        internal CollectionViewGroup GroupOf(object dataItem)
        {
            return Items.Groups?.Cast<CollectionViewGroup>().FirstOrDefault(g => g.Items.Contains(dataItem));
        }

        internal void RaiseCellUpdated(Cell cell)
        {
            CellUpdated?.Invoke(this, new CellUpdatedEventArgs(cell));
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            BuildColumns();
        }

        private void OnDataSourceChanged(IEnumerable source)
        {
            ItemsSource = source;
            if (IsInitialized)
            {
                BuildColumns();
            }
        }

        /// <summary>Shows the fields of the first field layout, or of one generated from the items' properties.</summary>
        private void BuildColumns()
        {
            var source = DataSource;
            // Only the first declared layout is ever used here, while Infragistics can hold
            // several layouts and match each to the items it fits.
            var layout = FieldLayouts.FirstOrDefault() ?? _initializedLayout ?? new FieldLayout();
            if (layout.Fields.Count == 0 && FieldLayoutSettings.AutoGenerateFields && source != null)
            {
                var first = source.Cast<object>().FirstOrDefault();
                if (first != null)
                {
                    foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(first))
                    {
                        layout.Fields.Add(new Field { Name = property.Name, Label = property.DisplayName });
                    }
                }
            }

            if (!ReferenceEquals(_initializedLayout, layout) && layout.Fields.Count > 0)
            {
                _initializedLayout = layout;
                FieldLayoutInitialized?.Invoke(this, new FieldLayoutInitializedEventArgs(layout));
            }

            SelectionMode = FieldLayoutSettings.SelectionTypeRecord == SelectionType.Single ? DataGridSelectionMode.Single : DataGridSelectionMode.Extended;
            Columns.Clear();
            foreach (var field in layout.Fields.Where(f => f.Visibility == Visibility.Visible))
            {
                Columns.Add(new FieldColumn(this, layout, field));
            }

            var view = source == null ? null : CollectionViewSource.GetDefaultView(source);
            if (view != null && view.GroupDescriptions != null && view.GroupDescriptions.Count == 0)
            {
                foreach (var sort in layout.SortedFields)
                {
                    view.SortDescriptions.Add(new SortDescription(sort.FieldName, sort.Direction));
                    if (sort.IsGroupBy)
                    {
                        view.GroupDescriptions.Add(new PropertyGroupDescription(sort.FieldName));
                    }
                }
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataRecordPresenter();
        }

        /// <summary>A column showing one field through a cell value presenter.</summary>
        private class FieldColumn : DataGridColumn
        {
            private readonly XamDataGrid _grid;
            private readonly Field _field;
            private readonly FieldSettings _settings;

            public FieldColumn(XamDataGrid grid, FieldLayout layout, Field field)
            {
                _grid = grid;
                _field = field;
                _settings = field.Settings ?? new FieldSettings();
                var fallback = layout.FieldSettings ?? grid.FieldSettings;
                IsReadOnly = true;
                Header = new LabelPresenter
                {
                    Content = field.Label ?? field.Name,
                    Style = _settings.LabelPresenterStyle ?? fallback.LabelPresenterStyle ?? grid.FieldSettings.LabelPresenterStyle
                };
                AllowEdit = _settings.AllowEdit ?? fallback.AllowEdit ?? grid.FieldSettings.AllowEdit ?? true;
                PresenterStyle = _settings.CellValuePresenterStyle ?? fallback.CellValuePresenterStyle ?? grid.FieldSettings.CellValuePresenterStyle;
            }

            private bool AllowEdit { get; }

            private Style PresenterStyle { get; }

            protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
            {
                var record = _grid.RecordFor(dataItem);
                var presenter = new CellValuePresenter { DataContext = record, IsReadOnly = !AllowEdit };
                if (PresenterStyle != null)
                {
                    presenter.Style = PresenterStyle;
                }

                var property = dataItem == null ? null : TypeDescriptor.GetProperties(dataItem)[_field.Name];
                if (property != null)
                {
                    var writable = !property.IsReadOnly && AllowEdit;
                    presenter.SetBinding(CellValuePresenter.ValueProperty, new Binding("DataItem." + _field.Name)
                    {
                        Mode = writable ? BindingMode.TwoWay : BindingMode.OneWay,
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                        NotifyOnSourceUpdated = true
                    });
                    // With the PropertyChanged trigger, this raises CellUpdated for each value
                    // pushed to the item, which can be every keystroke. Infragistics raises it
                    // once a cell's edit is committed.
                    Binding.AddSourceUpdatedHandler(presenter, (s, e) => _grid.RaiseCellUpdated(record.Cells[_field]));
                }

                return presenter;
            }

            protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
            {
                return GenerateElement(cell, dataItem);
            }
        }
    }

    public class FieldLayoutCollection : System.Collections.ObjectModel.ObservableCollection<FieldLayout>
    {
    }
}
