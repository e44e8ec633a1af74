/*
 * Backs a WPF designer control that edits a list or details content part. It loads the available
 * query definitions, wraps the columns of the chosen query in ColumnWrapper rows, and offers the
 * actions and reports that match those columns as selectable rows. Grid and checkbox edits only
 * change the wrappers, the selectors and the dirty flags. Save then copies columns, sort
 * directions, selected actions and reports back into CpConfig and the View, serializes the config
 * into View.Any and passes the View to the repository. Header select-all checkboxes follow
 * single-row changes through SelectedPropertyChanged; the bulk handlers do nothing while
 * _userCheckingSingle is set, and that flag is set only during that recomputation.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Media;
using Infragistics.Windows.DataPresenter;
using SyreFen.Actions;
using SyreFen.Reports;
using SyreFen.Convert;
using Schema.Actions.V7_0;
using Sage.Workspace.Core;
using Sage.Common.Contracts;
using Sage.Common.LinqExtensions;
using Sage.Data;
using Action = Schema.V7_0.Action;

namespace SyreFen
{
    public partial class CommonViewDesigner : UserControl
    {
        /// <summary>
        /// Fallback column count for the details layout, used by PopulateColumnNoList when the
        /// combo box has no selection yet.
        /// </summary>
        private const int DEFAULT_NO_OF_COLUMN = 1;
        private const int MAX_NO_OF_COLUMN = 5; // Max no of columns populated from 1 to max
        /// <summary>
        /// These three strings are the items of SortDirections shown in the grid and also the
        /// values Save and InitializeColumns compare against, so the grid items and the comparisons
        /// must stay the same text.
        /// </summary>
        private const string SORT_DIRECTION_NON = "None";
        private const string SORT_DIRECTION_ASCENDING = "Ascending";
        private const string SORT_DIRECTION_DSCENDING = "Descending";
        /// <summary>
        /// Tracks control edits only. IsDirty also ORs in _isColumnsDirty, so assigning IsDirty
        /// clears or sets this flag alone.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Maps query id to display name, ordered by display name. It is filled once in Initialize
        /// and never rebuilt.
        /// </summary>
        private Dictionary<string, string> _queryDefinitions;
        /// <summary>
        /// The pair for the currently chosen query. Its Key stays null until a known definition is
        /// set, and InitializeControls and the selection handler test that Key.
        /// </summary>
        private KeyValuePair<string, string> _queryDefinition;
        private ObservableCollection<ActionSelector> _availableActions;
        private ObservableCollection<ReportSelector> _availableReports;
        private bool _hasConfiguredTypeLayout;
        private ObservableCollection<ColumnWrapper> _columns;
        /// <summary>
        /// True only while SelectedPropertyChanged runs. The four bulk handlers return early while
        /// it is set, so recomputing a header value cannot rewrite every row.
        /// </summary>
        private bool _userCheckingSingle;
        /// <summary>
        /// Holds Initialize's result, which is true when the stored columns no longer match the
        /// query. Because IsDirty = false resets only _isDirty, such a mismatch keeps the designer
        /// dirty from load until Save.
        /// </summary>
        private bool _isColumnsDirty;
        private List<string> _sortDirections;
        /// <summary>
        /// Header checkboxes found the first time their label presenters load. They stay null until
        /// then, and SelectCommand_Executed skips any that are still null.
        /// </summary>
        private CheckBox _excludeAllCheckBox;
        private CheckBox _isVisibleAllCheckBox;
        private CheckBox _isActionAllCheckBox;
        private CheckBox _isReportAllCheckBox;
        /// <summary>
        /// Header states for the four select-all checkboxes. They are recomputed from the rows
        /// rather than stored, and they read false until ResetControls or SelectedPropertyChanged
        /// sets them.
        /// </summary>
        public static readonly DependencyProperty IsExcludeAllCheckedProperty = DependencyProperty.Register("IsExcludeAllChecked", typeof(bool), typeof(CommonViewDesigner));
        public static readonly DependencyProperty IsVisibleAllCheckedProperty = DependencyProperty.Register("IsVisibleAllChecked", typeof(bool), typeof(CommonViewDesigner));
        public static readonly DependencyProperty IsActionAllCheckedProperty = DependencyProperty.Register("IsActionAllChecked", typeof(bool), typeof(CommonViewDesigner));
        public static readonly DependencyProperty IsReportAllCheckedProperty = DependencyProperty.Register("IsReportAllChecked", typeof(bool), typeof(CommonViewDesigner));
        /// <summary>
        /// False when the query list or the chosen query could not be loaded. In that case
        /// ResetControls hides the editing panels and shows the no-query message instead.
        /// </summary>
        private bool _designerAvailable;

        #region Properties
        private IContentPartDescription CpDesc { get; set; } // default to current content part - depending on design decision
        /// <summary>
        /// The config edited in place. The filter checkbox handlers write to it at once, and Save
        /// writes columns, sorts and the new-column flag before serializing it.
        /// </summary>
        internal ListContentPartConfig CpConfig { get; set; }
        private V7WorkspaceInfoRepository Repository { get; set; }
        private Schema.V7_0.View View { get; set; }
        /// <summary>
        /// Builds only the XAML. View, CpConfig, Repository and the collections stay null, so Save
        /// and the data-driven handlers need the full constructor.
        /// </summary>
        public CommonViewDesigner()
        {
            InitializeComponent();
            _designerAvailable = true;
        }

        /// <summary>
        /// Order matters here. Initialize builds the query list and column wrappers before
        /// InitializeComponent, so anything the XAML binds to them is already filled.
        /// InitializeControls runs last because it uses named controls.
        /// </summary>
        public CommonViewDesigner(Schema.V7_0.View view, IContentPartDescription cpInfo, ListContentPartConfig cpConfig, V7WorkspaceInfoRepository repository)
        {
            View = view;
            CpDesc = cpInfo;
            CpConfig = cpConfig;
            Repository = repository;
            // A true result means the stored columns differ from the query, which marks the
            // designer dirty from the start.
            _isColumnsDirty = Initialize();
            _sortDirections = new List<string>(new[]
                                           {
                                               SORT_DIRECTION_NON,
                                               SORT_DIRECTION_ASCENDING,
                                               SORT_DIRECTION_DSCENDING
                                           });
            InitializeComponent();

            InitializeControls();
            // DT7237 - Set isDirty to false as initial values being set in InitializeComponents causes the isDirty
            IsDirty = false;
            // Focus and a second reset of _isDirty wait until Loaded, after the grid exists and
            // has its data.
            Loaded += CommonViewDesigner_Loaded;
        }

        /// <summary>
        /// Clears only _isDirty after the grid takes focus. A column mismatch found by Initialize
        /// is kept.
        /// </summary>
        private void CommonViewDesigner_Loaded(object sender, RoutedEventArgs e)
        {
            if (columnsdataGrid != null)
            {
                columnsdataGrid.Focus();
                IsDirty = false;
            }
        }

        public ObservableCollection<ActionSelector> AvailableActions
        {
            get { return _availableActions; }
        }

        public ObservableCollection<ReportSelector> AvailableReports
        {
            get { return _availableReports; }
        }

        public Dictionary<string, string> QueryDefinitions
        {
            get { return _queryDefinitions; }
        }

        public Dictionary<string, string> FormatList
        {
            get { return StyleNameConverter.StylesList; }
        }

        public List<string> SortDirections
        {
            get { return _sortDirections; }
        }

        /// <summary>
        /// The same collection instance lives as long as the control, because InitializeView clears
        /// and refills it instead of replacing it.
        /// </summary>
        public ObservableCollection<ColumnWrapper> Columns
        {
            get { return _columns; }
        }

        /// <summary>
        /// Reads true if either flag is set, but the setter writes only _isDirty.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty || _isColumnsDirty; }
            set { _isDirty = value; }
        }

        #endregion Properties

        /// <summary>
        /// Checks only that a data source is chosen. On failure it shows a warning, moves focus to
        /// the combo box and returns false.
        /// </summary>
        public bool Validate()
        {
            var isValid = true;

            if (queryDefinitionComboBox.SelectedItem == null)
            {
                MessageBox.Show("You have not selected a data source.", "Invalid Datasource", MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                queryDefinitionComboBox.Focus();
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Writes the edited state back in a fixed order: columns and sorts into CpConfig, a new
        /// View.Version when those changed, then selected actions and reports into View, then the
        /// serialized config into View.Any, then the repository update. Both NewVersionRequired
        /// calls must run before CpConfig.Columns and CpConfig.Sorts are overwritten, because they
        /// compare against the stored values. Returns true once the repository call completes.
        /// </summary>
        public bool Save(IContentPartDescription cpDesc, Type configType)
        {
            var sortList = new List<Schema.V7_0.Sort>();

            // set defaults from the common designer if the super class has not dealt with these yet
            if (CpDesc != null)
            {
                // The passed cpDesc supplies the id and caption, which are copied into both the
                // held description and the View. The View type comes from the held description.
                View.Id = CpDesc.ID = cpDesc.ID;
                View.Caption = CpDesc.Caption = cpDesc.Caption;
                View.Type = CpDesc.ContentPartType;
            }

            var i = 0;

            // Check if a new version is required by comparing config information
            var newVersionRequired = NewVersionRequired(Columns);

            // The array is sized to the wrappers, so excluded and hidden columns are saved too, in
            // the current grid order.
            CpConfig.Columns = new Schema.V7_0.Column[Columns.Count];
            foreach (var colWrapper in Columns)
            {
                // when copying the column properties, ensure that the column definition is unchanged
                CpConfig.Columns[i++] = ColumnWrapper.Clone(colWrapper.Column);

                // Only directions other than None become Sort entries, in grid order. For example,
                // columns A None, B Descending, C Ascending give the sorts [B ascending=false, C
                // ascending=true].
                if (colWrapper.SortDirection != SORT_DIRECTION_NON)
                {
                    var sort = new Schema.V7_0.Sort();
                    sort.name = colWrapper.Column.FieldName;
                    sort.ascending = colWrapper.SortDirection == SORT_DIRECTION_ASCENDING;
                    sortList.Add(sort);
                }
            }
            var sortListArray = sortList.ToArray();
            // if newVersionRequired is not true, then we need to check whether the sorting needs to change version
            if (!newVersionRequired)
            {
                newVersionRequired = NewVersionRequired(sortListArray);
            }
            // configure the Version of the ListContentPartConfig
            if (newVersionRequired)
            {
                // Give the view a new version id
                View.Version = System.Guid.NewGuid().ToString();
            }

            CpConfig.Sorts = sortListArray;
            // columnCount first counts the selected actions and is later reused for the selected
            // reports. Each array is sized to its count, so the second pass fills it with no gaps.
            var columnCount = 0;
            if (AvailableActions != null)
            {
                foreach (var selector in AvailableActions)
                {
                    if (selector.Selected)
                    {
                        columnCount++;
                    }
                }
            }
            if (columnCount > 0)
            {
                View.Actions = new Schema.V7_0.Action[columnCount];
                if (AvailableActions != null)
                {
                    i = 0;
                    foreach (var selector in AvailableActions)
                    {
                        if (selector.Selected)
                        {
                            var action = new Action();
                            action.Target = selector.Action.Name;
                            // The default flag is stored with the action.
                            // isDefaultCheckBox_Checked clears the flag on the other rows when one
                            // row is checked.
                            action.Default = selector.IsDefault;
                            View.Actions[i] = action;
                            i++;
                        }
                    }
                }
            }
            else
            {
                View.Actions = new Schema.V7_0.Action[0]; // prevent serializeconfig issue
            }
            columnCount = 0;
            if (AvailableReports != null)
            {
                foreach (var selector in AvailableReports)
                {                   
                    if (selector.Selected)
                    {
                        columnCount++;
                    }
                }
            }
            if (columnCount > 0)
            {
                View.Reports = new Schema.V7_0.Report[columnCount];
                if (AvailableReports != null)
                {
                    i = 0;
                    foreach (var selector in AvailableReports)
                    {
                        if (selector.Selected)
                        {
                            var action = new Schema.V7_0.Report();
                            // Only the report Target is saved; nothing else from the selector is
                            // kept.
                            action.Target = selector.Report.Target;
                            View.Reports[i] = action;
                            i++;
                        }
                    }
                }
            }
            else
            {
                View.Reports = new Schema.V7_0.Report[0]; // prevent serializeconfig issue
            }

            // A null IsChecked, the indeterminate state, counts as unchecked.
            if (visibilityCheckBox.IsChecked != null && visibilityCheckBox.IsChecked.Value)
                CpConfig.NewColumnsVisible = true;
            else
                CpConfig.NewColumnsVisible = false;
            // Serialization comes after every CpConfig change in this method, so View.Any reflects
            // the columns, sorts and new-column visibility set here. The filter flags were already
            // written by their checkbox handlers.
            View.Any = ContentPartConfigHelper.SerializeConfig(CpConfig, configType);
            Repository.UpdateView(View);
            // Both dirty flags are cleared only after the repository call returns. If that call
            // throws, the designer stays dirty.
            _isColumnsDirty = false;
            _isDirty = false;
            return true;
        }

        #region Initialisation Functions

        /// <summary>
        /// Initializes the data structures.
        /// </summary>
        /// <returns>false for no differences between the view and query def</returns>
        private bool Initialize()
        {
            // The outer catch turns any load failure into a disabled designer plus an error box,
            // so nothing escapes to the constructor. In that case the result stays false.
            var isNewVersionRequired = false;
            try
            {
                try
                {
                    // Any failure while reading the factory list is replaced by a generic message,
                    // which the outer catch then shows.
                    _queryDefinitions = QueryDefinitionFactory.AvailableQueries.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
                }
                catch (Exception)
                {
                    throw new Exception("There has been a problem loading the list of available queries.\rPlease check your installation");
                }
                // Columns is created even when no query is set, so later bindings and
                // InitializeView always have a collection to fill.
                _columns = new ObservableCollection<ColumnWrapper>();

                // If we have a queryDefinition - initialize columns - otherwise wait for a view to be loaded and re-init
                if (!string.IsNullOrEmpty(CpConfig.DefinitionId))
                {

                    // QueryDefinition
                    _queryDefinition = GetQueryDefinitionKVP(CpConfig.DefinitionId);

                    // A query id that the factory cannot resolve throws from InitializeColumns.
                    // The outer catch then disables the designer.
                    isNewVersionRequired = InitializeColumns(CpConfig.Columns, CpConfig.DefinitionId);
                    _designerAvailable = true;
                }
            }
            catch (Exception ex)
            {
                _designerAvailable = false;
                ShowErrorMessage(ex);
            }
            return isNewVersionRequired;
        }

        /// <summary>
        /// Linear search that returns the first stored sort for the field. It returns null when
        /// there are no sorts or no match, and later duplicates are ignored.
        /// </summary>
        private Schema.V7_0.Sort GetColumnSort(string fieldName)
        {
            Schema.V7_0.Sort sort = null;
            if ((CpConfig.Sorts != null) && (CpConfig.Sorts.Length > 0))
            {
                foreach (var aSort in CpConfig.Sorts)
                {
                    if (aSort.name == fieldName)
                    {
                        sort = aSort;
                        break;
                    }
                }
            }
            return sort;
        }

        /// <summary>
        /// Builds one wrapper for each stored column still present in the query, keeping the stored
        /// order, then appends the query columns the config lacks, in the query's own order. It
        /// returns true when anything was dropped or added. For example, stored [A, B, X] against a
        /// query of [A, B, C] keeps A and B, drops X, appends C and returns true. With null
        /// columns, as InitializeView passes, every query column is treated as new.
        /// </summary>
        private bool InitializeColumns(Schema.V7_0.Column[] columns, string queryDefinitionId)
        {
            var isNewVersionRequired = false;
            Dictionary<string, Schema.V7_0.Column> schemaColumnMap = new Dictionary<string, Schema.V7_0.Column>();

            // QueryDefinition
            QueryDefinition queryDefinition = null;
            QueryDefinitionFactory.TryCreateNew(out queryDefinition, queryDefinitionId); // should have already tested for existence due to data binding checks

            if (queryDefinition != null)
            {
                if (columns != null)
                {
                    // Check for new columns or missing columns that need to be populated
                    schemaColumnMap = columns.ToDictionary(p => p.FieldName);

                    foreach (var column in columns)
                    {
                        if (queryDefinition.ColumnDescriptors.ContainsKey(column.FieldName))
                        {
                            // A stored Sort for the field becomes Ascending or Descending text; a
                            // field with no Sort shows None.
                            var colSortDirection = SORT_DIRECTION_NON;
                            var sort = GetColumnSort(column.FieldName);
                            if (sort != null)
                            {
                                if (sort.ascending)
                                {
                                    colSortDirection = SORT_DIRECTION_ASCENDING;
                                }
                                else
                                {
                                    colSortDirection = SORT_DIRECTION_DSCENDING;
                                }
                            }
                            var columnWrapper = new ColumnWrapper(column, queryDefinition.ColumnDescriptors[column.FieldName].ColumnType, colSortDirection);
                            // Each wrapper raises SelectedPropertyChanged, so header checkboxes
                            // follow single-row edits.
                            columnWrapper.PropertyChanged += SelectedPropertyChanged;
                            Columns.Add(columnWrapper);
                        }
                        else // new version as we do not have a match any longer
                        {
                            isNewVersionRequired = true;
                        }
                    }
                }

                // Additional columns to be listed - not available in the columns config, but available in the query
                foreach (var columnDescriptor in queryDefinition.ColumnDescriptors)
                {
                    if (!schemaColumnMap.ContainsKey(columnDescriptor.Key))
                    {
                        // New query columns start from the defaults built in CreateColumnWrapper,
                        // and each one counts as a version change.
                        Columns.Add(CreateColumnWrapper(null, columnDescriptor.Value));
                        isNewVersionRequired = true;
                    }
                }
            }

            else
            {
                _designerAvailable = false;
                throw new Exception("The associated query for this content part cannot be found.");
            }
            return isNewVersionRequired;
        }

        /// <summary>
        /// With a null column it builds a default: display name equal to the field name, the date
        /// style for DateTime and nullable DateTime fields, the default style for everything else,
        /// filter operator Equal, and visible. A column that is passed in is wrapped unchanged.
        /// Every wrapper made here starts with sort direction None and is hooked to
        /// SelectedPropertyChanged.
        /// </summary>
        private ColumnWrapper CreateColumnWrapper(Schema.V7_0.Column column, QueryColumnDescriptor queryColumn)
        {
            if (column == null)
            {
                column = new Schema.V7_0.Column();
                column.FieldName = queryColumn.Name;
                column.FieldType = queryColumn.ColumnType.ToString();
                column.DisplayName = column.FieldName;
                if (queryColumn.ColumnType == typeof(DateTime?) || queryColumn.ColumnType == typeof(DateTime))
                {
                    column.DefaultStyle = "CVP_ShortDateFormat";
                }
                else
                {
                    column.DefaultStyle = Styles.StyleManager.Factory.DEFAULT_STYLE;
                }
                column.FilterOperator = Schema.V7_0.FilterOperator.Equal;
                column.IsVisible = true;
            }
            var columnWrapper = new ColumnWrapper(column, queryColumn.ColumnType, SORT_DIRECTION_NON);
            columnWrapper.PropertyChanged += SelectedPropertyChanged;
            return columnWrapper;
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            // Key is null when the config had no DefinitionId or its id was not in the query list.
            // The combo box is then left unselected, and the controls are not reset until the user
            // picks a source.
            if (_queryDefinition.Key != null)
            {
                // If setting the selection raises queryDefinition_SelectionChanged, that handler
                // finds the same key and does nothing.
                queryDefinitionComboBox.SelectedItem = _queryDefinition;
                ResetControls();
            }

            //Mitigations: DETAIL_CHEVRONS -  hide advanced filter tick and label on chevron detail form
            if (CpDesc.ContentPartType != "List")
            {
                advanceFilterCheckbox.Visibility = Visibility.Collapsed;
                toolbarFilterCheckbox.Visibility = Visibility.Collapsed;
                toolbarFilterLabel.Visibility = Visibility.Collapsed;
                advanceFilterLabel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Switching query discards earlier choices. Actions and reports are emptied, and the
        /// columns are cleared and rebuilt from the new query alone, so every column returns with
        /// default settings.
        /// </summary>
        private void InitializeView(string queryDefinitionID)
        {
            CpConfig.DefinitionId = queryDefinitionID;
            View.Actions = new Schema.V7_0.Action[0];
            View.Reports = new Schema.V7_0.Report[0];
            Columns.Clear();
            InitializeColumns(null, queryDefinitionID);
        }

        /// <summary>
        /// Refreshes all controls from the current state. It runs after load, after a query change,
        /// and after a failed change; in the last case _designerAvailable is false and only the
        /// no-query message is shown.
        /// </summary>
        private void ResetControls()
        {
            if (_designerAvailable)
            {
                if (!_hasConfiguredTypeLayout)
                {
                    // setup layout style for each content part type
                    ConfigureTypeLayout();
                    _hasConfiguredTypeLayout = false; // Detail form was resetting list layout DT7240
                }

                // Setting DataSource to null first makes the grid rebuild its records even though
                // Columns is the same instance.
                columnsdataGrid.DataSource = null;
                columnsdataGrid.DataSource = Columns;

                // Actions and reports are rebuilt from the saved View and the current columns each
                // time, so row selections made since the last Save are replaced. Types other than
                // List get empty lists.
                if (CpDesc.ContentPartType == "List")
                {
                    _availableActions = GetAvailableActions(View);
                    _availableReports = GetAvailableReports(View);
                }
                else
                {
                    _availableActions = new ObservableCollection<ActionSelector>();
                    _availableReports = new ObservableCollection<ReportSelector>();
                }
                //Mitiagtion: DETAIL_CHEVRONS -  hide actions and reports setup
                if (actionsDataGrid != null && CpDesc.ContentPartType == "List" && _availableActions != null)
                {
                    actionsDataGrid.DataSource = _availableActions;
                }
                if (reportsDataGrid != null && CpDesc.ContentPartType == "List" && _availableReports != null)
                {
                    reportsDataGrid.DataSource = _availableReports;
                }
                if (CpDesc.ContentPartType == "Details" && noOfColumnComboBox != null)
                {
                    var config = CpConfig as DetailsContentPartConfig;
                    if (config != null)
                    {
                        PopulateColumnNoList();
                        // A stored count above MAX_NO_OF_COLUMN is capped to it before being
                        // selected.
                        noOfColumnComboBox.SelectedValue = Math.Min(config.NumberOfColumns, MAX_NO_OF_COLUMN);
                        suppressLabelsCheckBox.IsChecked = config.SupressLabels;
                    }
                }

                // Hide content parts (if new columns from query were added and the user does not want to show them)
                visibilityCheckBox.IsChecked = CpConfig.NewColumnsVisible;

                // set header image - setup model based on config
                if(CpConfig.DefinitionId != null)
                { 
                    // Header states are computed from the rows instead of stored. The action and
                    // report headers are set only for list parts.
                    SetValue(IsExcludeAllCheckedProperty, GetIsExcludeAllChecked());
                    SetValue(IsVisibleAllCheckedProperty, GetIsVisibleAllChecked());
                    if (CpDesc.ContentPartType == "List")
                    {
                        SetValue(IsActionAllCheckedProperty, GetIsActionAllChecked());
                        SetValue(IsReportAllCheckedProperty, GetIsReportAllChecked());
                    }
                }
                //Mitigations: DETAIL_CHEVRONS -  add in filter checkboxes
                if (CpDesc.ContentPartType == "List")
                {
                    advanceFilterCheckbox.IsChecked = CpConfig.AllowAdvanceFilter;
                    toolbarFilterCheckbox.IsChecked = CpConfig.AllowToolbarFilter;
                }

            }
            else
            {
                // hide tabedform and columns and show error message
                columnsGroupBox.Visibility = Visibility.Collapsed;
                tabControl.Visibility = Visibility.Collapsed;
                splitter.Visibility = Visibility.Collapsed;
                labelNoQueryMessage.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Shows the editing panels and hides the no-query message, then adjusts the layout by
        /// type. List shows the actions and reports tabs and the splitter. Details shows the
        /// column-count and label options, hides the filter and sort columns, and spans the columns
        /// box over two grid columns. Other types get only the shared part.
        /// </summary>
        private void ConfigureTypeLayout()
        {
            if (columnsGroupBox.Visibility != Visibility.Visible)
            {
                columnsGroupBox.Visibility = Visibility.Visible;
            }

            if (labelNoQueryMessage.Visibility != Visibility.Collapsed)
            {
                labelNoQueryMessage.Visibility = Visibility.Collapsed;
            }
            if (CpDesc.ContentPartType == "List")
            {
                tabControl.Visibility = Visibility.Visible;
                splitter.Visibility = Visibility.Visible;               
            }
            //Mitigations: DETAIL_CHEVRONS -  add in no of column and suppress labels
            else if (CpDesc.ContentPartType == "Details")
            {
                noOfColumnsPanel.Visibility = Visibility.Visible;
                suppressLabelsPanel.Visibility = Visibility.Visible;
                filterOperatorField.Visibility = Visibility.Collapsed; // not give the option to filter
                sortDirectionField.Visibility = Visibility.Collapsed; // not give the option to sort
                Grid.SetColumnSpan(columnsGroupBox, 2);
            }
        }

        /// <summary>
        /// Returns the matching pair from QueryDefinitions. When the id is empty or unknown it
        /// returns a default pair whose Key is null.
        /// </summary>
        private KeyValuePair<string, string> GetQueryDefinitionKVP(string definitionId)
        {
            var kvp = new KeyValuePair<string, string>();

            if (!string.IsNullOrEmpty(definitionId) && QueryDefinitions.ContainsKey(definitionId))
            {
                foreach (var pair in QueryDefinitions)
                {
                    if (pair.Key == definitionId)
                    {
                        kvp = pair;
                        break;
                    }
                }
            }
            return kvp;
        }

        /// <summary>
        /// Confirms at once when no query is set yet. Otherwise it asks a Yes/No question with No
        /// as the default, or shows a list dialog of affected workspaces when there are any. Only
        /// an explicit Yes or a true dialog result confirms.
        /// </summary>
        private bool ConfirmChangingQueryDefinition()
        {
            var isConfirmed = true;
            if (!string.IsNullOrEmpty(CpConfig.DefinitionId))
            {
                var workspaces = GetWorkspaces(View);
                if (workspaces.Count == 0)
                {
                    var message =
                        "You will lose the changes made to the content part if you select a different datasource. Would you like to continue?";
                    var title = "Select a datasource";
                    isConfirmed = (MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes);
                }
                else
                {
                    var message =
                        "You may invalidate the following workspaces and lose the changes made to the content part if you select a different datasource.\r\nWould you like to continue?";

                    var title = "Select a datasource";

                    var list = new ListMessageBox(message, title, workspaces);

                    var hasConfirmed = list.ShowDialog();

                    isConfirmed = (hasConfirmed.GetValueOrDefault() && hasConfirmed != null);
                }
            }
            return isConfirmed;
        }

        /// <summary>
        /// Moves the active row by shift places using adjacent swaps, moving the active record
        /// along so the selection follows the row. Nothing moves unless both the start and the
        /// target index are in range. For example, index 2 with shift -2 swaps 2 with 1, then 1
        /// with 0, and leaves the row active at 0. A shift of 0 passes the check, swaps nothing and
        /// still marks the designer dirty.
        /// </summary>
        private void MoveListItem(int shift)
        {
            var observableCollection = Columns;
            var direction = shift < 0 ? -1 : 1;
            var abs = Math.Abs(shift);
            var index = columnsdataGrid.ActiveRecord.Index;
            if (index >= 0 && index < Columns.Count && ((index + shift) >= 0) && ((index + shift) < Columns.Count))
            {
                for (var i = 0; i < abs; i++)
                {
                    var row = observableCollection[index];
                    observableCollection[index] = observableCollection[index + direction];
                    observableCollection[index + direction] = row;
                    columnsdataGrid.UpdateLayout();
                    columnsdataGrid.ActiveRecord = columnsdataGrid.Records[index + direction];
                    columnsdataGrid.UpdateLayout();
                    index += direction;
                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Offers every action the factory returns for the current columns, sorted by caption.
        /// Actions whose name is a target in View.Actions are marked selected and keep their stored
        /// Default flag; if a target appears twice, the first entry's flag wins. Stored actions the
        /// factory no longer returns do not appear, so the next Save does not write them.
        /// </summary>
        private ObservableCollection<ActionSelector> GetAvailableActions(Schema.V7_0.View view)
        {
            var actionSelectors = new ObservableCollection<ActionSelector>();
            if (view != null && Columns != null)
            {
                var actionDictionary = new Hashtable();
                if (view.Actions != null)
                {
                    foreach (var action in view.Actions)
                    {
                        if (!actionDictionary.ContainsKey(action.Target))
                        {
                            actionDictionary.Add(action.Target, action.Default);
                        }
                    }
                }
                var columns = new List<Schema.V7_0.Column>();

                foreach (var columnWrapper in Columns)
                {
                    columns.Add(columnWrapper.Column);
                }
                // The factory reads its repository from a static property, so it is set here
                // before each lookup.
                ActionsFactory.Repository = Repository;
                var actions = ActionsFactory.GetActionsForFields(columns);

                // Ordering by Caption
                actions = actions.OrderBy(p => p.Caption);
                var selected = false;
               
                foreach (var action in actions)
                {
                    selected = actionDictionary.ContainsKey(action.Name);
                    // The cast runs only when the action is selected, because then the key exists
                    // and holds the stored bool.
                    var isDefault = (selected && ((bool)actionDictionary[action.Name]));
                    var actionSelector = new ActionSelector(action, selected, isDefault);
                    actionSelector.PropertyChanged += SelectedPropertyChanged;
                    actionSelectors.Add(actionSelector);
                }
            }
            return actionSelectors;
        }

        /// <summary>
        /// Same shape as GetAvailableActions, but keyed on report Target and keeping only the
        /// selection state.
        /// </summary>
        private ObservableCollection<ReportSelector> GetAvailableReports(Schema.V7_0.View view)
        {
            var reportSelectors = new ObservableCollection<ReportSelector>();
            if (view != null && Columns != null)
            {
                var reportDictionary = new Hashtable();
                if (view.Reports != null)
                {
                    foreach (var report in view.Reports)
                    {
                        if (!reportDictionary.ContainsKey(report.Target))
                        {
                            reportDictionary.Add(report.Target, null); // we don't care what the value is
                        }
                    }
                }
                var columns = new List<Schema.V7_0.Column>();

                foreach (var columnWrapper in Columns)
                {
                    columns.Add(columnWrapper.Column);
                }
                ReportsRepository.Repository = Repository;
                var reports = ReportsRepository.GetReportsForFields(columns);

                // Ordering by Caption
                reports = reports.OrderBy(p => p.Caption);
                var selected = false;

                foreach (var report in reports)
                {
                    selected = reportDictionary.ContainsKey(report.Target);
                    var reportSelector = new ReportSelector(report, selected);
                    reportSelector.PropertyChanged += SelectedPropertyChanged;
                    reportSelectors.Add(reportSelector);
                }
            }
            return reportSelectors;
        }

        /// <summary>
        /// True when any action in the View has the given target; false when View.Actions is null
        /// or has no match.
        /// </summary>
        private bool IsActionSelected(string actionTarget)
        {
            if (View.Actions != null)
            {
                foreach (var action in View.Actions)
                {
                    if (action.Target == actionTarget)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion Intialisation Functions

        /// <summary>
        /// Refills the column-count choices with 1..n, where n is the number of non-excluded
        /// columns capped at MAX_NO_OF_COLUMN, and keeps the earlier choice if it still fits. For
        /// example, a choice of 4 with three non-excluded columns gives items 1, 2, 3 and selects
        /// 3. With no such columns the box is left empty and disabled.
        /// </summary>
        internal void PopulateColumnNoList()
        {
            var i = 0;
            var selectedValue = DEFAULT_NO_OF_COLUMN;
            if (noOfColumnComboBox != null && Columns != null)
            {
                if (noOfColumnComboBox.SelectedValue != null)
                    selectedValue = (int)noOfColumnComboBox.SelectedValue;
                noOfColumnComboBox.IsEnabled = false;
                noOfColumnComboBox.SelectedValue = null;
                noOfColumnComboBox.Items.Clear();
                foreach (var column in Columns)
                {
                    if (!column.IsAlwaysHidden)
                    {
                        noOfColumnComboBox.Items.Add(++i);
                        if (i == MAX_NO_OF_COLUMN) break;
                    }
                }
                if (i > 0)
                {
                    noOfColumnComboBox.IsEnabled = true;
                    if (selectedValue > i)
                        noOfColumnComboBox.SelectedValue = i;
                    else
                        noOfColumnComboBox.SelectedValue = selectedValue;
                }
            }
        }

        private StringCollection GetWorkspaces(Schema.V7_0.View view)
        {
            var workspaces = new StringCollection();
            return workspaces;
        }

        private void ShowErrorMessage(Exception ex)
        {
            MessageBox.Show(ex.Message, "Content Part Designer", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Handles a new data source choice. For a different key it asks for confirmation when a
        /// query is already stored, rebuilds the view when the key differs from the stored
        /// DefinitionId, then resets the controls and marks the designer dirty. A refusal puts the
        /// previous pair back in the combo box; that re-enters this handler with the old key, which
        /// matches and so does nothing.
        /// </summary>
        private void queryDefinition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.AddedItems[0] is KeyValuePair<string, string>)
                {
                    var queryDefinition = (KeyValuePair<string, string>)e.AddedItems[0];
                    // Only change if new query definition
                    if (_queryDefinition.Key != queryDefinition.Key)
                    {
                        if (CpConfig.DefinitionId == null || (CpConfig.DefinitionId != null && ConfirmChangingQueryDefinition()))
                        {
                            // Check if the query definition has changed from what is available in the workspace details - already serialized (not saved)
                            if (queryDefinition.Key != CpConfig.DefinitionId)
                            {
                                // Seems valid only when changing the Query - we need to remove all the columns and start again USING the current QueryDefinition
                                InitializeView(queryDefinition.Key);
                            }
                            _queryDefinition = queryDefinition;
                            _designerAvailable = true;
                            ResetControls();
                            IsDirty = true;
                        }
                        else
                        {
                            // back to the previous value
                            queryDefinitionComboBox.SelectedItem = _queryDefinition;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here, such as a query the factory cannot resolve, leaves the
                // designer disabled and the editing panels hidden.
                ShowErrorMessage(ex);
                _designerAvailable = false;
                ResetControls();
            }
        }

        /// <summary>
        /// When a row is excluded, it is also made invisible and its style and filter operator are
        /// set back to the defaults. These are written through the grid cells so the bound wrapper
        /// changes too. The column-count list is rebuilt for details parts because excluded columns
        /// do not count. Any cell edit marks the designer dirty.
        /// </summary>
        private void columnsdataGrid_CellUpdated(object sender, Infragistics.Windows.DataPresenter.Events.CellUpdatedEventArgs e)
        {
            if (e.Field.Name == "IsAlwaysHidden")
            {
                // The cell value is parsed from its text, so this column has to hold a bool.
                if (bool.Parse(e.Cell.Value.ToString()))
                {
                    if (isVisibleField != null)
                    {
                        // we will never see this in our Designer - Reset to default styles and alignment
                        e.Record.Cells[isVisibleField].Value = false;
                    }
                    var columnWrapper = e.Record.DataItem as ColumnWrapper;
                    if (columnWrapper != null)
                    {
                        if (defaultStyleField != null)
                        {
                            e.Record.Cells[defaultStyleField].Value = SyreFen.Styles.StyleManager.Factory.DEFAULT_STYLE;
                        }
                        if (filterOperatorField != null)
                        {
                            e.Record.Cells[filterOperatorField].Value = Schema.V7_0.FilterOperator.Equal;
                        }
                    }
                }
                // The panel is visible only in the details layout, so this test limits the rebuild
                // to details parts.
                if (noOfColumnsPanel.Visibility == Visibility.Visible)
                {
                    PopulateColumnNoList();
                }
            }
            IsDirty = true;
        }

        /// <summary>
        /// Enabled only when there is an active row and it is not the last one.
        /// </summary>
        private void MoveDown_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (columnsdataGrid.ActiveRecord != null && columnsdataGrid.ActiveRecord.Index < Columns.Count - 1);
        }

        /// <summary>
        /// Shift takes priority and moves ten rows down, or to the end if that is nearer. Ctrl or a
        /// Bottom parameter moves to the end; otherwise the row moves one place. For example, with
        /// 15 columns and the active row at 8, Shift gives 8 + 10 = 18, which is not below 15, so
        /// the row moves 15 - 8 - 1 = 6 places to the last row.
        /// </summary>
        private void MoveDown_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //Mitigation: CONTENT_PART_MOVE_BUTTONS - Pass in bools for "Top" and "Bottom"
            var bottom = false;
            if (e.Parameter != null && e.Parameter.ToString() == "Bottom")
            {
                bottom = true;
            }
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                bottom = true;
            }
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                if ((columnsdataGrid.ActiveRecord.Index + 10) < Columns.Count)
                {
                    MoveListItem(10);
                }
                else
                {
                    MoveListItem(Columns.Count - columnsdataGrid.ActiveRecord.Index - 1);
                }
            }
            else if (bottom == true)
            {
                MoveListItem(Columns.Count - columnsdataGrid.ActiveRecord.Index - 1);
            }
            else
            {
                MoveListItem(1);
            }
        }

        private void MoveUp_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (columnsdataGrid.ActiveRecord != null && columnsdataGrid.ActiveRecord.Index > 0);
        }

        /// <summary>
        /// Mirror of MoveDown_Executed. Shift moves ten rows up when the row is past index 10, and
        /// otherwise to the top. Ctrl or a Top parameter moves to the top. For example, from index
        /// 10, 10 - 10 is not above 0, so the row moves by -10 and ends at index 0.
        /// </summary>
        private void MoveUp_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //Mitigation: CONTENT_PART_MOVE_BUTTONS - Pass in bools for "Top" and "Bottom"
            var top = false;
            if (e.Parameter != null && e.Parameter.ToString() == "Top")
            {
                top = true;
            }
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                top = true;
            }
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                if ((columnsdataGrid.ActiveRecord.Index - 10) > 0)
                {
                    MoveListItem(-10);
                }
                else
                {
                    MoveListItem(-columnsdataGrid.ActiveRecord.Index);
                }
            }
            else if (top == true)
            {
                MoveListItem(-columnsdataGrid.ActiveRecord.Index);
            }
            else
            {
                MoveListItem(-1);
            }
        }

        private void noOfColumnComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// Clears isDefault on every record other than the active one, so checking one default
        /// unchecks the rest. The row that keeps its flag is identified by the grid's active
        /// record.
        /// </summary>
        private void isDefaultCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (actionsDataGrid.ActiveRecord != null)
            {
                foreach (DataRecord record in actionsDataGrid.Records)
                {
                    // Cell values are cast to bool directly, so the default column must hold
                    // bools.
                    if ((record.Index != actionsDataGrid.ActiveRecord.Index) && ((bool)record.Cells[isDefaultActionField].Value))
                    {
                        record.Cells[isDefaultActionField].Value = false;
                    }
                }
            }
            IsDirty = true;
        }

        private void isVisibleCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// Unselecting an action also clears its default flag, so an unselected action does not
        /// keep a default.
        /// </summary>
        private void actionsDataGrid_CellUpdated(object sender, Infragistics.Windows.DataPresenter.Events.CellUpdatedEventArgs e)
        {
            if (e.Field.Name == "Selected")
            {
                if (!bool.Parse(e.Cell.Value.ToString())) // false
                {
                    if (isDefaultActionField != null)
                    {
                        // Reset to default = false
                        e.Record.Cells[isDefaultActionField].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for controls that only need to mark the designer dirty.
        /// </summary>
        private void IsDirty_Changed(object sender, RoutedEventArgs e)
        {
            var checkBox = sender as CheckBox;
            var parent = VisualTreeHelper.GetParent(checkBox);
            IsDirty = true;
        }

        //Mitigation: EXCLUDE_ALL - event setup to handle clicking check all
        #region Checkbox is all method/event handlers

        private void excludeAllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            excludeAllIsCheckedChanged(true);
        }

        private void excludeAllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            excludeAllIsCheckedChanged(false);
        }

        /// <summary>
        /// Checking excludes and hides every column. Unchecking clears exclusion but leaves
        /// IsVisible as it was, so previously excluded columns stay hidden until shown again. Each
        /// wrapper change raises SelectedPropertyChanged, which updates the headers while this loop
        /// runs.
        /// </summary>
        private void excludeAllIsCheckedChanged(bool isChecked)
        {
            if (!_userCheckingSingle)
            {
                foreach (var col in Columns)
                {
                    col.IsAlwaysHidden = isChecked;
                    if (isChecked)
                    {
                        col.IsVisible = false;
                    }
                }
                // Reset BindingExpression so that the check changes are reflected on the columns datagrid
                ResetColumnsDataGridDataBind();

                IsDirty = true;
            }
        }

        /// <summary>
        /// True when no column is left unexcluded, which includes an empty column list.
        /// </summary>
        private bool GetIsExcludeAllChecked()
        {
            return !Columns.Any(p => (p.IsAlwaysHidden == false));
        }

        /// <summary>
        /// The header checkbox is captured once, from the first presenter that loads.
        /// SelectCommand_Executed then uses it for keyboard toggling.
        /// </summary>
        private void OnExclAllLabelPresenterLoaded(object sender, RoutedEventArgs e)
        {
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
        }

        /// <summary>
        /// Unchecking hides every column. Checking shows only the columns that are not excluded, so
        /// excluded columns stay hidden.
        /// </summary>
        private void visibleAllIsCheckedChanged(bool isChecked)
        {
            if (!_userCheckingSingle)
            {
                foreach (var col in Columns)
                {
                    if (!isChecked || (isChecked && col.IsAlwaysHidden == false))
                    {
                        col.IsVisible = isChecked;
                    }
                }
                // Reset BindingExpression so that the check changes are reflected on the columns datagrid
                ResetColumnsDataGridDataBind();

                IsDirty = true;
            }
        }

        /// <summary>
        /// Used after bulk edits of the wrappers. It clears the active record and the selection,
        /// then detaches and reattaches the source so the grid rebuilds every row from Columns.
        /// </summary>
        private void ResetColumnsDataGridDataBind()
        {
            columnsdataGrid.ActiveRecord = null;
            columnsdataGrid.SelectedItems.Records.Clear();
            columnsdataGrid.DataSource = null;
            columnsdataGrid.DataSource = Columns;
        }

        /// <summary>
        /// Checked when every non-excluded column is visible and at least one column is visible.
        /// For example, A visible with B excluded gives true. If A and B are both excluded and
        /// hidden, the first test passes but nothing is visible, so the result is false; an empty
        /// list also gives false.
        /// </summary>
        private bool GetIsVisibleAllChecked()
        {
            if (!Columns.Any(p => (p.IsVisible == false && p.IsAlwaysHidden == false))) // at least one row unchecked
            {
                return Columns.Any(p => (p.IsVisible == true));
            }

            return false;
        }

        private void OnIsVisibleAllLabelPresenterLoaded(object sender, RoutedEventArgs e)
        {
            if (_isVisibleAllCheckBox == null)
            {
                _isVisibleAllCheckBox = GetCheckBoxInsideLabelPresenter(e.OriginalSource as LabelPresenter);
            }
        }

        private void actionAllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            actionAllIsCheckedChanged(true);
        }

        private void actionAllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            actionAllIsCheckedChanged(false);
        }

        /// <summary>
        /// Sets Selected on every action, then rebinds the actions grid the same way
        /// ResetColumnsDataGridDataBind rebinds the columns grid.
        /// </summary>
        private void actionAllIsCheckedChanged(bool isChecked)
        {
            if (!_userCheckingSingle)
            {
                foreach (var act in AvailableActions)
                {
                    act.Selected = isChecked;
                    if (!isChecked)
                    {
                        act.Selected = false;
                    }
                }
                // Reset BindingExpression so that the check changes are reflected on the columns datagrid (there is currently also a way to set the individual check boxes)
                actionsDataGrid.ActiveRecord = null;
                actionsDataGrid.SelectedItems.Records.Clear();
                actionsDataGrid.DataSource = null;
                actionsDataGrid.DataSource = AvailableActions;

                IsDirty = true;
            }
        }

        /// <summary>
        /// True for an empty action list as well; GetIsReportAllChecked behaves the same for
        /// reports.
        /// </summary>
        private bool GetIsActionAllChecked()
        {
            return !AvailableActions.Any(p => (p.Selected == false));
        }

        private void OnIsActionAllLabelPresenterLoaded(object sender, RoutedEventArgs e)
        {
            if (_isActionAllCheckBox == null)
            {
                _isActionAllCheckBox = GetCheckBoxInsideLabelPresenter(e.OriginalSource as LabelPresenter);
            }
        }


        private void reportAllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            reportAllIsCheckedChanged(true);
        }

        private void reportAllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            reportAllIsCheckedChanged(false);
        }

        private void reportAllIsCheckedChanged(bool isChecked)
        {
            if (!_userCheckingSingle)
            {
                foreach (var act in AvailableReports)
                {
                    act.Selected = isChecked;
                }
                // Reset BindingExpression so that the check changes are reflected on the columns datagrid (there is currently also a way to set the individual check boxes)
                reportsDataGrid.ActiveRecord = null;
                reportsDataGrid.SelectedItems.Records.Clear();
                reportsDataGrid.DataSource = null;
                reportsDataGrid.DataSource = AvailableReports;

                IsDirty = true;
            }
        }

        private bool GetIsReportAllChecked()
        {
            return !AvailableReports.Any(p => (p.Selected == false));
        }

        private void OnIsReportAllLabelPresenterLoaded(object sender, RoutedEventArgs e)
        {
            if (_isReportAllCheckBox == null)
            {
                _isReportAllCheckBox = GetCheckBoxInsideLabelPresenter(e.OriginalSource as LabelPresenter);
            }
        }

        /// <summary>
        /// Receives changes from every column wrapper, action selector and report selector, and
        /// recomputes only the header that the changed property affects. An exclusion change also
        /// recomputes the visible header, since excluded columns do not count toward it. Any other
        /// property name is ignored.
        /// </summary>
        private void SelectedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // could all be set by "Get.."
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
                case "ActionSelected":
                    SetValue(IsActionAllCheckedProperty, GetIsActionAllChecked());
                    break;
                case "ReportSelected":
                    SetValue(IsReportAllCheckedProperty, GetIsReportAllChecked());
                    break;
                default:
                    break;
            }
            _userCheckingSingle = false;
        }

        #endregion Checkbox is all method/event handlers

        /// <summary>
        /// When a cell presenter gets keyboard focus, focus moves on to its first child if that
        /// child is an enabled checkbox or combo box that is not already focused, so keyboard input
        /// reaches the editor directly.
        /// </summary>
        private void OnCellGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The very special Cell presenter sub control event
            var cvPresenter = sender as CellValuePresenter;
            if (cvPresenter != null)
            {
                // check for style mask editor, hidden always column - for move focus to the checkbox - where tabbing works
                Control control = VisualTreeHelper.GetChild(cvPresenter, 0) as CheckBox;
                if (control == null)
                {
                    control = VisualTreeHelper.GetChild(cvPresenter, 0) as ComboBox;
                }
                if (control != null && control.IsEnabled == true && control.IsFocused == false)
                {
                    control.Focus();
                }
            }
        }

        /// <summary>
        /// Toggles a header checkbox named by the command parameter. Each branch does nothing until
        /// its checkbox has been captured and is enabled; the action and report branches also need
        /// the tab control to be visible. Unknown names are ignored.
        /// </summary>
        private void SelectCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            switch (e.Parameter.ToString())
            {
                case "ExcludeAll":
                    if (_excludeAllCheckBox != null && _excludeAllCheckBox.IsEnabled)
                    {
                        _excludeAllCheckBox.Focus();
                        // IsChecked is a nullable bool, so negating a null value leaves it null.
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
                //Mitigation: DETAIL_CHEVRONS - don't try to use the report or action controls if details content part - they're not available on tab
                case "IsActionAll":
                    if (_isActionAllCheckBox != null && _isActionAllCheckBox.IsEnabled && tabControl != null && tabControl.Visibility == Visibility.Visible)
                    {
                        _isActionAllCheckBox.IsChecked = !_isActionAllCheckBox.IsChecked;
                        _isActionAllCheckBox.Focus();
                    }
                    break;
                case "IsReportAll":
                    if (_isReportAllCheckBox != null && _isReportAllCheckBox.IsEnabled && tabControl != null && tabControl.Visibility == Visibility.Visible)
                    {
                        _isReportAllCheckBox.IsChecked = !_isReportAllCheckBox.IsChecked;
                        _isReportAllCheckBox.Focus();
                    }
                    break;
            }
        }

        /// <summary>
        /// Expects the presenter's first visual child to be a StackPanel whose first child is the
        /// checkbox. Any other shape returns null, and because the caller's field then stays null,
        /// the lookup runs again on the next Loaded.
        /// </summary>
        private CheckBox GetCheckBoxInsideLabelPresenter(LabelPresenter c)
        {
            CheckBox cb = null;
            if (c != null)
            {
                var p = VisualTreeHelper.GetChild(c, 0) as StackPanel;
                if (p != null)
                {
                    cb = VisualTreeHelper.GetChild(p, 0) as CheckBox;
                }
            }
            return cb;
        }

        /// <summary>
        /// Compares the edited columns with the stored CpConfig.Columns position by position. A
        /// different count, or a null stored entry, a different FieldName or a different IsVisible
        /// at any index, means a new version; other settings such as style or caption do not. For
        /// example, swapping two columns changes the FieldName at both positions and returns true.
        /// It is false when both sides are null.
        /// </summary>
        private bool NewVersionRequired(ICollection<ColumnWrapper> columnWrappers)
        {
            var isNewVersionRequired = false;
            if (columnWrappers != null && CpConfig.Columns != null)
            {
                isNewVersionRequired = (CpConfig.Columns.Length != columnWrappers.Count); // don't test if not equal - just call flag for new version
                if (!isNewVersionRequired)
                {
                    var i = 0;
                    foreach (var colWrapper in Columns)
                    {
                        isNewVersionRequired = (CpConfig.Columns[i] == null);
                        if (!isNewVersionRequired)
                        {
                            isNewVersionRequired = (CpConfig.Columns[i].FieldName != colWrapper.Column.FieldName);
                        }
                        if (!isNewVersionRequired)
                        {
                            isNewVersionRequired = (CpConfig.Columns[i].IsVisible != colWrapper.IsVisible);
                        }
                        if (isNewVersionRequired)
                        {
                            break;
                        }
                        i++;
                    }
                }
            }
            else if (!(columnWrappers == null && CpConfig.Columns == null))
            {
                isNewVersionRequired = true;  // if one is null and the other isn't
            }
            return isNewVersionRequired;
        }

        /// <summary>
        /// Compares the new sort list with the stored one by position, name and direction, so the
        /// same sorts in a different column order count as a change. It is false when both sides
        /// are null.
        /// </summary>
        private bool NewVersionRequired(Schema.V7_0.Sort[] sorts)
        {
            var isNewVersionRequired = false;
            if (sorts != null && CpConfig.Sorts != null)
            {
                var length = sorts.Length;
                isNewVersionRequired = (CpConfig.Sorts.Length != length); // don't test if not equal - just call flag for new version
                if (!isNewVersionRequired)
                {
                    for (var i = 0; i < length; i++)
                    {
                        if (((CpConfig.Sorts[i] == null) && (sorts[i] != null))
                            || ((CpConfig.Sorts[i] != null) && (sorts[i] == null))
                            || (CpConfig.Sorts[i].name != sorts[i].name)
                            || (CpConfig.Sorts[i].ascending != sorts[i].ascending)
                        )
                        {
                            isNewVersionRequired = true;
                            break;
                        }
                    }
                }
            }
            else if (!(sorts == null && CpConfig.Sorts == null))
            {
                isNewVersionRequired = true;  // if one is null and the other isn't
            }
            return isNewVersionRequired;
        }

        /// <summary>
        /// The filter flags go straight into CpConfig instead of waiting for Save. The next Save
        /// serializes them without setting them itself.
        /// </summary>
        private void advanceFilterEnabledCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            CpConfig.AllowAdvanceFilter = true;
            IsDirty = true;
        }

        private void advanceFilterEnabledCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            CpConfig.AllowAdvanceFilter = false;
            IsDirty = true;
        }

        private void toolbarFilterEnabledCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            CpConfig.AllowToolbarFilter = true;
            IsDirty = true;
        }

        private void toolbarFilterEnabledCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            CpConfig.AllowToolbarFilter = false;
            IsDirty = true;
        }
    }
}
