/*
 * Wraps a copy of one grid column for editing in a bound UI, much as the chart series wrapper does
 * for series fields. The constructor clones the column, then derives SupportFilter from its style.
 * Switching filtering off clears a set filter operator, and the applicable filter operators come
 * from FilterOperatorManager for the column's type, fetched once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Schema.V7_0;
using Sage.Desktop.Workspace.StyleManager;

namespace SyreFen
{
    public class ColumnWrapper : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion


        #region public properties

        public Column Column { get; set; }

        private Dictionary<Schema.V7_0.FilterOperator, string> _filterOperator;
        private string _sortDirection;
        private bool _supportFilter;

        /// <summary>
        /// The clone is stored first because SetSupportFilter reads DefaultStyle from it. As
        /// _supportFilter starts false, construction never clears an existing filter operator.
        /// </summary>
        public ColumnWrapper(Column column, Type columnType, string sortDirection)
        {
            this.Column = Clone(column);
            ColumnType = columnType;
            SortDirection = sortDirection;
            SetSupportFilter(DefaultStyle);
        }

        /// <summary>
        /// Copies nine properties onto a new Column; a null column gives a default Column. Any
        /// property not listed keeps its default on the copy.
        /// </summary>
        public static Column Clone(Column column)
        {
            Column clonedColumn = new Column();
            if (column != null)
            {
                clonedColumn.DefaultStyle = column.DefaultStyle;
                clonedColumn.DisplayName = column.DisplayName;
                clonedColumn.FieldName = column.FieldName;
                clonedColumn.FieldType = column.FieldType;
                clonedColumn.FilterOperator = column.FilterOperator;
                clonedColumn.IsAggregatable = column.IsAggregatable;
                clonedColumn.IsAlwaysHidden = column.IsAlwaysHidden;
                clonedColumn.IsSortable = column.IsSortable;
                clonedColumn.IsVisible = column.IsVisible;
            }

            return clonedColumn;
        }

        /// <summary>
        /// Only IsVisible, IsAlwaysHidden, FilterOperator and SupportFilter raise PropertyChanged;
        /// DisplayName, FieldName and IsAggregatable change the column silently.
        /// </summary>
        public bool IsVisible
        {
            get { return Column.IsVisible;  }
            set
            {
                Column.IsVisible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsVisible"));
            }
        }

        public string DisplayName
        {
            get { return Column.DisplayName; }
            set { Column.DisplayName = value; }
        }

        public string FieldName
        {
            get { return Column.FieldName; }
            set { Column.FieldName = value; }
        }

        /// <summary>
        /// Setting the style re-evaluates SupportFilter from the style registry.
        /// </summary>
        public string DefaultStyle
        {
            get { return Column.DefaultStyle; }
            set
            {
                Column.DefaultStyle = value;
                SetSupportFilter(value);
            }
        }

        public bool IsAggregatable
        {
            get { return Column.IsAggregatable; }
            set
            {
                Column.IsAggregatable = value;
            }
        }

        public bool IsAlwaysHidden
        {
            get { return Column.IsAlwaysHidden; }
            set
            {
                Column.IsAlwaysHidden = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsAlwaysHidden"));
            }
        }

        public Schema.V7_0.FilterOperator FilterOperator
        {
            get { return Column.FilterOperator; }
            set 
            {
                Column.FilterOperator = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FilterOperator"));
            }
        }

        public Type ColumnType { get; set; }

        /// <summary>
        /// A change from true to false resets a set filter operator to NoFilter, which also raises
        /// FilterOperator. A repeated false, or a change to true, leaves the operator as it is.
        /// </summary>
        public bool SupportFilter
        {
            get { return _supportFilter; }
            set 
            {
                bool bIsChanged = SupportFilter && !value;
                _supportFilter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SupportFilter"));

                // if changed and filter has been set then clear it
                if (bIsChanged && !FilterOperator.Equals(Schema.V7_0.FilterOperator.NoFilter))
                {
                    FilterOperator = Schema.V7_0.FilterOperator.NoFilter;
                }
            }
        }

        /// <summary>
        /// Fetched on first read for ColumnType and kept; later changes to ColumnType are not
        /// reflected.
        /// </summary>
        public Dictionary<Schema.V7_0.FilterOperator, string> FilterOperators
        {
            get 
            {
                if (_filterOperator == null)
                {
                    _filterOperator = FilterOperatorManager.GetApplicableOperators(this.ColumnType);
                }

                return _filterOperator; 
            }
        }              

        public string SortDirection
        {
            get { return _sortDirection; }
            set { _sortDirection = value; }
        }

        #endregion

        #region private functions

        /// <summary>
        /// Uses the SupportFilter of the style registered under this name; when there is no
        /// registry or no match, filtering is allowed.
        /// </summary>
        private void SetSupportFilter(string format)
        {
            if (SyreFen.Styles.StyleManager.Factory.Styles != null && SyreFen.Styles.StyleManager.Factory.Styles.ContainsKey(format))
            {
                SupportFilter = SyreFen.Styles.StyleManager.Factory.Styles[format].SupportFilter;
            }
            else
            {
                SupportFilter = true;
            }
        }
        #endregion
    }
}
