/*
 * Implements a WPF editor that loads a chart content part's saved config, matches its series data
 * fields against the columns of the selected query definition, and lets the user edit chart
 * settings, field order, visibility, sort and label choices before writing them back. Construction
 * runs Initialize to build the option lists and wrapper collections, then InitializeControls to
 * push config values into the controls through ResetControls. The wrapper collections are shared
 * state: SeriesFields holds every field, the grid shows DataFieldSeriesDataFields, and the header
 * checkboxes act on the chart data subset. Edits raise IsDirty, and Save rebuilds the field order
 * from the grid, derives sorts, stamps a new view version when fields or sorts changed, serializes
 * the config and updates the repository.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;

using Sage.Common.Contracts;
using Sage.Common.LinqExtensions;
using Sage.Data;
using Sage.ObjectStore.Controls.WPF;
using Sage.Styling;
using Sage.Workspace.Core;

using Schema.V7_0;
using SyreFen.Styles;


using FilterOperator = Schema.V7_0.FilterOperator;

using ChartSeriesFormatManager = SyreFen.Chart.ChartFormatManager;
using SeriesDataFieldWrapper = SyreFen.Chart.SeriesDataFieldWrapper;
using StyleFactory = Sage.Desktop.Workspace.StyleManager.Factory;
using StyleNameConverter = SyreFen.Convert.StyleNameConverter;

using System.Text.RegularExpressions;


namespace SyreFen
{
    /// <summary>
    /// The designer for the Chart content part.
    /// Enables the user to modify the settings of a chart content part.
    /// </summary>
    public partial class ChartCommonViewDesigner : UserControl
    {
        #region Fields

        /// <summary>
        /// Temporary fix for 'None, Descending, Ascending' sort direction representation
        /// </summary>
        private const string SORT_DIRECTION_NON = "None";
        /// <summary>
        /// Sort direction labels held on each wrapper and offered through SortDirections; Save
        /// turns Ascending into an ascending Sort, Descending into a descending one, and skips
        /// None.
        /// </summary>
        private const string SORT_DIRECTION_ASCENDING = "Ascending";
        private const string SORT_DIRECTION_DSCENDING = "Descending";

        /// <summary>
        /// Control names compared against the sender's Name in the selection and checkbox handlers
        /// to tell which control raised the event; DESC_COMBOBOX and SORTFIELD_COMBOBOX hold the
        /// same name.
        /// </summary>
        private const string DESC_CHECKBOX = "checkboxDirectionDesc";
        private const string DESC_COMBOBOX = "comboSortFieldSelection";
        private const string LABELFIELD_COMBOBOX = "comboLabelFieldSelection";
        private const string SORTFIELD_COMBOBOX = "comboSortFieldSelection";
        /// <summary>
        /// Edit flag raised by the handlers through the IsDirty setter; the IsDirty getter combines
        /// it with _isSeriesDataFieldsDirty.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Query id to display name map loaded from QueryDefinitionFactory; the query combo's
        /// selected item is one of its pairs.
        /// </summary>
        private Dictionary<string, string> _queryDefinitions;
        private Dictionary<string, string> _markerFormatList;
        /// <summary>
        /// Marker type names keyed by their position in the MarkerTypes enum's value order,
        /// starting at 0.
        /// </summary>
        private Dictionary<int, string> _markerTypes;

        /// <summary>
        /// Currently selected query pair; a default pair with a null Key means no query is chosen,
        /// which InitializeControls checks before selecting anything.
        /// </summary>
        private KeyValuePair<string, string> _queryDefinition;
        private Dictionary<ChartType, string> _chartTypes;
        private bool _hasConfiguredTypeLayout;
        /// <summary>
        /// Every wrapper for the current query, first in config order and then new query columns;
        /// Save rebuilds it in grid order followed by the unused fields.
        /// </summary>
        private ObservableCollection<SeriesDataFieldWrapper> _seriesFields;
        private ObservableCollection<SeriesDataFieldWrapper> _textseriesDataFields;  //Value and Category Axis Data Fields
        private ObservableCollection<SeriesDataFieldWrapper> _dataAndTextDataFields; //Value Axis Data Fields
        private ObservableCollection<SeriesDataFieldWrapper> _dataOnlyDataFields; //Category Axis Data Fields
        /// <summary>
        /// Wrappers whose type is neither text/date nor a chart data type; they are not in the grid
        /// list but are still saved after the grid fields.
        /// </summary>
        private ObservableCollection<SeriesDataFieldWrapper> _unusedFields; //Unused Data Fields
        private ObservableCollection<SeriesDataFieldWrapper> _numericSeriesFields; //Numeric DataFields for Sorting
        private Dictionary<string, Brush> _chartBrushes;
        private Brush _trendLineColour;

        /// <summary>
        /// True only while SelectedPropertyChanged rewrites the header dependency properties; the
        /// bulk exclude and visible handlers do nothing while it is set.
        /// </summary>
        private bool _userCheckingSingle;
        /// <summary>
        /// True when Initialize found config fields missing from the query or query columns missing
        /// from the config; nothing clears it, so IsDirty then reads true even after IsDirty is set
        /// to false.
        /// </summary>
        private bool _isSeriesDataFieldsDirty;
        private List<string> _sortDirections;
        /// <summary>
        /// Header checkboxes located inside the grid's label presenters when they load;
        /// SelectCommand_Executed toggles them from the keyboard command.
        /// </summary>
        private CheckBox _excludeAllCheckBox;
        private CheckBox _isVisibleAllCheckBox;
        /// <summary>
        /// Set once a query loaded successfully; ResetControls shows the field editor only when it
        /// is true and the no-query message otherwise.
        /// </summary>
        private bool _designerAvailable;
        /// <summary>
        /// Grid field for FieldAggregator, cached from the first field layout that contains it.
        /// </summary>
        private Field _calcField;

        #endregion

        #region DependencyProperty

        /// <summary>
        /// IsExcludeAllChecked DependencyProperty
        /// </summary>
        public static readonly DependencyProperty IsExcludeAllCheckedProperty =
            DependencyProperty.Register("IsExcludeAllChecked", typeof(bool), typeof(ChartCommonViewDesigner));

        /// <summary>
        /// IsVisibleAllChecked DependencyProperty
        /// </summary>
        public static readonly DependencyProperty IsVisibleAllCheckedProperty =
            DependencyProperty.Register("IsVisibleAllChecked", typeof(bool), typeof(ChartCommonViewDesigner));

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters: Initialize fills the option lists and wrappers from the config before the
        /// XAML controls exist, and InitializeControls needs those controls to show the selected
        /// query, so it runs after InitializeComponent. IsDirty is reset after setup so only later
        /// edits count, though a true result from Initialize keeps the getter true.
        /// </summary>
        public ChartCommonViewDesigner(Schema.V7_0.View view, IContentPartDescription cpInfo, ChartContentPartConfig cpConfig, V7WorkspaceInfoRepository repository)
        {
            View = view;
            CpDesc = cpInfo;
            CpConfig = cpConfig;
            Repository = repository;
            _isSeriesDataFieldsDirty = Initialize();
            _sortDirections = new List<string>(new[] { SORT_DIRECTION_NON, SORT_DIRECTION_ASCENDING, SORT_DIRECTION_DSCENDING });
            this.InitializeComponent();

            InitializeControls();
            this.IsDirty = false;

            this.Loaded += ChartCommonViewDesigner_Loaded;

        }

        void ChartCommonViewDesigner_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.seriesDataFieldsdataGrid != null)
            {
                this.seriesDataFieldsdataGrid.Focus();
                //Set the data grid dirty to false only on loaded, so it won't affect the content part.
                this.IsDirty = false;
            }
        }

        #endregion

        #region Properties

        private IContentPartDescription CpDesc { get; set; }

        internal ChartContentPartConfig CpConfig { get; set; }

        private V7WorkspaceInfoRepository Repository { get; set; }

        private Schema.V7_0.View View { get; set; }

        /// <summary>
        /// The list of available data sources (query definitions)
        /// </summary>
        public Dictionary<string, string> QueryDefinitions
        {
            get { return _queryDefinitions; }
        }

        /// <summary>
        /// The list of Number Formats available for selection
        /// </summary>
        public Dictionary<string, string> FormatList
        {
            get { return StyleNameConverter.StylesList; }
        }

        /// <summary>
        /// The list of available chart types
        /// </summary>
        public Dictionary<ChartType, string> ChartTypes
        {
            get { return _chartTypes; }
        }

        /// <summary>
        /// The list of available colour brushes
        /// </summary>
        public Dictionary<string, Brush> ChartBrushes
        {
            get { return _chartBrushes; }
        }

        /// <summary>
        /// The Trendline Colour
        /// </summary>
        public Brush TrendLineColour
        {
            get { return _trendLineColour; }
            set { _trendLineColour = value; }
        }

        /// <summary>
        /// The list of available sort directions
        /// </summary>
        public List<string> SortDirections
        {
            get { return _sortDirections; }
        }

        /// <summary>
        /// List of all data fields
        /// </summary>
        public ObservableCollection<SeriesDataFieldWrapper> SeriesFields
        {
            get { return _seriesFields; }
        }

        public ObservableCollection<SeriesDataFieldWrapper> TextSeriesDataFields
        {
            get { return _textseriesDataFields; }
        }
        /// <summary> 
        /// Used for getting data fields, character field types and date time types data fields for chart
        /// </summary>
        public ObservableCollection<SeriesDataFieldWrapper> DataFieldSeriesDataFields
        {
            get { return _dataAndTextDataFields; }
        }

        public ObservableCollection<SeriesDataFieldWrapper> NumericSeriesDataFields
        {
            get { return _numericSeriesFields; }
        }

        /// <summary>
        /// The list of Marker Formats available for selection
        /// </summary>
        public Dictionary<string, string> MarkerFormatList
        {
            get { return _markerFormatList; }
        }

        /// <summary>
        /// The list of Marker Types available for selection
        /// </summary>
        public Dictionary<int, string> MarkerTypes
        {
            get { return _markerTypes; }
        }

        #endregion

        #region IsDirty Property

        /// <summary>
        /// Reads true if the user edited something or the loaded fields did not match the query;
        /// the setter changes only the edit flag.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty || _isSeriesDataFieldsDirty; }
            set { _isDirty = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only the data source choice is checked; with nothing selected the user is told, focus
        /// moves to the query combo and false is returned.
        /// </summary>
        public bool Validate()
        {
            bool returnValue = true;

            if (queryDefinitionComboBox.SelectedItem == null)
            {
                System.Windows.MessageBox.Show("You have not selected a data source.", "Invalid Datasource",
                          MessageBoxButton.OK, MessageBoxImage.Exclamation);
                queryDefinitionComboBox.Focus();
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Saves the properties of the designer back to the associated chart content part content part and does a Repository.UpdateView
        /// </summary>
        public bool Save(IContentPartDescription cpDesc, Type configType)
        {
            //To make sure the the last cell changes are saved.
            seriesDataFieldsdataGrid.ExecuteCommand(DataPresenterCommands.RecordFirstDisplayed);

            // Rebuilds SeriesFields in the grid's current order followed by the unused fields, so
            // the version check and the array below see the user's ordering; the count equals grid
            // fields plus unused fields.
            SaveDataSeriesSequence(SeriesFields, _dataAndTextDataFields, _unusedFields);

            List<Sort> sorts = new List<Sort>();

            // A supplied description overwrites the id and caption on both the stored view and
            // this designer's description; the view type comes from the designer's own
            // description.
            if (cpDesc != null)
            {
                View.Id = CpDesc.ID = cpDesc.ID;
                View.Caption = CpDesc.Caption = cpDesc.Caption;
                View.Type = CpDesc.ContentPartType;
            }


            // Update the config
            // Series Data Fields

            int index = 0;

            // Evaluated before CpConfig.SeriesDataFields is replaced, so it compares the
            // previously saved fields with the new order.
            bool newVersionRequired = NewVersionRequired(SeriesFields);

            // The array is sized from SeriesFields and filled from DataFieldSeriesDataFields,
            // followed by the unused fields.
            CpConfig.SeriesDataFields = new SeriesDataField[SeriesFields.Count];

            // Grid fields fill the array first in their on-screen order, each field cloned from
            // its wrapper; each non-None direction becomes a Sort, so sorts keep the grid order
            // too.
            foreach (var item in DataFieldSeriesDataFields)
            {
                CpConfig.SeriesDataFields[index++] = SeriesDataFieldWrapper.Clone(item.SeriesDataField);

                if (item.SortDirection != SORT_DIRECTION_NON)
                {
                    var sort = new Sort();
                    sort.name = item.SeriesDataField.FieldName;
                    sort.ascending = (item.SortDirection == SORT_DIRECTION_ASCENDING);
                    sorts.Add(sort);
                }
            }


            // Unused fields fill the remaining slots, so index ends at SeriesFields.Count.
            foreach (var item in _unusedFields)
            {
                CpConfig.SeriesDataFields[index++] = SeriesDataFieldWrapper.Clone(item.SeriesDataField);
            }

            var sortsArray = sorts.ToArray();
            // A field change already forces a new version, so the sort comparison runs only when
            // the fields matched; it also runs before CpConfig.Sorts is overwritten so it sees the
            // saved sorts.
            if (!newVersionRequired)
            {
                newVersionRequired = NewVersionRequired(sortsArray);
            }

            // A new random version id is stamped on the view only when something changed and the
            // designer has its own description.
            if (newVersionRequired && CpDesc != null)
            {
                View.Version = Guid.NewGuid().ToString();
            }

            CpConfig.Sorts = sortsArray;
            View.Any = ContentPartConfigHelper.SerializeConfig(CpConfig, configType);

            // The view carrying the serialized config is written back; the method returns true
            // whenever this call returns without throwing.
            Repository.UpdateView(View);

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the member variables and controls
        /// </summary>
        /// <returns>Whether query definition contains additional Series Data Fields that are not part of config</returns>
        private bool Initialize()
        {

            bool returnVal = false;

            try
            {
                try
                {
                    // Any failure reading the available queries is rethrown with a user-facing
                    // message, which the outer catch displays.
                    _queryDefinitions = (Dictionary<string, string>)QueryDefinitionFactory.AvailableQueries;
                }
                catch (Exception)
                {
                    throw new Exception("There has been a problem loading the list of available queries.\rPlease check your installation");
                }
                _seriesFields = new ObservableCollection<SeriesDataFieldWrapper>();
                _textseriesDataFields = new ObservableCollection<SeriesDataFieldWrapper>();
                _dataOnlyDataFields = new ObservableCollection<SeriesDataFieldWrapper>();
                _dataAndTextDataFields = new ObservableCollection<SeriesDataFieldWrapper>();
                _numericSeriesFields = new ObservableCollection<SeriesDataFieldWrapper>();
                _unusedFields = new ObservableCollection<SeriesDataFieldWrapper>();

                _chartTypes = new Dictionary<ChartType, string>();
                // Chart types are listed in enum order, keyed by value with the enum name as
                // display text, minus the five names filtered below.
                foreach (ChartType type in Enum.GetValues(typeof(ChartType)))
                {

                    //Bubble, ScatterLine, Cylinder, CylinderBar and Point are not offered in the designer.
                    string[] notSupported = { "Bubble", "ScatterLine", "Cylinder", "CylinderBar", "Point" };
                    string typeName = Enum.GetName(typeof(ChartType), type);
                    if (!notSupported.Contains(typeName))
                        _chartTypes.Add(type, typeName);
                }
                _chartBrushes = GetColourBrushes();
                _markerFormatList = ChartSeriesFormatManager.ChartSeriesFormats;
                _markerTypes = new Dictionary<int, string>();

                Array markerTypeValues = Enum.GetValues(typeof(MarkerTypes));
                // Positions 0 to n-1 become the keys, so a key is the index of the marker type in
                // the enum's value order.
                for (int position = 0; position <= markerTypeValues.GetUpperBound(0); position++)
                {
                    _markerTypes.Add(position, markerTypeValues.GetValue(position).ToString());
                }

                // Fields are loaded only when the config names a query; otherwise the designer
                // stays unavailable until the user picks one.
                if (!string.IsNullOrEmpty(CpConfig.DefinitionId))
                {
                    _queryDefinition = GetQueryDefinitionKVP(CpConfig.DefinitionId);
                    returnVal = InitializeSeriesDataFields(CpConfig.SeriesDataFields, CpConfig.DefinitionId);
                    _designerAvailable = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing query or two config fields with the same name,
                // marks the designer unavailable and shows the message; the method then returns
                // false because returnVal was not yet assigned.
                _designerAvailable = false;
                ShowErrorMessage(ex);
            }

            return returnVal;
        }

        /// <summary>
        /// Collects linear gradient brushes from the shared chart brush resources and orders them
        /// by the number after a leading B. Values of other brush types and keys containing Brush
        /// are ignored.
        /// </summary>
        private Dictionary<string, Brush> GetColourBrushes()
        {
            Dictionary<string, Brush> lingbrushes = new Dictionary<string, Brush>();

            ResourceDictionary objResDict = ControlStylesProvider.GetProvider().ChartBrushes;
            foreach (System.Collections.DictionaryEntry kvp in objResDict)
            {

                if (kvp.Value.GetType() == typeof(LinearGradientBrush) && !kvp.Key.ToString().Contains("Brush"))
                {
                    lingbrushes.Add(kvp.Key.ToString(), (LinearGradientBrush)kvp.Value);
                }
            }
            Dictionary<string, Brush> brushes = new Dictionary<string, Brush>();
            // Pass num picks the first key whose number equals num. Example: for key B3_X,
            // TrimStart gives 3_X and the underscore sits at 2 in the original key, so
            // Substring(0, 1) yields 3 and the brush is added on pass 3. Numbers above the
            // gradient count and repeats of a number are never added.
            for (int num = 1; num <= lingbrushes.Count; num++)
            {
                foreach (var kvp in lingbrushes)
                {
                    if (kvp.Key.ToString().IndexOf("B") == 0 && kvp.Key.ToString().Contains("_"))
                    {
                        string strKey = kvp.Key.ToString().TrimStart('B').Substring(0, kvp.Key.ToString().IndexOf('_') - 1);
                        if (strKey.Length > 0 && strKey == num.ToString())
                        {
                            brushes.Add(kvp.Key.ToString(), (LinearGradientBrush)kvp.Value);
                            break;
                        }
                    }
                }
            }

            // A White entry keyed None closes the list, after all numbered brushes.
            brushes.Add(SORT_DIRECTION_NON, Brushes.White);
            return brushes;
        }


        /// <summary>
        /// Returns the first saved sort whose name equals the field name exactly, or null when
        /// there are no sorts or no match.
        /// </summary>
        private Sort GetColumnSort(string fieldName)
        {
            Sort sort = null;
            if (CpConfig.Sorts != null && CpConfig.Sorts.Length > 0)
            {
                foreach (Sort columnSort in CpConfig.Sorts)
                {
                    if (columnSort.name == fieldName)
                    {
                        sort = columnSort;
                        break;
                    }
                }
            }
            return sort;
        }

        /// <summary>
        /// Builds the wrapper lists for one query. With a config array, fields still in the query
        /// keep config order and their saved sort direction, and missing ones are dropped; with
        /// null, as from InitializeView, every column gets defaults. Returns true when config and
        /// query differed, and throws when the query cannot be created.
        /// </summary>
        private bool InitializeSeriesDataFields(SeriesDataField[] seriesDataFields, string queryDefinitionId)
        {
            bool returnVal = false;
            Dictionary<string, SeriesDataField> seriesDataFieldsConfigList = new Dictionary<string, SeriesDataField>();

            QueryDefinition querydef = null;

            // Success is judged by querydef being non-null afterwards rather than by the call's
            // return value.
            QueryDefinitionFactory.TryCreateNew(out querydef, queryDefinitionId);

            //if query is available get the column info
            if (querydef != null)
            {
                if (seriesDataFields != null)
                {
                    // Keyed by FieldName, so two config fields with the same name make
                    // ToDictionary throw, which Initialize reports.
                    seriesDataFieldsConfigList = seriesDataFields.ToDictionary<SeriesDataField, string>(p => p.FieldName);

                    //Find SeriesDataFields that are in the config and present in the query
                    foreach (SeriesDataField sdf in seriesDataFields)
                    {
                        if (querydef.ColumnDescriptors.ContainsKey(sdf.FieldName))
                        {
                            string sortDirection = SORT_DIRECTION_NON;
                            Sort sort = GetColumnSort(sdf.FieldName);
                            if (sort != null)
                            {
                                if (sort.ascending)
                                {
                                    sortDirection = SORT_DIRECTION_ASCENDING;
                                }
                                else
                                {
                                    sortDirection = SORT_DIRECTION_DSCENDING;
                                }
                            }
                            var newValue = new SeriesDataFieldWrapper(sdf, querydef.ColumnDescriptors[sdf.FieldName].ColumnType, sortDirection);
                            newValue.PropertyChanged += SelectedPropertyChanged;
                            SeriesFields.Add(newValue);
                        }
                        else
                        {
                            // A config field the query no longer has is left out and flags the
                            // result as changed.
                            returnVal = true;
                        }
                    }
                }

                //Find SeriesDataFields that are present in the query but not in the config
                foreach (var item in querydef.ColumnDescriptors)
                {
                    // Example: config holds A and B, query has A and C: A is wrapped from config,
                    // B is dropped, C is appended with defaults, and the result is true.
                    if (!seriesDataFieldsConfigList.ContainsKey(item.Key))
                    {
                        SeriesFields.Add(CreateSeriesDataFieldWrapper(null, item.Value));
                        returnVal = true;
                    }
                }

                // Grid binding for the data field dropdown for grid.
                // Only get the : Character data field types, DateTime,  Datetime? Fields from the above
                _textseriesDataFields.Clear();
                _dataAndTextDataFields.Clear();
                _dataOnlyDataFields.Clear();
                _numericSeriesFields.Clear();
                _unusedFields.Clear();

                // Text and date types go to the text list and chart data types to the chart list;
                // a type can land in both, and one matching neither goes to the unused list.
                foreach (SeriesDataFieldWrapper item in _seriesFields)
                {
                    bool isFound = false;
                    if (item.SeriesDataFieldType == typeof(string) || item.SeriesDataFieldType == typeof(DateTime?) || item.SeriesDataFieldType == typeof(DateTime))
                    {
                        _textseriesDataFields.Add(item);

                        isFound = true;
                    }

                    if (ChartFieldTypeHelper.IsChartDataType(item.SeriesDataFieldType))
                    {
                        _dataOnlyDataFields.Add(item);
                        isFound = true;
                    }

                    if (!isFound)
                    {
                        _unusedFields.Add(item);
                    }

                }


                // Grid binding for the data field dropdown for grid.
                // Only get the data fields, ie, not the character data field type, date time , datetime fields from the above  
                foreach (SeriesDataFieldWrapper item in _dataOnlyDataFields)
                {
                    // DataFieldSeriesDataFields, which is the grid's source and the source of the
                    // sort list, holds the chart data fields first and then the text and date
                    // fields. A field found in both groups is added only once.
                    _dataAndTextDataFields.Add(item);

                    // Checks the full type name, so DateTime? is excluded as well because its name
                    // contains the DateTime type argument.
                    if (!(item.SeriesDataFieldType.FullName.Contains("DateTime")))
                    {
                        _numericSeriesFields.Add(item);
                    }

                }


                //Value and Text Axis Results Data Fields hold data fields files and special Sage.Data.ChartFieldType.Category DataFiedls
                foreach (SeriesDataFieldWrapper item in _seriesFields)
                {
                    // Text and date fields not already present follow the chart fields; with the
                    // unused list this leaves each wrapper in exactly one of the two lists, which
                    // SaveDataSeriesSequence relies on to rebuild SeriesFields without losing or
                    // repeating a field.
                    if ((item.SeriesDataFieldType == typeof(string) || item.SeriesDataFieldType == typeof(DateTime) || item.SeriesDataFieldType == typeof(DateTime?)) && !_dataAndTextDataFields.Contains(item))
                    {
                        _dataAndTextDataFields.Add(item);
                    }
                }
            }
            else
            {
                // The designer is marked unavailable before throwing so any caller that catches
                // the error falls back to the no-query view.
                _designerAvailable = false;
                throw new Exception("The associated query for this content part cannot be found.");
            }

            return returnVal;
        }

        /// <summary>
        /// Applied after a new query is chosen: every field starts not visible, text and date
        /// fields are also marked always hidden, and the sort combo re-reads its items.
        /// </summary>
        private void SetDefaultValues()
        {
            foreach (SeriesDataFieldWrapper sdf in _seriesFields)
            {
                sdf.IsVisible = false;

                //only text and date fields are excluded by default. 
                if (sdf.SeriesDataFieldType == typeof(string) ||
                            sdf.SeriesDataFieldType == typeof(DateTime) ||
                            sdf.SeriesDataFieldType == typeof(DateTime?))
                {
                    sdf.IsAlwaysHidden = true;
                }
                // set default to isVisible = false, to get around the known bug in the datagrid, so filters and sorts can still
                // be properly applied to the data
            }

            comboSortFieldSelection.Items.Refresh();
        }

        /// <summary>
        /// Creates a SeriesDataFieldWrapper
        /// </summary>
        /// <param name="seriesDataField">The config SeriesDataField - may be null</param>
        /// <param name="querySeriesDataField">The query SeriesDataField</param>
        /// <returns>A wrapper</returns>
        private SeriesDataFieldWrapper CreateSeriesDataFieldWrapper(SeriesDataField seriesDataField, QueryColumnDescriptor querySeriesDataField)
        {
            // A null config field means a column new to the config; it gets defaults named after
            // the column: visible, unfiltered, aggregator and filter flags marked specified, and
            // empty filter, marker and colour strings.
            if (seriesDataField == null)
            {
                seriesDataField = new SeriesDataField();
                seriesDataField.FieldName = querySeriesDataField.Name;
                seriesDataField.DisplayName = seriesDataField.FieldName;
                seriesDataField.FieldType = querySeriesDataField.ColumnType.ToString();

                // Moved the default style logic here from the constructor to prevent a new version from being create for existing content parts with no config changes being made
                seriesDataField.DefaultStyle = querySeriesDataField.ColumnType == typeof(DateTime?)
                                                    ? "CVP_ShortDateFormat" : StyleFactory.DEFAULT_STYLE;

                // Default label - Name : Sereis Data Fields - Field Name is set according to column desciptors defined in query

                //Do not apply any filter by default
                seriesDataField.FilterOperator = Schema.V7_0.FilterOperator.None;
                seriesDataField.IsVisible = true;
                // Nullable dates aggregate with MAX and use the short date style; every other
                // type, including non-nullable DateTime, gets SUM and the default style.
                if (querySeriesDataField.ColumnType == typeof(DateTime?))
                {
                    seriesDataField.Aggregator = AggregationFunction.MAX;

                }
                else
                {
                    seriesDataField.Aggregator = AggregationFunction.SUM; // the default chart UI value.


                }
                seriesDataField.AggregatorSpecified = true;
                seriesDataField.ApplyFilterSpecified = true;
                seriesDataField.FilterFromValue = "";
                seriesDataField.FilterToValue = "";
                seriesDataField.MarkerFormat = "";
                seriesDataField.SeriesColour = "";
            }

            // New wrappers start with no sort and are hooked to SelectedPropertyChanged so header
            // checkbox states follow per-row edits.
            var seriesDataFieldWrapper = new SeriesDataFieldWrapper(
                seriesDataField,
                querySeriesDataField.ColumnType,
                SORT_DIRECTION_NON);
            seriesDataFieldWrapper.PropertyChanged += SelectedPropertyChanged;
            return seriesDataFieldWrapper;
        }

        /// <summary>
        /// Initializes the controls - called after the main designer Initialize method has completed
        /// </summary>
        private void InitializeControls()
        {
            // A null key means no known query is configured. Because _queryDefinition already
            // holds this pair, the selection-changed handler raised by the assignment sees an
            // equal key and returns without prompting; ResetControls then fills the controls.
            if (_queryDefinition.Key != null)
            {
                queryDefinitionComboBox.SelectedItem = _queryDefinition;
                ResetControls();
            }
        }

        /// <summary>
        /// resets the Series Title Fields. Based on the Query definition.
        /// </summary>
        private void InitializeView(string queryDefinitionID)
        {
            // Points the config at the new query and resets every chart setting except the chart
            // type, then rebuilds all wrappers with defaults by passing no config fields; the
            // saved SeriesDataFields and Sorts stay until Save replaces them.
            CpConfig.DefinitionId = queryDefinitionID;

            // Retain the ChartType since it is not specific to a query definition
            ChartType type = CpConfig.ChartSettings.ChartType;
            CpConfig.ChartSettings = new ChartSettings();
            CpConfig.ChartSettings.ChartType = type;

            SeriesFields.Clear();

            // Reinitialize series data fields
            InitializeSeriesDataFields(null, queryDefinitionID);

            SetDefaultValues();
        }

        /// <summary>
        /// Resets all controls to reflect that of the current QueryDefinition
        /// </summary>
        private void ResetControls()
        {
            if (_designerAvailable)
            {
                // Deferring having to explicitly listing all further developer controls added to the layout through the vs
                if (!_hasConfiguredTypeLayout)
                {
                    ConfigureTypeLayout();
                    // Writing false back means ConfigureTypeLayout runs on every reset while the
                    // designer is available.
                    _hasConfiguredTypeLayout = false;
                }

                //Since the grid is to be bound to one observable collections, to reset/change/refresh we have to drop the datasource and then re-attach
                seriesDataFieldsdataGrid.DataSource = null;
                seriesDataFieldsdataGrid.DataSource = DataFieldSeriesDataFields;

                //// Plot Type
                SelectChart();

                // Label Fields
                SelectLabelField();

                //Max Records
                maxRecords.Text = CpConfig.ChartSettings.MaxRecords.ToString();

                // Sort Fields
                SelectSortField();

                if (String.IsNullOrEmpty(CpConfig.ChartSettings.LabelXAxis))
                {
                    XAxisLabel.Text = "";
                }
                else
                {
                    XAxisLabel.Text = CpConfig.ChartSettings.LabelXAxis;
                }

                // Un-hides the fields named by the saved label and first sort when a Category
                // aggregator is in use.
                UpdateSortAndLabelFields();
                if (String.IsNullOrEmpty(CpConfig.ChartSettings.LabelYAxis))
                {
                    YAxisDisplayLabel.IsChecked = false;
                    YAxisLabel.Text = "";
                }
                else
                {
                    YAxisDisplayLabel.IsChecked = true;
                    YAxisLabel.Text = CpConfig.ChartSettings.LabelYAxis;
                }



                //Scale
                if (CpConfig.ChartSettings.YScaleType == ScaleTypes.Auto)
                {
                    radAuto.IsChecked = true;
                    radFixed.IsChecked = false;
                    YScaleMax.Text = "";
                }
                else
                {
                    radAuto.IsChecked = false;
                    radFixed.IsChecked = true;
                    YScaleMax.Text = CpConfig.ChartSettings.YScaleMax.ToString();
                }

                chkDisplayLegend.IsChecked = CpConfig.ChartSettings.PositionLegendAtBottom;

                // Filter Details
                if (CpConfig.DefinitionId != null)
                {
                    // Header states come from the chart data fields: exclude-all when none is left
                    // un-hidden, visible-all when every shown one is visible and at least one is.
                    SetValue(IsExcludeAllCheckedProperty, GetIsExcludeAllChecked());
                    SetValue(IsVisibleAllCheckedProperty, GetIsVisibleAllChecked());
                }


            }
            else
            {
                // No usable query: the field editor is collapsed and the explanatory message shown
                // instead.
                seriesDataFieldsGroupBox.Visibility = Visibility.Collapsed;

                labelNoQueryMessage.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// Only when some field uses the Category aggregator, this un-hides the wrapper matching
        /// the first saved sort and the one matching the label field, comparing names
        /// case-insensitively. Each flag starts true only if that setting exists and turns false
        /// once its field is found; the loop stops early only when both are false.
        /// </summary>
        private void UpdateSortAndLabelFields()
        {
            //make sure the label and sort fields are visible
            if (this.CpConfig.ChartSettings.LabelField != null || this.CpConfig.Sorts != null)
            {
                if (this.SeriesFields.Any(u => u.FieldAggregator == AggregationFunction.Category))// condition added to see if the selected user group item has category to it.
                {
                    bool isLabelFieldChecked = (this.CpConfig.ChartSettings.LabelField != null);
                    bool isSortFieldChecked = (this.CpConfig.Sorts != null);

                    //check each item & uncheck the sort & label field when exclude sort all is check 
                    foreach (var fieldWrapper in this.SeriesFields)
                    {
                        if (this.CpConfig.Sorts != null && this.CpConfig.Sorts.Any() && string.Compare(this.CpConfig.Sorts[0].name, fieldWrapper.FieldName, true) == 0)
                        {
                            fieldWrapper.IsAlwaysHidden = false;
                            isSortFieldChecked = false;
                        }

                        if (this.CpConfig.ChartSettings.LabelField != null && string.Compare(fieldWrapper.FieldName, this.CpConfig.ChartSettings.LabelField, true) == 0)
                        {
                            fieldWrapper.IsAlwaysHidden = false;
                            isLabelFieldChecked = false;
                        }

                        if (!isLabelFieldChecked && !isSortFieldChecked)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the groupboxes that are allowed to be set for the current Designer.
        /// </summary>
        private void ConfigureTypeLayout()
        {
            // Shows the field group box and hides the no-query message, changing each only when it
            // is not already in that state.
            if (seriesDataFieldsGroupBox.Visibility != Visibility.Visible)
                seriesDataFieldsGroupBox.Visibility = Visibility.Visible;

            if (labelNoQueryMessage.Visibility != Visibility.Collapsed)
                labelNoQueryMessage.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Returns the pair for the id, or a default pair with a null Key when the id is empty or
        /// not among the available queries; callers treat that null Key as no selection.
        /// </summary>
        private KeyValuePair<string, string> GetQueryDefinitionKVP(string definitionId)
        {
            KeyValuePair<string, string> selectedKvP = new KeyValuePair<string, string>();

            if (!string.IsNullOrEmpty(definitionId) && this.QueryDefinitions.ContainsKey(definitionId))
            {
                foreach (var kvp in QueryDefinitions)
                {
                    if (kvp.Key == definitionId)
                    {
                        selectedKvP = kvp;
                        break;
                    }
                }
            }

            return selectedKvP;
        }

        /// <summary>
        /// Asks only when the config already names a query; No is the default button and any answer
        /// but Yes keeps the current query. With no saved query it returns true without asking.
        /// </summary>
        private bool ConfirmChangingQueryDefinition()
        {
            bool returnValue = true;
            if (!string.IsNullOrEmpty(CpConfig.DefinitionId))
            {
                var names = new System.Collections.Specialized.StringCollection();
                string caption = "Select a datasource";

                if (names.Count == 0)
                {
                    string message = "You will lose the changes made to the content part if you select a different datasource. Would you like to continue?";
                    returnValue = System.Windows.MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes;
                }
                else
                {
                    string message = "You may invalidate the following workspaces and lose the changes made to the content part if you select a different datasource." +
                    System.Environment.NewLine + "Would you like to continue?";
                    ListMessageBox listMessage = new ListMessageBox(message, caption, names);

                    var result = listMessage.ShowDialog();

                    returnValue = result.GetValueOrDefault() && result.HasValue;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Moves the selector item up or down by the shift amount
        /// </summary>
        private void MoveListItem(int shift)
        {
            GroupByRecord groupByRecord = (GroupByRecord)seriesDataFieldsdataGrid.ActiveRecord.ParentRecord;

            ObservableCollection<SeriesDataFieldWrapper> items = DataFieldSeriesDataFields;

            int direction = shift < 0 ? -1 : 1;
            int absShift = Math.Abs(shift);
            int index = seriesDataFieldsdataGrid.ActiveRecord.Index;
            // Both the start and the target must lie within the group's viewable rows; otherwise
            // nothing moves and the dirty flag is left alone.
            if ((index >= 0) && (index < groupByRecord.ViewableChildRecords.Count) &&
                (index + shift) >= 0 && (index + shift) < groupByRecord.ViewableChildRecords.Count)
            {
                for (int counter = 0; counter < absShift; counter++)
                {
                    SeriesDataFieldWrapper itemToMove = items[index];
                    items[index] = items[index + direction];
                    items[index + direction] = itemToMove;
                    seriesDataFieldsdataGrid.UpdateLayout();
                    seriesDataFieldsdataGrid.ActiveRecord = groupByRecord.ViewableChildRecords[index + direction];
                    seriesDataFieldsdataGrid.UpdateLayout();
                    index += direction;
                }

                IsDirty = true;
            }
        }

        /// <summary>
        /// Selects the combo entry whose chart type equals the config's; with no match the
        /// selection is left as it was.
        /// </summary>
        internal void SelectChart()
        {
            for (int i = 0; i < ChartTypeComboBox.Items.Count; i++)
            {
                if (((KeyValuePair<ChartType, string>)ChartTypeComboBox.Items.GetItemAt(i)).Key == CpConfig.ChartSettings.ChartType)
                {
                    ChartTypeComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// An empty label field picks the first entry; otherwise the position of the wrapper whose
        /// field name matches exactly is selected, and no match leaves the selection unchanged.
        /// </summary>
        internal void SelectLabelField()
        {
            //set it to "none" is default
            if (string.IsNullOrEmpty(CpConfig.ChartSettings.LabelField))
            {
                comboLabelFieldSelection.SelectedIndex = 0;
                return;
            }

            int currentIndex = 0;

            foreach (SeriesDataFieldWrapper seriesData in comboLabelFieldSelection.Items)// change to this so the register field list is updated correctly
            {
                if (seriesData.SeriesDataField.FieldName == CpConfig.ChartSettings.LabelField)
                {
                    comboLabelFieldSelection.SelectedIndex = currentIndex;
                    break;
                }

                currentIndex++;
            }
        }

        /// <summary>
        /// Only the first saved sort is shown, searched by exact name in DataFieldSeriesDataFields.
        /// The descending checkbox is forced on only when Sorts is null, not when it is an empty
        /// array.
        /// </summary>
        internal void SelectSortField()
        {
            //set it to "none" is default
            if (CpConfig.Sorts == null || CpConfig.Sorts.Count() < 1)
            {
                comboSortFieldSelection.SelectedIndex = 0;
            }
            else
            {
                int currentIndex = 0;
                foreach (SeriesDataFieldWrapper seriesData in DataFieldSeriesDataFields) // bring all the types of data types field in the view.
                {
                    // We need to start the selected index from 1 since the first index is 'None'
                    if (seriesData.SeriesDataField.FieldName == CpConfig.Sorts[0].name)
                    {
                        // Example: a match at position 2 of the field list selects combo index 3.
                        comboSortFieldSelection.SelectedIndex = currentIndex + 1;
                        break;
                    }
                    currentIndex++;
                }
            }
            // Need to set the default for the direction to be descending since it is currently set to none for sorting
            if (CpConfig.Sorts == null)
            {
                checkboxDirectionDesc.IsChecked = true;
            }
        }


        private void ShowErrorMessage(Exception ex)
        {
            System.Windows.MessageBox.Show(ex.Message, "Content Part Designer", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Selection changed - query definition
        /// </summary>
        private void queryDefinition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // A pick with the same key as the current selection does nothing; a different key asks
            // for confirmation only if the config already names a query.
            try
            {
                //  Check if the user has selected an item
                if (e.AddedItems[0] is KeyValuePair<string, string>)
                {
                    KeyValuePair<string, string> selectedItem = (KeyValuePair<string, string>)e.AddedItems[0];

                    if (_queryDefinition.Key != selectedItem.Key)
                    {
                        //excute confirmChangingQueryDefinition if the query definitionId in CpConfig is not null. 
                        if (CpConfig.DefinitionId == null || CpConfig.DefinitionId != null && ConfirmChangingQueryDefinition())
                        {
                            _queryDefinition = selectedItem;

                            // Rebuilding is skipped when the pick is already the config's query,
                            // keeping the fields loaded for it.
                            if (selectedItem.Key != CpConfig.DefinitionId)
                            {
                                InitializeView(selectedItem.Key);
                            }

                            _designerAvailable = true;
                            ResetControls();

                            IsDirty = true;
                        }
                        else
                        {
                            // Restoring the previous pair raises this handler again, but its key
                            // now equals _queryDefinition, so it returns without prompting.
                            queryDefinitionComboBox.SelectedItem = _queryDefinition;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a query that cannot be created, is shown and the designer
                // drops to the no-query view.
                ShowErrorMessage(ex);
                _designerAvailable = false;
                ResetControls();
            }
        }
        /// <summary>
        /// Handles the expansion of all records based on their type.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void seriesDataFieldsdataGrid_InitializeRecord(object sender, InitializeRecordEventArgs e)
        {
            // Rows with children are group rows, so each group is expanded as soon as the grid
            // creates it.
            if (e.Record.HasChildren)
            {
                e.Record.IsExpanded = true;
            }
        }
        /// <summary>
        /// When the IsAlwaysHidden cell has been updated, make sure the IsVisible cell is also correct
        /// </summary>
        private void seriesDataFieldsdataGrid_CellUpdated(object sender, CellUpdatedEventArgs e)
        {
            // Only a change that sets IsAlwaysHidden to true clears the row's visible flag, and
            // for rows bound to a wrapper also resets marker format and filter operator; each cell
            // is touched only when its grid field member is not null. Any cell update marks the
            // designer dirty.
            if ((e.Field.Name == "IsAlwaysHidden") && (bool.Parse(e.Cell.Value.ToString())))
            {
                if (isVisibleField != null)
                {
                    e.Record.Cells[isVisibleField].Value = false;
                }

                SeriesDataFieldWrapper record;
                if ((record = e.Record.DataItem as SeriesDataFieldWrapper) != null)
                {
                    if (MarkerFormat != null)
                    {
                        e.Record.Cells[MarkerFormat].Value = null;

                    }

                    if (filterOperatorExField != null)
                    {
                        e.Record.Cells[filterOperatorExField].Value = FilterOperator.None;
                    }
                }
            }
            //to ensure setup result will be saved when content part is saved, please set IsDirty = true
            IsDirty = true;
        }

        /// <summary>
        /// Moving down is allowed only for a row inside a group whose value text contains Chart
        /// that is not the group's last row; an exception leaves CanExecute at its default of
        /// false.
        /// </summary>
        private void MoveDown_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                bool canChart = false;

                if (seriesDataFieldsdataGrid.ActiveRecord != null)
                {
                    GroupByRecord gr = (GroupByRecord)seriesDataFieldsdataGrid.ActiveRecord.ParentRecord;

                    if (gr != null && gr.Value.ToString().Contains("Chart"))
                    {
                        canChart = (seriesDataFieldsdataGrid.ActiveRecord.Index < gr.ChildRecords.Count - 1);
                    }
                }

                e.CanExecute = canChart;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Shift takes precedence: it moves 10 rows or to the last row, whichever is nearer.
        /// Otherwise a Bottom parameter or Ctrl moves to the last row, and a plain command moves
        /// one row. Example: row 3 of 8 with Shift gives 13, not below 8, so it moves 8 - 3 - 1 = 4
        /// places to row 7. Exceptions are swallowed.
        /// </summary>
        private void MoveDown_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                GroupByRecord gr = (GroupByRecord)seriesDataFieldsdataGrid.ActiveRecord.ParentRecord;
                bool bottom = false;

                if ((e.Parameter != null) && (e.Parameter.ToString() == "Bottom"))
                {
                    bottom = true;
                }

                // SHIFT key allows you to move 10 places at a time
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    bottom = true;
                }

                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    if (gr != null)
                    {
                        if (seriesDataFieldsdataGrid.ActiveRecord.Index + 10 < gr.ChildRecords.Count)
                        {
                            MoveListItem(10);
                        }
                        else
                        {
                            MoveListItem(gr.ChildRecords.Count - seriesDataFieldsdataGrid.ActiveRecord.Index - 1);
                        }
                    }
                }
                else if (bottom)
                {
                    MoveListItem(gr.ChildRecords.Count - seriesDataFieldsdataGrid.ActiveRecord.Index - 1);
                }
                else
                {
                    MoveListItem(1);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Moving up needs a row past the first inside a group whose value text contains Chart; an
        /// exception leaves CanExecute false.
        /// </summary>
        private void MoveUp_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                bool canChart = false;

                if (seriesDataFieldsdataGrid.ActiveRecord != null)
                {
                    if (seriesDataFieldsdataGrid.ActiveRecord.Index > 0)
                    {
                        GroupByRecord gr = (GroupByRecord)seriesDataFieldsdataGrid.ActiveRecord.ParentRecord;

                        if (gr != null && gr.Value.ToString().Contains("Chart"))
                        {
                            canChart = true;
                        }
                    }
                }

                e.CanExecute = canChart;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Mirrors moving down: Shift moves 10 rows up when the row index is at least 11 and to row
        /// 0 otherwise, a Top parameter or Ctrl goes to row 0, and a plain command moves one row.
        /// Example: row 10 with Shift fails 10 - 10 &gt; 0 and moves -10, reaching row 0.
        /// </summary>
        private void MoveUp_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                bool top = false;
                if ((e.Parameter != null) && (e.Parameter.ToString() == "Top"))
                {
                    top = true;
                }

                // SHIFT key allows you to move 10 places at a time
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    top = true;
                }

                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    if (seriesDataFieldsdataGrid.ActiveRecord.Index - 10 > 0)
                    {
                        MoveListItem(-10);
                    }
                    else
                    {
                        MoveListItem(-seriesDataFieldsdataGrid.ActiveRecord.Index);
                    }
                }
                else if (top)
                {
                    MoveListItem(-seriesDataFieldsdataGrid.ActiveRecord.Index);
                }
                else
                {
                    MoveListItem(-1);
                }
            }
            catch (Exception)
            { }
        }

        private void noOfColumnComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only marks the designer as edited.
            IsDirty = true;
        }

        private void ColorPicker_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// Shared by the sort and label combos; the sender's name decides which steps run, and the
        /// designer is marked dirty whatever happens.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboLeft = (ComboBox)sender;
            try
            {
                if (comboLeft != null && comboLeft.Name != null)
                {
                    //resetting the sortField to non selected to default sort direction no as the combobox is changed with other field.
                    if (comboLeft.Name == SORTFIELD_COMBOBOX)
                    {
                        // Select followed by ToList forces the lambda to run, clearing the sort
                        // direction on every wrapper before the newly chosen field gets one.
                        _seriesFields.Select(u =>
                            {
                                u.SortDirection = SortDirection.None.ToString();
                                return u;
                            }).ToList();

                        if (comboLeft.SelectedValue != null)
                        {
                            foreach (var seriesData in _seriesFields)
                            {
                                if (seriesData.FieldName == comboLeft.SelectedValue.ToString())
                                {
                                    // The chosen field, matched by exact name, gets Descending
                                    // when the checkbox is ticked and Ascending otherwise.
                                    seriesData.SortDirection = checkboxDirectionDesc.IsChecked.Value ? SortDirection.Descending.ToString() : SortDirection.Ascending.ToString();
                                    break;
                                }
                            }
                        }
                    }

                    // Names are compared ignoring case here; the hiding logic runs only when a
                    // Category aggregator is in use and the combo has a selection.
                    if (string.Compare(comboLeft.Name, SORTFIELD_COMBOBOX, true) == 0 || string.Compare(comboLeft.Name, LABELFIELD_COMBOBOX, true) == 0)
                    {
                        if (this._seriesFields != null)
                        {
                            if (this._seriesFields.Any(u => u.FieldAggregator == AggregationFunction.Category)&& comboLeft.SelectedValue != null)// when the user used Row key , then it is automatically checking and hidding the field.
                            {
                                foreach (var items in this._seriesFields)
                                {
                                    //If the field itself is selected for the Axis, then make sure it is visible in the grid 
                                    if (string.Compare(items.FieldName, comboLeft.SelectedValue.ToString(), true) == 0)
                                    {
                                        // The field picked in this combo is always un-hidden.
                                        items.IsAlwaysHidden = false;
                                    }
                                    else if (!items.IsAlwaysHidden && items.FilterOperatorEx == Schema.V7_0.FilterOperator.None && items.ChartFieldGroup == ChartFieldType.Series && this.CpConfig.Sorts != null)
                                    {
                                        if (this.comboSortFieldSelection.SelectedValue != null && string.Compare(this.comboSortFieldSelection.SelectedValue.ToString(), items.FieldName, true) != 0)
                                        {
                                            if (this.comboLabelFieldSelection.SelectedValue == null || string.Compare(this.comboLabelFieldSelection.SelectedValue.ToString(), items.FieldName, true) != 0)
                                            {
                                                // Another field is hidden only if it is currently
                                                // shown, unfiltered, in the Series group, saved
                                                // sorts exist, and it is neither the current sort
                                                // choice nor the current label choice; with no sort
                                                // selection nothing is hidden.
                                                items.IsAlwaysHidden = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the message is shown and the designer falls back to the no-query view;
                // the dirty flag is still set afterwards.
                ShowErrorMessage(ex);
                _designerAvailable = false;
                ResetControls();
            }
            IsDirty = true;
        }

        /// <summary>
        /// Reacts only to the descending checkbox with a real sort field selected (index above 0).
        /// Walking the fields, those before the exact-name match get None and the match gets
        /// Descending or Ascending from the checkbox; the loop then stops, so fields after the
        /// match keep their direction. Any checkbox still marks the designer dirty.
        /// </summary>
        private void Checkbox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            if (checkBox != null)
            {
                if ((checkBox.Name == DESC_CHECKBOX) && (comboSortFieldSelection.SelectedIndex > 0))
                {
                    foreach (var seriesData in _seriesFields)
                    {
                        if (seriesData.FieldName == comboSortFieldSelection.SelectedValue.ToString())
                        {
                            if (checkBox.IsChecked.Value)
                            {
                                seriesData.SortDirection = SortDirection.Descending.ToString();

                                break;
                            }
                            else
                            {
                                seriesData.SortDirection = SortDirection.Ascending.ToString();
                                break;
                            }
                        }
                        else
                        {
                            seriesData.SortDirection = SortDirection.None.ToString();
                        }
                    }
                }
            }
            IsDirty = true;
        }

        private void radAutoOrFix_CheckedChanged(object sender, RoutedEventArgs e)
        {
            IsDirty = true;
        }

        private void OnPreviewText_NumericValidation(object sender, TextCompositionEventArgs e)
        {
            // Text containing anything but the digits 0-9 is rejected by marking the input
            // handled, so such keystrokes never reach the box.
            e.Handled = !onlyNumeric(e.Text);
        }

        private static bool onlyNumeric(string text)
        {
            Regex regex = new Regex(@"^[0-9]*$");
            return regex.IsMatch(text);
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            IsDirty = true;
        }

        private void isDefaultCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            IsDirty = true;
        }

        private void IsDirty_Changed(object sender, RoutedEventArgs e)
        {
            DependencyObject parent = VisualTreeHelper.GetParent((CheckBox)sender);

            IsDirty = true;
        }

        private void excludeAllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            excludeAllIsCheckedChanged(true);
        }

        private void excludeAllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            excludeAllIsCheckedChanged(false);
        }

        /// <summary>
        /// Applies the header state to every chart data field: checking hides each one and also
        /// clears its visibility, unchecking only clears the hidden flag and leaves visibility as
        /// it was. It is skipped while _userCheckingSingle is set, which SelectedPropertyChanged
        /// holds only while writing the header dependency properties.
        /// </summary>
        private void excludeAllIsCheckedChanged(bool isChecked)
        {
            if (!_userCheckingSingle)
            {
                foreach (var item in _dataOnlyDataFields)
                {
                    item.IsAlwaysHidden = isChecked;
                    if (isChecked)
                    {
                        item.IsVisible = false;
                    }
                }

                IsDirty = true;
            }
        }

        private bool GetIsExcludeAllChecked()
        {
            // True when no chart data field is left un-hidden, which includes the empty list.
            return !_dataOnlyDataFields.Any(p => !p.IsAlwaysHidden);
        }

        /// <summary>
        /// IsExcludeAll - LabelPresenter Loaded
        /// </summary>
        private void OnExclAllLabelPresenterLoaded(object sender, RoutedEventArgs e)
        {
            // Only the first label presenter to load supplies the checkbox; later loads keep the
            // cached one.
            if (_excludeAllCheckBox == null)
            {
                _excludeAllCheckBox = GetCheckBoxInsideLabelPresenter(e.OriginalSource as LabelPresenter);
            }
        }

        private void visibleAllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            visibleAllIsCheckedChanged(true);
        }

        private void visibleAllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            visibleAllIsCheckedChanged(false);
            // The cached header checkbox is also forced off; it is assigned in
            // OnIsVisibleAllLabelPresenterLoaded.
            _isVisibleAllCheckBox.IsChecked = false;
        }

        /// <summary>
        /// Checking shows only fields not marked always hidden; unchecking hides every chart data
        /// field regardless; skipped while a single-row update is in progress.
        /// </summary>
        private void visibleAllIsCheckedChanged(bool isChecked)
        {
            if (!_userCheckingSingle)
            {
                foreach (var item in _dataOnlyDataFields)
                {

                    if (!isChecked || (isChecked && !item.IsAlwaysHidden))
                    {
                        item.IsVisible = isChecked;
                    }
                }

                IsDirty = true;
            }
        }

        /// <summary>
        /// Clears the active row and selection before dropping and reattaching the source, so no
        /// record of the old binding stays active or selected.
        /// </summary>
        private void ResetSeriesDataFieldsDataGridDataBind()
        {
            seriesDataFieldsdataGrid.ActiveRecord = null;
            seriesDataFieldsdataGrid.SelectedItems.Records.Clear();
            seriesDataFieldsdataGrid.DataSource = null;
            seriesDataFieldsdataGrid.DataSource = DataFieldSeriesDataFields;
        }

        /// <summary>
        /// True only when every non-hidden chart data field is visible and at least one is visible.
        /// Example: A visible and B hidden gives true; all hidden with none visible gives false, as
        /// does an empty list.
        /// </summary>
        private bool GetIsVisibleAllChecked()
        {
            if (!_dataOnlyDataFields.Any(p => !p.IsVisible && !p.IsAlwaysHidden))
            {
                return _dataOnlyDataFields.Any(p => p.IsVisible);
            }

            return false;
        }

        /// <summary>
        /// IsVisibleAll - LabelPresenter Loaded
        /// </summary>
        private void OnIsVisibleAllLabelPresenterLoaded(object sender, RoutedEventArgs e)
        {
            if (_isVisibleAllCheckBox == null)
            {
                _isVisibleAllCheckBox = GetCheckBoxInsideLabelPresenter(e.OriginalSource as LabelPresenter);
            }
        }

        /// <summary>
        /// Every wrapper's PropertyChanged arrives here. The flag is held true while the header
        /// dependency properties are rewritten, so any Checked or Unchecked raised by that write is
        /// ignored by the bulk handlers; IsAlwaysHidden updates both headers, IsVisible only the
        /// visible-all one, other properties neither.
        /// </summary>
        private void SelectedPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _userCheckingSingle = true;

            switch (e.PropertyName)
            {
                case "IsAlwaysHidden":
                    SetValue(IsExcludeAllCheckedProperty, GetIsExcludeAllChecked());
                    SetValue(IsVisibleAllCheckedProperty, GetIsVisibleAllChecked());
                    break;
                case "IsVisible":
                    SetValue(IsVisibleAllCheckedProperty, GetIsVisibleAllChecked());
                    break;
            }

            _userCheckingSingle = false;
        }

        /// <summary>
        /// Ensures the correct CheckBox has focus if the user tabs onto the cell using the KeyBoard
        /// Focus
        /// </summary>
        private void OnCellGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            CellValuePresenter cellValPresenter = sender as CellValuePresenter;

            // Check the CellValuePresenter isn't null, and the CheckBox is not already focused
            if (cellValPresenter != null)
            {
                // Tries the cell's first visual child as a CheckBox, then a ComboBox, then a
                // TextBox, and focuses the first match if it is enabled and not already focused.
                Control focusOnMe = VisualTreeHelper.GetChild(cellValPresenter, 0) as CheckBox;
                if (focusOnMe == null)
                    focusOnMe = VisualTreeHelper.GetChild(cellValPresenter, 0) as ComboBox;
                if (focusOnMe == null)
                    focusOnMe = VisualTreeHelper.GetChild(cellValPresenter, 0) as TextBox;

                if ((focusOnMe != null) && focusOnMe.IsEnabled && !focusOnMe.IsFocused)
                {
                    focusOnMe.Focus();
                }
            }
        }

        /// <summary>
        /// Toggles the cached header checkbox named by the parameter; changing IsChecked raises
        /// Checked or Unchecked, which runs the matching bulk handler. A missing or disabled
        /// checkbox makes the command do nothing.
        /// </summary>
        private void SelectCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            switch (e.Parameter.ToString())
            {
                case "ExcludeAll":
                    if (_excludeAllCheckBox != null && _excludeAllCheckBox.IsEnabled)
                    {
                        _excludeAllCheckBox.Focus();
                        _excludeAllCheckBox.IsChecked = !_excludeAllCheckBox.IsChecked;
                    }
                    break;
                case "IsVisibleAll":
                    if (_isVisibleAllCheckBox != null && _isVisibleAllCheckBox.IsEnabled)
                    {
                        _isVisibleAllCheckBox.Focus();
                        _isVisibleAllCheckBox.IsChecked = !_isVisibleAllCheckBox.IsChecked;
                    }
                    break;
            }
        }

        /// <summary>
        /// Expects the presenter's first visual child to be a StackPanel whose first child is the
        /// CheckBox; any other shape returns null.
        /// </summary>
        private CheckBox GetCheckBoxInsideLabelPresenter(LabelPresenter labelPresenter)
        {
            CheckBox checkBox = null;
            if (labelPresenter != null)
            {
                StackPanel stackPanel = VisualTreeHelper.GetChild(labelPresenter, 0) as StackPanel;
                if (stackPanel != null)
                {
                    checkBox = VisualTreeHelper.GetChild(stackPanel, 0) as CheckBox;
                }
            }
            return checkBox;
        }

        /// <summary>
        /// Checks to see if the series data fields data provided differs from that which is contained in config. If there is a difference
        /// we require a new version to maintain data integrity.
        /// </summary>
        /// <param name="seriesDataFieldWrappers">The data whose integrity requires checking against config</param>
        /// <returns><value>True</value> if we need as new version, otherwise <value>False</value></returns>
        private bool NewVersionRequired(ICollection<SeriesDataFieldWrapper> seriesDataFieldWrappers)
        {
            // A new version is needed when only one side is null, when counts differ, or when any
            // position differs in null-ness, field name or IsVisible; other field settings such as
            // aggregator or colour do not count. The loop walks SeriesFields, the same list Save
            // passes. Example: saved A, B against new B, A gives true at position 0 on the name.
            bool newVersionRequired = false;

            if ((seriesDataFieldWrappers != null) && (CpConfig.SeriesDataFields != null))
            {
                newVersionRequired = CpConfig.SeriesDataFields.Length != seriesDataFieldWrappers.Count;
                if (!newVersionRequired)
                {
                    int pos = 0;
                    foreach (SeriesDataFieldWrapper wrapper in SeriesFields)
                    {
                        newVersionRequired = CpConfig.SeriesDataFields[pos] == null;

                        if (!newVersionRequired)
                        {
                            newVersionRequired = CpConfig.SeriesDataFields[pos].FieldName != wrapper.SeriesDataField.FieldName;
                        }
                        if (!newVersionRequired)
                        {
                            newVersionRequired = !(CpConfig.SeriesDataFields[pos].IsVisible == wrapper.IsVisible);
                        }

                        if (newVersionRequired)
                        {
                            break;
                        }
                        pos++;
                    }
                }
            }
            else if ((seriesDataFieldWrappers != null) || (CpConfig.SeriesDataFields != null))
            {
                newVersionRequired = true;
            }

            return newVersionRequired;
        }

        /// <summary>
        /// Checks to see if hidden sort field provided differs from that which is contained in config. If there is a difference 
        /// we require a new version to maintain data integrity.
        /// </summary>
        /// <param name="sorts">The data whose integrity requires checking against config</param>
        /// <returns><value>True</value> if we need as new version, otherwise <value>False</value></returns>
        private bool NewVersionRequired(Sort[] sorts)
        {
            // Compares sorts position by position on name and direction after a length check. Save
            // always passes an array, so a null saved Sorts yields true even when the new array is
            // empty.
            bool newVersionRequired = false;

            if ((sorts != null) && (CpConfig.Sorts != null))
            {
                int numberOfsorts = sorts.Length;
                newVersionRequired = CpConfig.Sorts.Length != numberOfsorts;
                if (!newVersionRequired)
                {
                    for (int pos = 0; pos < numberOfsorts; pos++)
                    {
                        if ((CpConfig.Sorts[pos] == null && sorts[pos] != null) ||
                            (CpConfig.Sorts[pos] != null && sorts[pos] == null) ||
                            ((CpConfig.Sorts[pos].name != sorts[pos].name) ||
                             (CpConfig.Sorts[pos].ascending != sorts[pos].ascending)))
                        {
                            newVersionRequired = true;
                            break;
                        }
                    }
                }
            }
            else if ((sorts != null) || (CpConfig.Sorts != null))
            {
                newVersionRequired = true;
            }

            return newVersionRequired;
        }

        private void seriesDataFieldsdataGrid_FieldLayoutInitialized(object sender, FieldLayoutInitializedEventArgs e)
        {
            try
            {
                FieldLength getAggregatorFieldLength = new FieldLength(0);

                // Caches the FieldAggregator field from the first layout that has it; any
                // exception is replaced by a plain Exception without the original message.
                if (_calcField == null &&
                    e.FieldLayout.Fields["FieldAggregator"] != null)
                {
                    _calcField = e.FieldLayout.Fields["FieldAggregator"];
                }
            }
            catch (Exception)
            { throw new Exception(); }
        }

        private void SaveDataSeriesSequence(ObservableCollection<SeriesDataFieldWrapper> seriesDataFields, ObservableCollection<SeriesDataFieldWrapper> dataAndTextDataFields, ObservableCollection<SeriesDataFieldWrapper> unusedFields)
        {
            // Refills SeriesFields with the grid list in its current order and then the unused
            // fields; since every wrapper is in exactly one of those lists, the count is unchanged
            // and only the order follows the user's moves.
            seriesDataFields.Clear();

            // orver the sequence from the view UI
            foreach (var seq in dataAndTextDataFields)
            {
                seriesDataFields.Add(seq);
            }

            foreach (var temp in unusedFields)
            {
                seriesDataFields.Add(temp);
            }
        }
        #endregion
    }
}
