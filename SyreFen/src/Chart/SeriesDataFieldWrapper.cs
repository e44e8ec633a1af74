/*
 * Wraps a copy of one chart series field for editing in a bound UI, exposing its settings as
 * properties and raising PropertyChanged for some of them. The constructor clones the incoming
 * field, so edits through the wrapper reach the copy and not the caller's object. Whether the
 * field can be filtered follows its style: setting DefaultStyle looks the style up and updates
 * SupportFilter, which clears a filter operator when filtering is switched off. The list
 * properties draw their choices from the schema enums, minus the excluded names, and from the
 * filter-operator table for the field's type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Sage.Desktop.Workspace.StyleManager;
using Sage.Workspace.Core;

namespace SyreFen.Chart
{
    public class SeriesDataFieldWrapper : INotifyPropertyChanged
    {
        /// <summary>
        /// Enum names left out of FieldAggregatorList and ApplyFilterList respectively.
        /// </summary>
        private readonly string[] UNSUPPORTED_AGGREGATORS = { "Project", "None", "Value" };
        private readonly string[] UNSUPPORTED_FILTERAPPLYTIME = { "AfterGroup" };

        /// <summary>
        /// The clone must be stored before SetSupportFilter, which reads DefaultStyle from it.
        /// Because _supportFilter starts false, the SupportFilter setter sees no change from true
        /// to false here, so a filter operator already on the field is kept even when its style
        /// disallows filtering.
        /// </summary>
        public SeriesDataFieldWrapper(SeriesDataField seriesDataField, Type seriesDataFieldType, string sortDirection)
        {
            this.SeriesDataField = Clone(seriesDataField);
            SeriesDataFieldType = seriesDataFieldType;
            SortDirection = sortDirection;
            SetSupportFilter(DefaultStyle);
            _fieldAggregatorList = new List<string>();
        }

        /// <summary>
        /// Copies the listed properties onto a new SeriesDataField; a null argument gives a default
        /// one. Fields typed System.String, or with DateTime in the type name, get the Value
        /// aggregator whatever the source had. Example: FieldType
        /// "System.Nullable`1[System.DateTime]" forces Value, while "System.Decimal" keeps the
        /// source aggregator.
        /// </summary>
        public static SeriesDataField Clone(SeriesDataField SeriesDataField)
        {
            SeriesDataField clonedSeriesDataField = new SeriesDataField();

            if (SeriesDataField != null)
            {
                clonedSeriesDataField.AggregatorSpecified = SeriesDataField.AggregatorSpecified;
                clonedSeriesDataField.ApplyFilterSpecified = SeriesDataField.ApplyFilterSpecified;
                clonedSeriesDataField.DefaultStyle = SeriesDataField.DefaultStyle;
                clonedSeriesDataField.DisplayName = SeriesDataField.DisplayName;
                clonedSeriesDataField.FieldName = SeriesDataField.FieldName;
                clonedSeriesDataField.FilterOperator = SeriesDataField.FilterOperator;
                clonedSeriesDataField.IsAggregatable = SeriesDataField.IsAggregatable;
                clonedSeriesDataField.IsAlwaysHidden = SeriesDataField.IsAlwaysHidden;
                clonedSeriesDataField.IsSortable = SeriesDataField.IsSortable;
                clonedSeriesDataField.IsVisible = SeriesDataField.IsVisible;
                clonedSeriesDataField.MarkerFormat = SeriesDataField.MarkerFormat;
                clonedSeriesDataField.FilterFromValue = SeriesDataField.FilterFromValue;
                clonedSeriesDataField.FilterToValue = SeriesDataField.FilterToValue;
                clonedSeriesDataField.FieldType = SeriesDataField.FieldType;
                clonedSeriesDataField.ApplyFilter = SeriesDataField.ApplyFilter;
                clonedSeriesDataField.SeriesColour = SeriesDataField.SeriesColour;

                // this needs to be the last statement
                clonedSeriesDataField.Aggregator = ((SeriesDataField.FieldType == typeof(String).ToString()) || (SeriesDataField.FieldType.Contains("DateTime"))) ? Schema.V7_0.AggregationFunction.Value : SeriesDataField.Aggregator;
            }

            return clonedSeriesDataField;
        }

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

        public SeriesDataField SeriesDataField { get; set; }

        private Dictionary<Schema.V7_0.FilterOperator, string> _filterOperatorEx;
        private List<String> _fieldAggregatorList;
        private string _sortDirection;
        private bool _supportFilter;

        /// <summary>
        /// Only IsVisible, IsAlwaysHidden, FilterOperatorEx and SupportFilter raise
        /// PropertyChanged; the other setters write the field without raising anything themselves.
        /// </summary>
        public bool IsVisible
        {
            get { return SeriesDataField.IsVisible; }
            set
            {
                SeriesDataField.IsVisible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsVisible"));
            }
        }

        public string DisplayName
        {
            get { return SeriesDataField.DisplayName; }
            set { SeriesDataField.DisplayName = value; }
        }

        public string FieldName
        {
            get { return SeriesDataField.FieldName; }
            set { SeriesDataField.FieldName = value; }
        }

        /// <summary>
        /// Changing the style re-evaluates SupportFilter, which can in turn clear the filter
        /// operator.
        /// </summary>
        public string DefaultStyle
        {
            get { return SeriesDataField.DefaultStyle; }
            set
            {
                SeriesDataField.DefaultStyle = value;
                SetSupportFilter(value);
            }
        }

        public bool IsAggregatable
        {
            get { return SeriesDataField.IsAggregatable; }
            set
            {
                SeriesDataField.IsAggregatable = value;
            }
        }

        public bool IsAlwaysHidden
        {
            get { return SeriesDataField.IsAlwaysHidden; }
            set
            {
                SeriesDataField.IsAlwaysHidden = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsAlwaysHidden"));
            }
        }

        public Schema.V7_0.FilterOperator FilterOperatorEx
        {
            get { return SeriesDataField.FilterOperator; }
            set
            {
                SeriesDataField.FilterOperator = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FilterOperatorEx"));
            }
        }

        public string FilterFrom
        {
            get { return SeriesDataField.FilterFromValue; }
            set { SeriesDataField.FilterFromValue = value; }
        }

        public string FilterTo
        {
            get { return SeriesDataField.FilterToValue; }
            set { SeriesDataField.FilterToValue = value; }
        }

        public string MarkerFormat
        {
            get { return SeriesDataField.MarkerFormat; }
            set { SeriesDataField.MarkerFormat = value; }
        }

        public Schema.V7_0.AggregationFunction FieldAggregator
        {
            get { return SeriesDataField.Aggregator; }
            set { SeriesDataField.Aggregator = value; }
        }

        public Schema.V7_0.FilterApplyTime ApplyFilter
        {
            get { return SeriesDataField.ApplyFilter; }
            set { SeriesDataField.ApplyFilter = value; }
        }

        /// <summary>
        /// Returns an empty string instead of null when no colour is set.
        /// </summary>
        public string SeriesColour
        {
            get
            {
                if (SeriesDataField.SeriesColour == null)
                    return "";
                else
                    return SeriesDataField.SeriesColour;
            }
            set
            {
                SeriesDataField.SeriesColour = value;
            }
        }

        public Type SeriesDataFieldType { get; set; }

        /// <summary>
        /// True for the types the chart helper accepts as chart data, except DateTime and
        /// DateTime?, which ChartFieldGroup treats as filter-only.
        /// </summary>
        public bool IsSeriesDataType
        {
            get
            {
                return Sage.Data.ChartFieldTypeHelper.IsChartDataType(SeriesDataFieldType)
                        && SeriesDataFieldType != typeof(DateTime?) && SeriesDataFieldType != typeof(DateTime);
            }
        }

        /// <summary>
        /// Classifies the field: series data types can be charted and filtered, strings and dates
        /// can only be filtered, and anything else is Unknown.
        /// </summary>
        public Sage.Data.ChartFieldType ChartFieldGroup
        {
            get
            {
                if (IsSeriesDataType)
                    return Sage.Data.ChartFieldType.SeriesAndFilter;
                else if (SeriesDataFieldType == typeof(string) || SeriesDataFieldType == typeof(DateTime?) || SeriesDataFieldType == typeof(DateTime))
                    return Sage.Data.ChartFieldType.FilterOnly;
                else
                    return Sage.Data.ChartFieldType.Unknown;
            }
        }

        /// <summary>
        /// Display label for ChartFieldGroup; Unknown gives an empty string.
        /// </summary>
        public string ChartFieldGroupName
        {
            get
            {
                switch (ChartFieldGroup)
                {
                    case Sage.Data.ChartFieldType.SeriesAndFilter:
                        return "Chart and Filter";
                    case Sage.Data.ChartFieldType.FilterOnly:
                        return "Filter Only";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Only a change from true to false counts. It resets a set filter operator to NoFilter,
        /// which also raises FilterOperatorEx. Setting false when the flag is already false leaves
        /// the operator alone.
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
                if (bIsChanged && !FilterOperatorEx.Equals(Schema.V7_0.FilterOperator.NoFilter))
                {
                    FilterOperatorEx = Schema.V7_0.FilterOperator.NoFilter;
                }
            }
        }

        /// <summary>
        /// Computed once from SeriesDataFieldType on first read; changing the type afterwards does
        /// not refresh it.
        /// </summary>
        public Dictionary<Schema.V7_0.FilterOperator, string> FilterOperatorsEx
        {
            get
            {
                if (_filterOperatorEx == null)
                {
                    _filterOperatorEx = FilterOperatorManagerEx.GetApplicableOperators(this.SeriesDataFieldType);
                }

                return _filterOperatorEx;
            }
        }

        /// <summary>
        /// Filled on first read with the AggregationFunction names not in UNSUPPORTED_AGGREGATORS,
        /// and refilled whenever the list is found empty. Callers get the stored list itself, so
        /// any changes they make persist.
        /// </summary>
        public List<String> FieldAggregatorList
        {
            get
            {
                if (_fieldAggregatorList.Count == 0)
                {
                    // get aggregators
                    string[] aggregatorStrings = Enum.GetNames(typeof(Schema.V7_0.AggregationFunction));
                    foreach (string tmpAggregator in aggregatorStrings)
                    {
                        if (!UNSUPPORTED_AGGREGATORS.Contains(tmpAggregator))
                        {
                            _fieldAggregatorList.Add(tmpAggregator);
                        }
                    }
                }

                return _fieldAggregatorList;
            }
        }

        /// <summary>
        /// Rebuilt on every read. It maps each FilterApplyTime name except AfterGroup to a label:
        /// "After" for WithQuery, compared ignoring case, and "Before" for every other name.
        /// </summary>
        public Dictionary<string, string> ApplyFilterList
        {
            get
            {
                Dictionary<string, string> fieldApplyFilterList = new Dictionary<string, string>();

                // get filter apply times
                string[] applyFilterNames = Enum.GetNames(typeof(Schema.V7_0.FilterApplyTime));
                foreach (string applyFilterName in applyFilterNames)
                {
                    if (!UNSUPPORTED_FILTERAPPLYTIME.Contains(applyFilterName))
                    {
                        fieldApplyFilterList.Add(applyFilterName, (string.Compare(applyFilterName, Schema.V7_0.FilterApplyTime.WithQuery.ToString(), true) == 0) ? "After" : "Before");
                    }
                }

                return fieldApplyFilterList;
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
        /// Takes SupportFilter from the style registered under the given name; when there is no
        /// registry or no such style, filtering is allowed.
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
