namespace SyreFen.PanelDesigners
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Controls;
    using EvviVel.Controls;
    using System.Linq;
    using System.Xml;
    using System.Windows.Input;
    using System.Collections.Specialized;
    using SyreFen.HelperClasses;
    using SyreFen.ExtensionMethods;
    using SyreFen.TextEditor;


    /// <summary>
    ///     This is a simple Panel designer which is used to imbue a panel with the ability to design 
    ///     some elements of a simple panel, a data definition i.e. what query should this panel use
    ///     as its view, the Panel name, the parent panel from which it will get its data, the field
    ///     it will use in the parent panel to get its criteria and the field on this panel that it 
    ///     will used to filter its query.
    /// </summary>
    public partial class SimplePanelDesigner : BasePanelDesigner
    {
        protected const string SIMPLE = "Simple";
        public static readonly DependencyProperty CanEditActionProperty = DependencyProperty.Register("CanEditAction", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));
        public static readonly DependencyProperty CanEditReportProperty = DependencyProperty.Register("CanEditReport", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));
        public static readonly DependencyProperty CanEditSortProperty = DependencyProperty.Register("CanEditSort", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));
        public static readonly DependencyProperty CanAdvanceEditProperty = DependencyProperty.Register("CanAdvanceEdit", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));
        public static readonly DependencyProperty IsToolBarFilterEnabledProperty = DependencyProperty.Register("IsToolBarFilterEnabled", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));
        public static readonly DependencyProperty CanEditToolBarFilterProperty = DependencyProperty.Register("CanEditToolBarFilter", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));
        public static readonly DependencyProperty IsAdvanceFilterEnabledProperty = DependencyProperty.Register("IsAdvanceFilterEnabled", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));
        public static readonly DependencyProperty CanEditAdvanceFilterProperty = DependencyProperty.Register("CanEditAdvanceFilter", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));
        public static readonly DependencyProperty CanEditColumnsProperty = DependencyProperty.Register("CanEditColumns", typeof(bool), typeof(SimplePanelDesigner), new PropertyMetadata(false));

        private string currentXMLFileName = string.Empty;

        private Dictionary<string, Schema.V7_0.View> _contentParts;
        private CollectionViewSource _filteredView;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimplePanelDesigner"/> class.
        /// </summary>
        /// <param name="parentDesigner">The parent designer i.e. the Workspace designer that is hosting this panel designer </param>
        /// <param name="currentWorkspace">The current workspace.</param>
        [CLSCompliant(false)]
        public SimplePanelDesigner(WorkspaceDesigner parentDesigner, Schema.V7_0.Workspace currentWorkspace)
            : this(parentDesigner, null, currentWorkspace)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimplePanelDesigner"/> class.
        /// </summary>
        /// <param name="parentDesigner">The parent designer i.e. the Workspace designer that is hosting this panel designer </param>
        /// <param name="parentPanelName">Name of the parent panel and in many cases there is no need to set this to anything other than
        /// null as we will allow the drag and drop function to expose the panels parent from which it has been dragged off.
        ///  However, for import purposes this function is provided.</param>
        /// <param name="currentWorkspace">The current workspace.</param>
        [CLSCompliant(false)]
        public SimplePanelDesigner(WorkspaceDesigner parentDesigner, string parentPanelName, Schema.V7_0.Workspace currentWorkspace)
        {
            this.ParentDesigner = parentDesigner;
            this.CurrentWorkspace = currentWorkspace;

            // grab a local copy of all the available Panels and any content parts belonging to other panel designers
            this._contentParts = WorkspaceHelper.Repository.Views;
            // The filtered view wraps the designer's shared panel list, so every panel designer
            // sees the same panels, each through its own filter.
            this._filteredView = new CollectionViewSource();
            this._filteredView.Source = this.ParentDesigner.AvailablePanels;
            // This handler keeps the Relationships expander in step with the panel count. It shows
            // the expander only when more than one panel has a designer.
            this.ParentDesigner.AvailablePanels.CollectionChanged += this.AvailablePanels_CollectionChanged;
            this.AvailableFields = new System.Collections.ObjectModel.ObservableCollection<string>();
            // This runs after the collection and field list are set up, so bindings that run
            // during InitializeComponent find them ready.
            this.InitializeComponent();
            this.ContentPartsProvider = new ContentPartsResultsProvider();

            // The filter is attached after the XAML is loaded. The first time the view is
            // filtered, this panel's name has therefore been set by the caller or is still empty.
            this._filteredView.Filter += this.PanelNameFilter;
            this.IsDirty = false;

            // DataContext is this designer, so the XAML bindings to AvailablePanels,
            // ContentPartsProvider and CanAdvanceEdit resolve against the properties below.
            this.DataContext = this;

            // Preselection matches on PanelName. If no item in the filtered list has that name,
            // nothing is selected.
            if (!string.IsNullOrEmpty(parentPanelName))
            {
                foreach (PanelInfo pInfo in this.parentPanel.Items)
                {
                    if (pInfo.PanelName == parentPanelName)
                    {
                        this.parentPanel.SelectedItem = pInfo;
                        break;
                    }
                }
            }

            // A non-null name locks the parent combo even when it is empty or matched nothing.
            // Only a null name leaves the user free to pick a parent.
            if (parentPanelName != null)
            {
                this.parentPanel.IsEnabled = false;
            }
        }

        /// <summary>
        ///     Gets the content parts provider.
        /// </summary>
        /// <value>
        ///     The content parts provider.
        /// </value>
        public IIntelliboxResultsProvider ContentPartsProvider
        {
            get;
            private set;
        }

        /// <summary>
        ///     Gets or sets the panel name visibility.
        /// </summary>
        /// <value> The panel name visibility. </value>
        public Visibility PanelNameVisibility
        {
            get { return this.panelName.Visibility; }
            set { this.panelName.Visibility = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SimplePanelDesigner"/> can edit link.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this in edit link mode; otherwise, <c>false</c>.
        /// </value>
        public bool CanEditAction
        {
            get { return (bool)this.GetValue(CanEditActionProperty); }
            set { this.SetValue(CanEditActionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SimplePanelDesigner"/> can edit report.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can edit report; otherwise, <c>false</c>.
        /// </value>
        public bool CanEditReport
        {
            get { return (bool)this.GetValue(CanEditReportProperty); }
            set { this.SetValue(CanEditReportProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SimplePanelDesigner"/> can edit sort.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can edit sort; otherwise, <c>false</c>.
        /// </value>
        public bool CanEditSort
        {
            get { return (bool)this.GetValue(CanEditSortProperty); }
            set { this.SetValue(CanEditSortProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can advance edit.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can advance edit; otherwise, <c>false</c>.
        /// </value>
        public bool CanAdvanceEdit
        {
            get { return (bool)this.GetValue(CanAdvanceEditProperty); }
            set { this.SetValue(CanAdvanceEditProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is filter enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is filter enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool IsToolBarFilterEnabled
        {
            get { return (bool)this.GetValue(IsToolBarFilterEnabledProperty); }
            set { this.SetValue(IsToolBarFilterEnabledProperty, value); }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [is filter enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is filter enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool CanEditToolBarFilter
        {
            get { return (bool)this.GetValue(CanEditToolBarFilterProperty); }
            set { this.SetValue(CanEditToolBarFilterProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is filter enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is filter enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool IsAdvanceFilterEnabled
        {
            get { return (bool)this.GetValue(IsAdvanceFilterEnabledProperty); }
            set { this.SetValue(IsAdvanceFilterEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is filter enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is filter enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool CanEditAdvanceFilter
        {
            get { return (bool)this.GetValue(CanEditAdvanceFilterProperty); }
            set { this.SetValue(CanEditAdvanceFilterProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can edit Columns.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can edit Columns; otherwise, <c>false</c>.
        /// </value>
        public bool CanEditColumns
        {
            get { return (bool)this.GetValue(CanEditColumnsProperty); }
            set { this.SetValue(CanEditColumnsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a local copy of the advanced view/query to work with.
        /// </summary>
        /// <value>
        /// The temporary view.
        /// </value>
        [CLSCompliant(false)]
        protected Schema.V7_0.View TemporaryView { get; set; }

        /// <summary>
        /// Gets or sets a copy of the origincal view/query confugration for the selected content part
        /// </summary>
        /// <value>
        /// The original copy view.
        /// </value>
        [CLSCompliant(false)]
        protected Schema.V7_0.View OriginalCopyView { get; set; }

        /// <summary>
        ///     Gets a value indicating whether this instance has access to the advanced XML editor.
        /// </summary>
        /// <value> <c>true</c> if this instance has access to the advanced XML editor; otherwise, <c>false</c> . </value>
        private bool HasAccessToAdvancedXmlEditor
        {
            get
            {
                // Any failure in the access check, including a missing session, counts as no
                // access, so the advanced editor stays disabled.
                bool hasAccessTo = false;
                
                try
                {
                    int currentUserNumber = Sage.Common.Contexts.SessionContextValues.ActiveUserNumber;
                    // This is the access target id the user is checked against. It must match the
                    // id registered for the advanced XML editor.
                    var targetID = "d1fae3ae-e44d-4ae5-8aec-3008a4030e5d";

                    Sage.MMS.SAA.Client.SAADesktopAPI.HasUserAccessToTarget(currentUserNumber, targetID, out hasAccessTo);
                }
                catch (Exception)
                {
                    hasAccessTo = false;
                }

                return hasAccessTo;
            }
        }

        [CLSCompliant(false)]
        public Schema.V7_0.Workspace CurrentWorkspace { get; set; }

        /// <summary>
        /// Avials the panels_ collection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void AvailablePanels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // If the sender is not an ObservableCollection of PanelInfo, the count stays 0 and the
            // expander is collapsed.
            var panelList = sender as System.Collections.ObjectModel.ObservableCollection<PanelInfo>;
            Visibility visibility = System.Windows.Visibility.Collapsed;
            
            int panelCount = 0;
            if (panelList != null)
            {
                panelCount += panelList.Count(pInfo => pInfo.PanelDesigner != null);
            }

            // Panels without a designer are not counted. One designed panel, the current one,
            // leaves no possible parent. For example, three panels with two designers make the
            // expander visible.
            if (panelCount > 1)
            {
                visibility = System.Windows.Visibility.Visible;
            }

            // The expander may be null if this fires before InitializeComponent has created it.
            // The value is only assigned when it changes.
            if (this.RelationshipsExpander != null && this.RelationshipsExpander.Visibility != visibility)
            {
                this.RelationshipsExpander.Visibility = visibility;
            }
        }

        /// <summary>
        /// Determines whether [is view in side panel] [the specified view name].
        /// </summary>
        /// <param name="viewName">Name of the view.</param>
        /// <param name="panel">The panel.</param>
        /// <returns>
        ///   <c>true</c> if [is view in side panel] [the specified view name]; otherwise, <c>false</c>.
        /// </returns>
        private bool DetermineIfViewInSidePanel(string viewName, Schema.V7_0.Panel panel)
        {
            // The view name is compared exactly. A panel with no config element is never treated
            // as showing the view.
            var panelConfig = GetSimplePanelConfig(panel);
            if (panelConfig != null && panelConfig.View == viewName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the simple panel configuration.
        /// </summary>
        /// <param name="panel">The panel.</param>
        /// <returns>A populated <see cref="Sage.Workspace.Core.SimplePanelConfig"/> object which represent the configuration for a simple panel.</returns>
        private static Sage.Workspace.Core.SimplePanelConfig GetSimplePanelConfig(Schema.V7_0.Panel panel)
        {
            Sage.Workspace.Core.SimplePanelConfig panelConfig = null;
            // The panel's Any element holds the serialized SimplePanelConfig written by
            // SyncWithWorkspace. When it is absent, null is returned.
            XmlElement configElement = panel.Any;
            if (configElement != null)
            {
                panelConfig = configElement.ConvertToSimplePanelConfigObject();
            }

            return panelConfig;
        }

        /// <summary>
        /// Restores the panel.
        /// </summary>
        /// <param name="oldState">The old state.</param>
        /// <returns>True if the restore was succesfull; otherwise false</returns>
        [CLSCompliant(false)]
        public override bool RestorePanel(Schema.V7_0.Panel oldState)
        {
            // A null state, or a state whose config does not name a view, is ignored. The method
            // still returns true in both cases.
            if (oldState != null)
            {
                var panelState = oldState;
                var panelConfig = GetSimplePanelConfig(oldState);
                if (panelConfig != null && DetermineIfViewInSidePanel(panelConfig.View, panelState))
                {
                    // Selecting the view and then calling OnContentPartSelected fills the child
                    // field list. The combos restored below depend on that list.
                    this.dataDefinition.SelectedItem = this.ContentParts.FirstOrDefault(x => x.Key == panelConfig.View);
                    OnContentPartSelected();   
                    // The relationship is looked up by this panel's id as the target. Only the
                    // first match is restored.
                    List<Schema.V7_0.Relationship> relationships = this.GetRelationshipForCurrentWorkspace();

                    Schema.V7_0.Relationship panelRelationship;

                    if (relationships != null)
                    {
                        panelRelationship = relationships.FirstOrDefault(x => x.Target.PanelId == panelState.Id);

                        if (panelRelationship !=  null && panelRelationship.Source.PanelId != null)
                        {
                            // The parent is matched by name against the filtered panel list. A
                            // parent that the filter hides cannot be restored.
                            foreach (PanelInfo pInfo in this.parentPanel.Items)
                            {
                                if (pInfo.PanelName == panelRelationship.Source.PanelId)
                                {
                                    this.parentPanel.SelectedItem = pInfo;
                                    break;
                                }
                            }
                        }

                        if (panelRelationship != null && !string.IsNullOrEmpty(panelRelationship.Source.FieldName))
                        {
                            // Setting SelectedItem only takes effect if the field name is in the
                            // combo's current ItemsSource. Selecting the parent above sets that
                            // source.
                            this.parentFieldCombo.SelectedItem = panelRelationship.Source.FieldName;
                        }

                        if (panelRelationship != null && !string.IsNullOrEmpty(panelRelationship.Target.FieldName))
                        {
                            this.childField.SelectedItem = panelRelationship.Target.FieldName;
                        }
                    }

                    // Restoring raises the selection handlers, which mark the designer dirty. This
                    // resets it, so a freshly loaded panel does not count as changed.
                    this.IsDirty = false;
                }
            }

            return true;
        }

        private List<Schema.V7_0.Relationship> GetRelationshipForCurrentWorkspace()
        {
            if (CurrentWorkspace != null && CurrentWorkspace.Relationships != null)
            {
                // This returns a copy. Adding to it does not change the workspace, and
                // SyncWithWorkspace replaces the array itself.
                return CurrentWorkspace.Relationships.ToList();
            }

            return null;
        }

        #region public properties

        /// <summary>
        /// Gets the available panels.
        /// </summary>
        /// <value>
        /// The available panels.
        /// </value>
        public ICollectionView AvailablePanels
        {
            get
            {
                return this._filteredView.View;
            }
        }

        /// <summary>
        /// Gets the content parts.
        /// </summary>
        /// <value>
        /// The content parts.
        /// </value>
        public IDictionary<string, Sage.Workspace.Core.ContentPartInfo> ContentParts
        {
            get
            {
                // A new dictionary is built on every get. Callers get ContentPartInfo copies keyed
                // like the repository views, and selections hold these copies.
                var cparts = this._contentParts.ToDictionary(
                    x => x.Key, y => new Sage.Workspace.Core.ContentPartInfo
                    {
                        Caption = y.Value.Caption,
                        Id = y.Value.Id,
                        Type = y.Value.Type
                    });
                return cparts;
            }
        }

        /// <summary>
        /// Gets or sets the name of the panel.
        /// </summary>
        /// <value>
        /// The name of the panel.
        /// </value>
        public override string PanelName
        {
            get
            {
                return base.PanelName;
            }

            set
            {
                base.PanelName = value;
                this.panelName.Content = value;
            }
        }

        #endregion

        /// <summary>
        /// Panel name filter.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FilterEventArgs"/> instance containing the event data.</param>
        private void PanelNameFilter(object sender, FilterEventArgs e)
        {
            var pInfo = e.Item as PanelInfo;
            bool accepted = true;

            if (pInfo != null)
            {
                // A panel is never offered as its own parent.
                if (pInfo.PanelName == this.PanelName)
                {
                    accepted = false;
                }
                else if (pInfo.PanelDesigner != null)
                {
                    // Panels with designers of any other type are excluded. Panels that have no
                    // designer yet stay in the list.
                    if (!(pInfo.PanelDesigner is SimplePanelDesigner))
                    {
                        accepted = false;
                    }
                    else
                    {
                        if (pInfo.PanelDesigner.HostedContentPart != null)
                        {
                            if (pInfo.PanelDesigner.HostedContentPart == null)
                            {
                                accepted = false;
                            }
                        }
                    }
                }
            }

            e.Accepted = accepted;                   
        }

        /// <summary>
        /// Parents the panel_ selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void parentPanel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection leaves the field combos and the dirty flag as they are.
            if (parentPanel.SelectedItem != null)
            {
                var pInfo = parentPanel.SelectedItem as PanelInfo;
                this.IsDirty = true;
                if (pInfo != null)
                {
                    if (pInfo.PanelDesigner != null)
                    {
                        // The parent's field list comes from the parent designer's AvailableFields
                        // collection. Changes that designer makes later show up here.
                        this.parentFieldCombo.ItemsSource = pInfo.PanelDesigner.AvailableFields;
                        this.childField.ItemsSource = this.AvailableFields;
                    }
                    else
                    {
                        if (this.parentFieldCombo != null)
                        {
                            this.parentFieldCombo.ItemsSource = null;
                        }

                        if (this.childField != null)
                        {
                            this.childField.ItemsSource = null;
                        }
                    }
                }

                // A null error list only refreshes the error icons and re-enables preview and
                // save.
                this.Validate(null);
            }
        }

        /// <summary>
        /// Called when [content part selected].
        /// </summary>
        private void OnContentPartSelected()
        {
            this.dataDefinitionErrorProvider.Visibility = System.Windows.Visibility.Hidden;

            // The earlier selection's error icon and file name are cleared first, so a failed load
            // does not leave stale state from it.
            this.currentXMLFileName = string.Empty;

            if (this.dataDefinition.SelectedItem != null)
            {
                // Preview and save are enabled as soon as something is selected, before the load
                // below is known to succeed.
                ParentDesigner.PreviewModeAvailable = true;
                ParentDesigner.CanSaveWorkspace = true;

                try
                {

                    // The selected item is a KeyValuePair from ContentParts. Any other item type
                    // throws here and goes to the catch below.
                    Sage.Workspace.Core.ContentPartInfo cpInfo = ((KeyValuePair<string, Sage.Workspace.Core.ContentPartInfo>)this.dataDefinition.SelectedItem).Value;
                    // The indexer throws KeyNotFoundException if the id is no longer in the
                    // repository's views, which the constructor took and each reload refills.
                    Schema.V7_0.View view = this._contentParts[cpInfo.Id]; // Get the underlying view
                    
                    // The original is kept by reference so a discard can copy it again. Edits go
                    // only to the temporary copy.
                    OriginalCopyView = view;
                    TemporaryView = MakeDeepCopy(view);

                    Sage.Workspace.Core.IContentPartDefinition content = null;

                    // Only these four types get a content part definition. For any other type,
                    // HostedContentPart becomes null and relationships are not offered.
                    if (cpInfo.Type.ToLowerInvariant() == "list" || cpInfo.Type.ToLowerInvariant() == "details"
                        || cpInfo.Type.ToLowerInvariant() == "chart" || cpInfo.Type.ToLowerInvariant() == "attachmentlist")
                    {
                        // The definition is built from the repository's current views, so it
                        // reflects the repository after a reload.
                        Schema.V7_0.View actualView = WorkspaceHelper.Repository.Views.FirstOrDefault(x => x.Key == cpInfo.Id).Value;
                        this.ApplyCheckOnContentPartEditMenu(cpInfo);

                        string xmlString = string.Empty;

                        if (!string.IsNullOrEmpty(xmlString))
                        {
                            this.currentXMLFileName = xmlString;
                        }

                        content = GetContentPartDefinition(actualView);
                    }

                    this.HostedContentPart = content;
                    this.IsDirty = true;

                    if (content != null)
                    {
                        this.BuildFieldNamesForPanel(content);
                        this.RelationshipsExpander.Visibility = Visibility.Visible;
                        // Reassigning the source rebuilds the filtered view, so the filter runs
                        // again with the current panel names.
                        this._filteredView.Source = this.ParentDesigner.AvailablePanels;
                    }

                }
                catch (Exception ex)
                {
                    var errorMessage = "There has been a problem loading the content part into the designer";
                    App._logger.Error(errorMessage, ex);

                    MessageBox.Show(
                            errorMessage + ". It may be that the model has not been generated or that there is corruption in content part or query.",
                            "Workspace Designer",
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);

                    // resetting the parent panel selection to default as it will otherwise be destroyed when switching tabs,
                    // causing a problem loading workspace
                    this.parentPanel.SelectedIndex = 0;

                    // resetting the parent field combo selection to default as it will otherwise be destroyed when switching tabs,
                    // causing a problem loading workspace
                    this.parentFieldCombo.SelectedIndex = 0;

                    // resetting the child field combo selection to default as it will otherwise be destroyed when switching tabs,
                    // causing a problem loading workspace
                    this.childField.SelectedIndex = 0;
                }
            }
            else
            {
                ParentDesigner.PreviewModeAvailable = false;
                ParentDesigner.CanSaveWorkspace = false;                
            }
        }

        [CLSCompliant(false)]
        public override bool SyncWithWorkspace(Schema.V7_0.Panel panel)
        {
            
            // content part found stored as a xml node.
            string contentPartKeyName = string.Empty;

            if (panel != null)
            {
                // A scratch panel collects the id and config, which are then copied onto the given
                // panel.
                var configElement = new Schema.V7_0.Panel();
                configElement.Id = this.PanelName;
                
                // get the selected content part for this panel. Show the data associated with it.
                if (this.dataDefinition.SelectedItem != null)
                {
                    Sage.Workspace.Core.ContentPartInfo cpInfo = ((KeyValuePair<string, Sage.Workspace.Core.ContentPartInfo>)this.dataDefinition.SelectedItem).Value;
                    contentPartKeyName = cpInfo.Id;
                }

                var parentPanelInfo = this.parentPanel.SelectedItem as PanelInfo;
                // A relationship is written only when the parent has a designer and this panel
                // hosts a content part. Otherwise any existing relationship is left untouched.
                if (parentPanelInfo != null && parentPanelInfo.PanelDesigner != null && this.HostedContentPart != null)
                {
                    var relationship = new Schema.V7_0.Relationship();
                    // Only "Filter" relationships are created here.
                    relationship.Type = "Filter"; // At the moment this is the only type of relationship we set from the designer.
                    relationship.Source = new Schema.V7_0.RelationshipEndPoint();
                    relationship.Target = new Schema.V7_0.RelationshipEndPoint();
                    relationship.Source.PanelId = parentPanelInfo.PanelName;
                    // Empty field selections give null field names. Validate reports them, but
                    // they are still stored here.
                    relationship.Source.FieldName = this.parentFieldCombo.SelectedItem as string;
                    relationship.Target.PanelId = this.PanelName;
                    relationship.Target.FieldName = this.childField.SelectedItem as string;

                    // An existing relationship is found by target panel id and updated
                    // in place. This keeps one entry per target panel.
                    Schema.V7_0.Relationship exisitingRelationshipInCurrentWorkspace = this.FindRelationshipInCurrentWorkSpace(relationship);
                    
                    if (exisitingRelationshipInCurrentWorkspace != null)
                    {
                        this.UpdateRelationship(exisitingRelationshipInCurrentWorkspace, relationship);
                    }
                    else if (CurrentWorkspace != null)
                    {
                        if (CurrentWorkspace.Relationships != null)
                        {
                            var relationshipList = CurrentWorkspace.Relationships.ToList();
                            relationshipList.Add(relationship);
                            // Relationships is an array, so adding means building a new array and
                            // assigning it back.
                            CurrentWorkspace.Relationships = relationshipList.ToArray();
                        }
                        else
                        {
                            // A workspace with no relationships starts from an empty array and
                            // then gets the single new entry.
                            CurrentWorkspace.Relationships = new List<Schema.V7_0.Relationship>().ToArray();
                            var relationshipList = CurrentWorkspace.Relationships.ToList();
                            relationshipList.Add(relationship);
                            CurrentWorkspace.Relationships = relationshipList.ToArray();
                        }
                    }

                    if (CurrentWorkspace != null)
                    {
                        // The parent designer is given the workspace's current relationship array.
                        this.ParentDesigner.WorkspaceRelationships = CurrentWorkspace.Relationships;
                    }
                }

                // When no view is selected, the stored view name is an empty string.
                var panelConfig = new Sage.Workspace.Core.SimplePanelConfig()
                {
                    View = contentPartKeyName
                };

                configElement.Any = panelConfig.ConvertConfigToXmlElement();

                panel.Id = configElement.Id;
                // The panel is always marked as "Simple", whatever type it had before.
                panel.Type = SIMPLE;
                panel.Any = configElement.Any;               

                return true;
            }
            else
            {
                return false;
            }
        }

        private void UpdateRelationship(Schema.V7_0.Relationship existingRelationship, Schema.V7_0.Relationship panelRelationship)
        {
            // Both end points of the existing relationship are assumed to exist. The type is
            // overwritten too.
            if (existingRelationship != null && panelRelationship != null)
            {
                existingRelationship.Source.PanelId = panelRelationship.Source.PanelId;
                existingRelationship.Source.FieldName = panelRelationship.Source.FieldName;
                existingRelationship.Target.PanelId = panelRelationship.Target.PanelId;
                existingRelationship.Target.FieldName = panelRelationship.Target.FieldName;
                existingRelationship.Type = panelRelationship.Type;
            }
        }

        private Schema.V7_0.Relationship FindRelationshipInCurrentWorkSpace(Schema.V7_0.Relationship panelRelationship)
        {
            Schema.V7_0.Relationship relationship = null;
            if (CurrentWorkspace != null && CurrentWorkspace.Relationships != null)
            {
                // A stored relationship with a null target panel id never matches.
                relationship = CurrentWorkspace.Relationships.Where(
                    c => c.Target.PanelId != null && panelRelationship.Source != null && c.Target.PanelId == panelRelationship.Target.PanelId).FirstOrDefault();
            }

            return relationship;
        }
        
        
        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="errorList">A collection of all workspace errors detected.</param>
        public override void Validate(StringCollection errorList)
        {
            // Both icons are hidden first, so each run shows only the current errors.
            this.errorProvider.Visibility = System.Windows.Visibility.Hidden;
            this.dataDefinitionErrorProvider.Visibility = System.Windows.Visibility.Hidden;

            // validate dataDefinition
            if (this.dataDefinition.SelectedItem == null)
            {
                this.dataDefinitionErrorProvider.Visibility = System.Windows.Visibility.Visible;
                if (errorList != null)
                {
                    errorList.Add("You must select a data definition to go with each panel in your workspace.");
                }
            }

            // The field checks apply under the same conditions SyncWithWorkspace uses to write a
            // relationship.
            var parentPanelInfo = this.parentPanel.SelectedItem as PanelInfo;
            if (parentPanelInfo != null && parentPanelInfo.PanelDesigner != null && this.HostedContentPart != null)
            {
                if (string.IsNullOrEmpty(this.parentFieldCombo.SelectedItem as string))
                {
                    if (errorList != null)
                    {
                        errorList.Add(string.Format("You must select a parent field in panel {0}", this.PanelName));
                    }

                    this.errorProvider.Visibility = System.Windows.Visibility.Visible;
                }

                if (string.IsNullOrEmpty(this.childField.SelectedItem as string))
                {
                    if (errorList != null)
                    {
                        errorList.Add(string.Format("You must select a child field in panel {0}", this.PanelName));
                    }

                    if (this.errorProvider.Visibility != System.Windows.Visibility.Visible)
                    {
                        this.errorProvider.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }

            // With a list, any error at all, including errors added by other panels, disables
            // preview and save. Without a list, they are always enabled.
            if (errorList != null)
            {
                if (errorList.Count == 0)
                {
                    ParentDesigner.PreviewModeAvailable = true;
                    ParentDesigner.CanSaveWorkspace = true;
                }
                else
                {
                    ParentDesigner.PreviewModeAvailable = false;
                    ParentDesigner.CanSaveWorkspace = false;
                }
            }
            else
            {
                ParentDesigner.PreviewModeAvailable = true;
                ParentDesigner.CanSaveWorkspace = true;
            }
        }

        /// <summary>
        /// Triggers the type_ selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void triggerType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IsDirty = true;
            this.Validate(null);
        }

        /// <summary>
        /// Called when [menu edit content part advanced_ click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void menuEditContentPartAdvanced_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (TemporaryView != null)
                {
                    ITextEditor xmlTextEditor = this.ParentDesigner.XMLTextEditor;
                    // The handler is attached each time the editor opens. Each read of
                    // XMLTextEditor gives a new editor, so subscriptions do not build up.
                    xmlTextEditor.CloseEditor += xmlTextEditor_CloseEditor;
                    // The editor works on the temporary copy. The repository view changes only
                    // when SaveChangesToContentPart runs.
                    xmlTextEditor.DisplayEditor(TemporaryView);
                }
            }
            catch (Exception ex)
            {
                App._logger.Error("An error occured when trying display xml editor", ex);
            }
        }

        /// <summary>
        /// Handles the closeEditor event of the xmlTextEditor control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SyreFen.TextEditor.TextEditorCloseEventArgs"/> instance containing the event data.</param>
        void xmlTextEditor_CloseEditor(object sender, TextEditorCloseEventArgs e)
        {

            try
            {

                Schema.V7_0.View savedView = e.SavedView;

                if (e.IsDirty)
                {
                    // A close without changes leaves the temporary view and the dirty state
                    // untouched.
                    IsContentPartDirty = true;
                    ParentDesigner.CanSaveWorkspace = IsContentPartDirty;

                    TemporaryView.Id = savedView.Id;
                    TemporaryView.Caption = savedView.Caption;
                    TemporaryView.Type = savedView.Type;
                    TemporaryView.Any = savedView.Any;

                    if (IsContentPartDirty)
                    {
                        // A new GUID version marks the edited view as changed from the one the
                        // repository holds.
                        TemporaryView.Version = System.Guid.NewGuid().ToString();
                    }

                    // Reports and actions are copied into fresh arrays. A null from the editor
                    // becomes an empty array.
                    List<Schema.V7_0.Report> L_Report = new List<Schema.V7_0.Report>();

                    if (savedView.Reports != null)
                    {
                        L_Report.AddRange(savedView.Reports);
                    }

                    TemporaryView.Reports = L_Report.ToArray();

                    List<Schema.V7_0.Action> L_Action = new List<Schema.V7_0.Action>();
                    if (savedView.Actions != null)
                    {
                        L_Action.AddRange(savedView.Actions);
                    }

                    TemporaryView.Actions = L_Action.ToArray();
                }
            }
            catch (Exception ex)
            {
                App._logger.Error("An error occured when trying to closing the advanced xml editor", ex);
            }
        }

        public override void SaveChangesToContentPart()
        {
            try
            {
                if (TemporaryView != null)
                {
                    // The busy state is shown while the view is written and the repository
                    // reloads.
                    UiServices.SetBusyState();
                    WorkspaceHelper.Repository.UpdateView(TemporaryView);
                    // After the reload, repository views reflect the update. The constructor's
                    // dictionary is not replaced: the reload refills it.
                    WorkspaceHelper.Repository.Reload();
                    IsContentPartDirty = false;
                }
            }
            catch (Exception ex)
            {
                App._logger.Error("An error occured when trying to save content part", ex);
            }
        }

        private void menuDiscardContentPartChanges_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Are you sure you wish to discard changes ?", "Discard Changes Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);

            if (result == MessageBoxResult.Yes)
            {
                try
                {
                    if (TemporaryView != null)
                    {
                        // The edited copy is dropped. If there is an original, a fresh copy of it
                        // replaces the edits. Otherwise the temporary view stays null.
                        TemporaryView = null;

                        if (OriginalCopyView != null)
                        {
                            TemporaryView = MakeDeepCopy(OriginalCopyView);
                        }

                        IsContentPartDirty = false;
                    }
                }
                catch (Exception ex)
                {
                    App._logger.Error("Failed to discard content part changes", ex);
                }
            }
        }

        /// <summary>
        /// Get's a instance of the interface by specifying the assembly and class name of an actual contentpart implementation.
        /// </summary>
        /// <param name="view">Thee content part to extract.</param>
        /// <returns>A new content part.</returns>
        private static Sage.Workspace.Core.IContentPartDefinition GetContentPartDefinition(Schema.V7_0.View view)
        {
            Sage.Workspace.Core.IContentPartDefinition newContentPart;

            // Get the content part factory object.
            var factory = new Sage.Workspace.Core.ContentPartDefinitionFactory(Sage.MMS.SAA.Client.Paths.RootPath, WorkspaceHelper.Repository);
            // The factory looks up the definition by view id. A null result leaves the panel
            // without a hosted content part.
            newContentPart = factory.CreateNew(view.Id, null);

            if (newContentPart != null)
            {
                newContentPart.DefaultConfigureInstance(view);
            }

            return newContentPart;
        }

        /// <summary>
        /// Applies the check on content part edit menu.
        /// </summary>
        /// <param name="cpInfo">The content part info.</param>
        private void ApplyCheckOnContentPartEditMenu(Sage.Workspace.Core.ContentPartInfo cpInfo)
        {
            // Advanced editing depends only on the user's access, whatever the content part type.
            this.CanAdvanceEdit = this.HasAccessToAdvancedXmlEditor;
            
            if (cpInfo.Type.ToLowerInvariant() == "details" || cpInfo.Type.ToLowerInvariant() == "chart")
            {
                this.CanEditSort = false;
                this.CanEditAction = false;
                this.CanEditReport = false;
                this.CanEditToolBarFilter = false;
                this.CanEditAdvanceFilter = false;
                // Details parts can edit columns and charts cannot. Neither can edit sort,
                // actions, reports or filters.
                this.CanEditColumns = cpInfo.Type.ToLowerInvariant() != "chart";
            }
            else if (cpInfo.Type.ToLowerInvariant() == "attachmentlist")
            {
                this.CanEditColumns = true;
                this.CanEditAction = true;
                this.CanEditReport = true;
                // Attachment lists keep sort at its previous value and have both filters switched
                // off.
                this.IsToolBarFilterEnabled = false;
                this.IsAdvanceFilterEnabled = false;
                this.CanEditToolBarFilter = false;
                this.CanEditAdvanceFilter = false;
                
            }
            else
            {
                this.CanEditColumns = true;
                this.CanEditAction = true;
                this.CanEditReport = true;
                this.CanEditSort = true;
                // Plain list parts read their filter flags from the stored list config of the
                // view.
                this.IsToolBarFilterEnabled = this.HasToolBarFilterBeenEnabled(cpInfo);
                this.IsAdvanceFilterEnabled = this.HasAdvanceFilterBeenEnabled(cpInfo);                
                this.CanEditToolBarFilter = true;
                this.CanEditAdvanceFilter = true;
            }
        }

        /// <summary>
        /// Id, type, version, caption and the Any element are shared with the source. Only the
        /// action and report arrays and their items are new objects.
        /// </summary>
        private Schema.V7_0.View MakeDeepCopy(Schema.V7_0.View view)
        {
            var newView = new Schema.V7_0.View();
            newView.Id = view.Id;
            newView.Type = view.Type;
            newView.Version = view.Version;
            newView.Any = view.Any;
            newView.Caption = view.Caption;

            if (view.Actions != null)
            {
                var actionsList = view.Actions;
                var resultList = new List<Schema.V7_0.Action>();
                foreach (var action in actionsList)
                {
                    // Only these four action fields are copied. Other action fields are left at
                    // their defaults in the copy.
                    var newAction = new Schema.V7_0.Action()
                    {
                        Default = action.Default,
                        Target = action.Target,
                        IsVisible = action.IsVisible,
                        ShowOnToolbar = action.ShowOnToolbar
                    };

                    resultList.Add(newAction);
                }

                newView.Actions = resultList.ToArray();
            }

            if (view.Reports != null)
            {
                var reportsList = view.Reports;
                var resultList = new List<Schema.V7_0.Report>();
                foreach (var report in reportsList)
                {
                    var newReport = new Schema.V7_0.Report()
                    {
                        Target = report.Target
                    };

                    resultList.Add(newReport);
                }

                newView.Reports = resultList.ToArray();
            }

            return newView;
        }

        private bool HasToolBarFilterBeenEnabled(Sage.Workspace.Core.ContentPartInfo cpInfo)
        {
            bool result = false;
            
            Schema.V7_0.View view = this._contentParts[cpInfo.Id];

            if (view != null)
            {
                // The view's config is parsed as a list config. This is reached only for list-type
                // parts.
                var configObject = (Sage.Workspace.Core.ListContentPartConfig)Sage.Data.ConfigHelper.ParseConfig(view.Any, typeof(Sage.Workspace.Core.ListContentPartConfig));

                result = configObject.AllowToolbarFilter;
            }
            
            return result;
        }

        private bool HasAdvanceFilterBeenEnabled(Sage.Workspace.Core.ContentPartInfo cpInfo)
        {
            bool result = false;

            Schema.V7_0.View view = this._contentParts[cpInfo.Id];

            if (view != null)
            {
                var configObject = (Sage.Workspace.Core.ListContentPartConfig)Sage.Data.ConfigHelper.ParseConfig(view.Any, typeof(Sage.Workspace.Core.ListContentPartConfig));

                result = configObject.AllowAdvanceFilter;
            }

            return result;
        }

        /// <summary>
        /// Builds the field names for panel.
        /// </summary>
        /// <param name="contentPartDefinition">The content part definition.</param>
        private void BuildFieldNamesForPanel(Sage.Workspace.Core.IContentPartDefinition contentPartDefinition)
        {
            // clear out any existing available fields
            this.AvailableFields.Clear();
            if (contentPartDefinition == null)
            {
                this.parentFieldCombo.IsEnabled = false;
                this.childField.IsEnabled = false;
                return;
            }

            if (contentPartDefinition.Definition.AvailableColumns == null)
            {
                this.parentFieldCombo.IsEnabled = false;
                this.childField.IsEnabled = false;
                return;
            }

            // look through all available fields and add these fields to our curated list of fields
            if (contentPartDefinition.Definition.AvailableColumns != null)
            {
                // Field names are added in the definition's column order. The child combo and any
                // child panels bound to this list see them at once.
                foreach (Sage.Common.LinqExtensions.QueryColumnDescriptor field in contentPartDefinition.Definition.AvailableColumns)
                {
                    this.AvailableFields.Add(field.Name);
                }
            }
            else
            {
                this.dataDefinitionErrorProvider.Visibility = Visibility.Visible;
            }
        }

        private void parentFieldCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IsDirty = true;
            this.Validate(null);
        }

        private void childField_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IsDirty = true;
            this.Validate(null);
        }

        public override void InjectControlsToHeader(System.Windows.UIElement[] controls)
        {
            // The header stays collapsed until at least one control is injected.
            if (this.headerStackPanel != null && controls != null)
            {
                foreach (UIElement control in controls)
                {
                    this.headerStackPanel.Children.Add(control);
                    if (this.headerStackPanel.Visibility != Visibility.Visible)
                    {
                        this.headerStackPanel.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        private void dataDefinition_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The selection is applied on mouse up, Return or Tab, not on every change, so a
            // partly typed search does not load a content part.
            OnContentPartSelected();
        }

        private void dataDefinition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                OnContentPartSelected();   
            }
        }

        private void menuEditContentPartButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.dataDefinition.SelectedItem != null)
                {
                    Sage.Workspace.Core.ContentPartInfo cpInfo = ((KeyValuePair<string, Sage.Workspace.Core.ContentPartInfo>)this.dataDefinition.SelectedItem).Value;
                    Schema.V7_0.View view = this._contentParts[cpInfo.Id]; // Get the underlying view

                    // Opening the designer replaces any earlier temporary copy, so unsaved
                    // advanced edits are lost.
                    OriginalCopyView = view;
                    TemporaryView = MakeDeepCopy(view);

                    using (ContentPartDesigner contentPartDesigner = new ContentPartDesigner(TemporaryView))
                    {
                        // The dialog edits the temporary copy in place. The copy is disposed with
                        // the designer only when the dialog closes.
                        contentPartDesigner.ShowDialog();
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("The content part you attempted to load does not exist.", "Workspace Designer", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                App._logger.Error("An error occurred when trying to load content part into content part designer", ex);
            }
        }
    }
}
