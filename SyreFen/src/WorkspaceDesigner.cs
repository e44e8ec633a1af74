namespace SyreFen
{
    using Sage.Common.MessageBox;
    using Sage.MMS.Desktop.Help;
    using SyreFen.HelperClasses;
    using SyreFen.Layouts;
    using SyreFen.PanelDesigners;
    using SyreFen.TextEditor;
    using Schema.V7_0;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using Panel = System.Windows.Controls.Panel;
    using WaitCursor = Sage.Common.UI.WaitCursor;

    /// <summary>
    /// Interaction logic for WorkspaceDesigner.xaml
    /// </summary>
    public partial class WorkspaceDesigner : Window
    {
        /// <summary>
        /// The name fragment identifying content panels
        /// </summary>
        private const string CONTENT_PANEL = "ContentPanel";

        /// <summary>
        /// The name fragment identifying wrapper panels
        /// </summary>
        private const string WRAPPER = "Wrapper";

        /// <summary>
        /// The information panel type
        /// </summary>
        private const string INFORMATION = "Information";

        /// <summary>
        /// The name of the display as tabs check box
        /// </summary>
        private const string DISPLAY_AS_TABS = "DisplayAsTabs";

        /// <summary>
        /// The default workspace designer help identifier
        /// </summary>
        private const string DESIGNER_HELP_IDENTIFIER = "help.htm#WD/The Workspace Designer.htm";
        
        public static readonly DependencyProperty PreviewModeAvailableProperty = DependencyProperty.Register("PreviewModeAvailable", typeof(bool), typeof(WorkspaceDesigner));
        public static readonly DependencyProperty CanChangeLayoutProperty = DependencyProperty.Register("CanChangeLayout", typeof(bool), typeof(WorkspaceDesigner));
        public static readonly DependencyProperty CanSaveWorkspaceProperty = DependencyProperty.Register("CanSaveWorkspace", typeof(bool), typeof(WorkspaceDesigner));

        #region Private Fields

        /// <summary>
        /// The active layout
        /// </summary>
        private Layout _layout;

        /// <summary>
        /// The layout provider
        /// </summary>
        private LayoutProvider _layoutProvider;

        /// <summary>
        /// The information repository
        /// </summary>
        private Sage.Workspace.Core.V7WorkspaceInfoRepository _infoRepository;
       
        /// <summary>
        /// The workspace
        /// </summary>
        private Workspace _workspace;

        /// <summary>
        /// The panel designers
        /// </summary>
        private ObservableCollection<BasePanelDesigner> _panelDesigners;

        /// <summary>
        /// The saved panel designers
        /// </summary>
        private ObservableCollection<PanelInfo> _panelInfoList;

        /// <summary>
        /// The layout panel
        /// </summary>
        private Panel _layoutPanel;

        /// <summary>
        /// The editing existing workspace
        /// </summary>
        private bool _editingExistingWorkspace;

        /// <summary>
        /// The filtered workspace view
        /// </summary>
        private CollectionViewSource _filteredWorkspaceView;

        /// <summary>
        /// The is dirty
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// The radio button style
        /// </summary>
        private Style _radioButtonStyle;

        /// <summary>
        /// The workspace designer add feature form
        /// </summary>
        private WorkspaceDesignerAddFeatureForm _workspaceDesignerAddFeatureForm;

        /// <summary>
        /// The text editor
        /// </summary>
        private ITextEditor _textEditor;

        /// <summary>
        /// The new layout
        /// </summary>
        private Layout _newLayout;

        /// <summary>
        /// The save errors
        /// </summary>
        private StringCollection _saveErrors = new StringCollection();

        /// <summary>
        /// The use internal editor
        /// </summary>
        private bool useInternalEditor = true;

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether [preview mode available].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [preview mode available]; otherwise, <c>false</c>.
        /// </value>
        public bool PreviewModeAvailable
        {
            get { return (bool)GetValue(PreviewModeAvailableProperty); }
            set { SetValue(PreviewModeAvailableProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can change layout.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can change layout; otherwise, <c>false</c>.
        /// </value>
        public bool CanChangeLayout
        {
            get { return (bool)GetValue(CanChangeLayoutProperty); }
            set { SetValue(CanChangeLayoutProperty, value); }
        }


        /// <summary>
        /// Gets or sets a value indicating whether this instance [can save workspace].
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance [can save workspace]; otherwise, <c>false</c>.
        /// </value>
        public bool CanSaveWorkspace
        {
            get { return (bool)GetValue(CanSaveWorkspaceProperty); }
            set { SetValue(CanSaveWorkspaceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the XML text editor.  This is primarily for testing, so I can swap in an external editor easily.
        /// </summary>
        /// <value>
        /// The XML text editor.
        /// </value>
        public ITextEditor XMLTextEditor 
        {
            get 
            {
                // Every read creates a new editor instance and replaces the cached field.
                if (useInternalEditor)
                {
                    _textEditor = new InternalXMLTextEditor(false);
                }
                else
                {
                    _textEditor = new ConfigurableExternalTextEditor();
                }
                return _textEditor; 
            }
        }

        public bool SetUpFeatureFirstTime { get; set; }

        public string ExistingWorkspaceId { get; set; }

        public string ExistingWorkspaceCaption { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceDesigner"/> class.
        /// </summary>
        public WorkspaceDesigner()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(this.WorkspaceDesigner_Loaded);
        }

        /// <summary>
        /// Handles the Loaded event of the WorkspaceDesigner control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void WorkspaceDesigner_Loaded(object sender, RoutedEventArgs e)
        {
            UiServices.SetBusyState();                   
            _infoRepository = WorkspaceHelper.Repository;
            _layoutProvider = new LayoutProvider();

            _filteredWorkspaceView = new CollectionViewSource();
            _filteredWorkspaceView.Filter += this.FilteredWorkspace_Filter;
            _filteredWorkspaceView.Source = _infoRepository.Workspaces.Values;

            _editingExistingWorkspace = false;

            this._panelInfoList = new ObservableCollection<PanelInfo>();

            this.PreviewModeAvailable = false;
            this.CanChangeLayout = false;
            this.CanSaveWorkspace = false;

            if (Sage.ObjectStore.Controls.WPF.ControlStylesProvider.GetProvider() != null)
            {
                _radioButtonStyle = Sage.ObjectStore.Controls.WPF.ControlStylesProvider.GetProvider().Styles["RadioButtonStyle"] as Style;
            }

            // The XAML bindings for IsEnabled on these three buttons resolve against this window,
            // so they need this DataContext.
            btnPreviewWorkspace.DataContext = this;
            btnChangeWorkspaceLayout.DataContext = this;
            btnSave.DataContext = this;

            // New is enabled only when at least one layout exists to choose from.
            if (_layoutProvider.LayoutsLibrary.Count > 0)
            {
                btnNew.IsEnabled = true;
            }
            else
            {
                btnNew.IsEnabled = false;
            }

            btnSaveAs.IsEnabled = false;
        }
        
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Closing this window ends the whole application.
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Gets or sets the layout for this workspace.
        /// </summary>
        /// <value>
        /// The layout.
        /// </value>
       public Layout Layout
       {
            get
            {
                return _layout;
            }
            set 
            { 
                 // The order matters. SetupNewWorkspace must create _workspace before
                 // RefreshLayout fills its panel array and injects designers, and RefreshLayout
                 // loads _layoutPanel before UpdateDesignSurface adds it.
                 _layout = value;
                 // clear the design surface
                 this.ClearDesignSurface();
                // Setup the new workspace object
                this.SetupNewWorkspace();   
                 // Reload with the new workspace
                 this.RefreshLayout();

                 // Update our design surface
                 UpdateDesignSurface();
            }
       }
       /// <summary>
       /// Gets or sets the new layout.
       /// </summary>
       /// <value>The new layout.</value>
       public Layout NewLayout
       {
           get
           {
               return _newLayout;
           }
           set
           {
               // This clears the surface and records the layout name only. Designers are rebuilt
               // later by LoadWorkspaceWithNewLayout, and _workspace must already exist here.
               _newLayout = value;
               _layout = value;
               this.ClearDesignSurface();

               _workspace.Layout = _newLayout.OriginalName;
           }
       }
        /// <summary>
        /// Sets the initial workspace.  Usually invoked when the designer has been opened.
        /// </summary>
        /// <param name="initialWorkspace">The initial workspace.</param>
        [CLSCompliant(false)]
        public void SetInitialWorkspace(Workspace initialWorkspace)
        {
         
            // The designer is reset first, so passing null leaves an empty designer.
            ResetDesigner();
         
            this._workspace = initialWorkspace; 
            this.PreviewModeAvailable = false;
        
            if (initialWorkspace != null)
            {
                this.LoadExistingWorkspace(this._workspace);               
            }
        }
       /// <summary>
        /// Gets the panel info list.  This is used to populate the combo boxes on the workspace designer form.
       /// </summary>
       /// <value>The available panels.</value>
       public ObservableCollection<PanelInfo> AvailablePanels
       {
           get { return _panelInfoList; }
       }

        /// <summary>
        /// Clears the design surface.
        /// </summary>
        public void ClearDesignSurface()
        {
            this.designSurface.Children.Clear();
            this.workspaceCaption.Clear();
            this.workspaceCategory.Clear();
        }

        private Panel LoadLayoutPanel()
        {
            // The layout element must be a Grid; any other panel type throws InvalidCastException.
            _layoutPanel = (Grid)_layout.LayoutElement;
            _layoutPanel.Margin = new Thickness(0);
            return _layoutPanel;
        }


        /// <summary>
        /// Refresh the layout.
        /// </summary>
        private void RefreshLayout()
        {
            _editingExistingWorkspace = false;
            var panel = this.LoadLayoutPanel();
            // Each content panel gets one empty schema panel, so a new workspace has exactly as
            // many panels as the layout defines content panels.
            _workspace.Panels = new Schema.V7_0.Panel[_layout.ContentPanels.Count()];
            
            for (int i = 0; i < _layout.ContentPanels.Count;i++)
            {
                Schema.V7_0.Panel newpanel = new Schema.V7_0.Panel();
                _workspace.Panels[i]= newpanel;
            }
            this.InjectPanelDesigners();
            workspaceCaption.Text = string.Empty;
            workspaceCategory.Text = string.Empty;
            // Setting null also refreshes the title. The getter turns a null Id into an empty
            // string, so the title reads "New Workspace".
            this.WorkspaceId = null;
        }

        /// <summary>
        /// Gets or sets the workspace identifier. Set sets the workspace id in the underlying Workspace<see cref="Schema.V7_0.Workspace"/> 
        /// </summary>
        /// <value>
        /// The workspace identifier.
        /// </value>

        private string WorkspaceId
        {
            get
            {
                // The getter never returns null. A missing workspace or Id yields an empty string,
                // which is what the validation and title code test for.
                return this._workspace != null && this._workspace.Id != null ? this._workspace.Id : string.Empty;
            }

            set
            {
                // The setter requires _workspace to be non-null.
                this._workspace.Id = value;
                this.SetTitle();
            }
        }

        /// <summary>
        /// Gets or sets the workspace relationships.
        /// </summary>
        /// <value>
        /// The workspace relationships.
        /// </value>
        [CLSCompliant(false)]
        public Relationship[] WorkspaceRelationships
        {
            get
            {
                return this._workspace.Relationships;
            }

            set
            {
                if (this._workspace != null)
                {                  
                    this._workspace.Relationships = value;
                }
            }
        }

        private void UpdateDesignSurface()
        {
            // ClearDesignSurface must run first when the same layout element is shown again,
            // because a WPF element can have only one parent.
            this.designSurface.Children.Add(this._layoutPanel);
        }

        /// <summary>
        /// Restores any previously saved information into the panels.
        /// </summary>
        internal void RestoreSavedPanels()
        {
            UiServices.SetBusyState();

            foreach (BasePanelDesigner designer in this._panelDesigners)
            {
                foreach (Schema.V7_0.Panel panel in this._workspace.Panels)
                {
                    // Panels are matched to designers by Id and PanelName. A designer with no
                    // matching panel keeps its current state.
                    if (panel.Id == designer.PanelName)
                    {
                        designer.RestorePanel(panel);
                        break;
                    }
                }
            }

            // Restoring counts as a clean state, even if the restore itself raised change events.
            _isDirty = false;
        }

        /// <summary>
        /// Setup a new workspace object - called when a layout is selected from the Workspace Layout Selection form.
        /// </summary>
        private void SetupNewWorkspace()
        {
            this._workspace = new Workspace();

            this._workspace.Caption = string.Empty;
            this.WorkspaceId = string.Empty;
            this._workspace.Layout = _layout.OriginalName;

            // The caption and category boxes stay disabled for a new workspace until a name has
            // been entered through ShowEnterNameForm.
            this.workspaceCaption.IsEnabled = false;
            this.workspaceCategory.IsEnabled = false;
            this.CanChangeLayout = false;
            _isDirty = true;
        }

        /// <summary>
        /// Sets the title.
        /// </summary>
        private void SetTitle()
        {
            if (this._workspace == null)
            {
                this.Title = "Workspace Designer";
            }
            else
            {
                if (this.WorkspaceId.Length > 0)
                {
                    this.Title = "Workspace Designer - " + WorkspaceId;
                }
                else
                {
                    this.Title = "Workspace Designer - New Workspace";
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [workspace is dirty].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [workspace is dirty]; otherwise, <c>false</c>.
        /// </value>
        private bool WorkspaceIsDirty 
        {
            get 
            {
                // Reading this property is not free of side effects: every path also updates
                // CanSaveWorkspace, which enables or disables the Save button.
                if (_isDirty == true)
                {
                    this.CanSaveWorkspace = _isDirty;
                    return _isDirty;
                }
                // Caption and category are compared after trimming, so whitespace-only edits do
                // not count as changes here.
                if (this._workspace != null && (workspaceCaption.Text.Trim() != this._workspace.Caption))
                {
                    this.CanSaveWorkspace = true;
                    return true;
                }
                if (this._workspace != null && (workspaceCategory.Text.Trim() != this._workspace.Category))
                {
                    this.CanSaveWorkspace = true;
                    return true;
                }
                if (_panelDesigners != null)
                {
                    foreach (BasePanelDesigner pd in _panelDesigners)
                    {
                      
                        // This checks content parts nested inside the designer. It is separate
                        // from the designer's own IsDirty.
                        bool isPreviewAllowed = CheckRecursiveIfContentPartIsDirty(pd);
                        if (pd.IsDirty || isPreviewAllowed)
                        {
                            this.CanSaveWorkspace = true;
                            return true;
                        }
                    }
                }
              
                // Unlike the checks above, this comparison is untrimmed, so a difference in
                // leading or trailing spaces alone still marks the workspace dirty.
                if (workspaceCaption != null && this._workspace != null)
                {
                    if (workspaceCaption.Text != this._workspace.Caption)
                    {
                        this.CanSaveWorkspace = true;
                        return true;
                    }
                }
                this.CanSaveWorkspace = false;
                return false;
            }

        }
        private bool CheckRecursiveIfContentPartIsDirty(BasePanelDesigner pd)
        {
            // This is an exact type match, so a subclass of SimplePanelDesigner falls through to
            // the information branch and returns false.
            if(typeof(SimplePanelDesigner)==pd.GetType())
            {
                return pd.IsContentPartDirty;
            }
            else if (pd is InformationPanelDesigner)
            {
                var infoPanDesgnr = pd as InformationPanelDesigner;
                if (infoPanDesgnr != null)
                {
                    // An information designer holds panes, and each pane holds its own designers.
                    // Only that second level is inspected for dirty content parts.
                    var infoPanel = infoPanDesgnr.informationPanelDesigner.PanelDesigners;
                    if (infoPanel != null)
                    {
                        foreach (var infoPanePanelDesigner in infoPanel)
                        {
                            var panelDesigners = infoPanePanelDesigner.PanelDesigners;
                            foreach(var CP in panelDesigners)
                            {
                                if(CP.IsContentPartDirty)
                                {
                                    return true;                                   
                                }
                            }
                        }
                    }
                }              
            }
            return false;
        }
        #region Button click events
        /// <summary>
        /// Handles the Click event of the btnNewWorkspace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnNewWorkspace_Click(object sender, RoutedEventArgs e)
        {
            if (_layoutProvider.LayoutsLibrary.Count > 0 && this.SaveOnDirty(false))
            {
                SelectWorkspaceLayout WorkspaceLayoutSelection = new SelectWorkspaceLayout();
                bool? result = WorkspaceLayoutSelection.ShowDialog();

                if (result ?? false)
                {
                    this.Layout = new LayoutProvider().InstantiateLayout(WorkspaceLayoutSelection.Layout.Name);
                }
            }
        }
        #endregion

        /// <summary>
        /// Validates the workspace.
        /// </summary>
        /// <returns>returns bool</returns>
        private bool ValidateWorkspace()
        {
            bool proceed = true;

            // check the name
            string name = string.Empty;

            if (WorkspaceId != null)
            {
                name = WorkspaceId.Trim();
            }

            _saveErrors.Clear();

            if (WorkspaceHelper.IsValidName(name))
            {
                // The uniqueness check applies only to new workspaces. An existing workspace is
                // saved under its own Id.
                bool checkUniqueName = !_editingExistingWorkspace;
                if (checkUniqueName && !WorkspaceHelper.IsUniqueName(name, true))
                {
                    _saveErrors.Add("The workspace name is already in use. Please choose another.");
                    proceed = this.ShowEnterNameForm();
                }
            }
            else if (name.Length > 0)
            {
                _saveErrors.Add("The workspace name is not a valid filename and so cannot be saved.");
            }

            // check caption
            if (!Validator.ValidateCaption(workspaceCaption.Text))
            {
                _saveErrors.Add("The Caption is invalid.The following characters are not allowed '<','>'.");
                proceed = false;
                workspaceCaption.Focus();
                workspaceCaption.SelectAll();
            }

            //check category
            if (!Validator.ValidateCategory(workspaceCategory.Text))
            {
                _saveErrors.Add("The Category is invalid.Please enter value in the Format 'Sales Ledger'.\nOnly letters, numbers and single spaces allowed.");
                proceed = false;
                workspaceCategory.Focus();
                workspaceCategory.SelectAll();
            }
            // check each panel for correctness
            foreach (BasePanelDesigner panelDesigner in _panelDesigners)
            {
                if (panelDesigner.PanelName == string.Empty)
                {
                    _saveErrors.Add("Each panel in your workspace must have a name.");
                }
                panelDesigner.Validate(_saveErrors);
            }

            if (!this._workspace.Panels.Any())
            {
                _saveErrors.Add("The chosen layout does not contain any panels. Please choose a different layout.");
            }

            if (this._workspace.Layout == string.Empty)
            {
                _saveErrors.Add("The layout has not been set.");
            }

            // Check to see if we have any errors that will prevent us saving the workspace.
            if (this._saveErrors.Count == 0)
            {
                // The blank-caption and blank-category prompts run only when no other errors were
                // found and a name already exists.
                if (name == string.Empty)
                {
                    proceed = this.ShowEnterNameForm();
                }
                else if (this.workspaceCaption.Text.Trim().Length == 0)
                {
                    MessageBox.Show("The caption can not be blank. Please enter a caption.", "Invalid caption.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.workspaceCaption.Focus();
                    proceed = false;
                }
                else if (this.workspaceCategory.Text.Trim().Length == 0)
                {
                    MessageBox.Show("The category can not be blank. Please enter a category.", "Invalid category.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.workspaceCategory.Focus();
                    proceed = false;
                }
            }
            else
            {
                // Build the error message
                StringBuilder sb = new StringBuilder();
                foreach (string error in _saveErrors)
                {
                    sb.AppendLine(error);
                }

                MessageBox.Show(sb.ToString(), "Invalid or incomplete workspace", MessageBoxButton.OK, MessageBoxImage.Exclamation);

                this.PreviewModeAvailable = false;
                this.CanChangeLayout = false;

                // On errors, the list is shown in one box and false is returned, whatever
                // ShowEnterNameForm returned above.
                return false;
            }

            return proceed;
        }

        /// <summary>
        /// Shows the enter name form.
        /// </summary>
        /// <returns>returns result of enter name form</returns>		
        private bool ShowEnterNameForm()
        {
            EnterNameForm enterNameForm = new EnterNameForm(WorkspaceId, this._workspace.Caption, this._workspace.Category, "A workspace must have a name, caption and a category. Please enter these below.", true);
            bool? result = enterNameForm.ShowDialog();

            if (result ?? false)
            {
                if (null != this._workspace)
                {
                    this._workspace.Caption = enterNameForm.Caption;
                    this._workspace.Category = enterNameForm.Category;
                }
                this.WorkspaceId = enterNameForm.Id;
                this.workspaceCaption.Text = enterNameForm.Caption;
                this.workspaceCaption.IsEnabled = true;
                this.workspaceCategory.Text = enterNameForm.Category;
                this.workspaceCategory.IsEnabled = true;
                return true;
            }
            else
            {
                // Cancelling the name form re-enables Preview even though nothing was saved.
                this.PreviewModeAvailable = true;
                return false;
            }
        }

        /// <summary>
        /// Synchronizes with workspace.
        /// </summary>
        private void SyncWithWorkspace()
        {
            this._workspace.Caption = workspaceCaption.Text;
            this._workspace.Category = workspaceCategory.Text;

            if (this._layout != null && this._layout.ContentPanels.Count > 0)
            {
                for (int i = 0; i < this._layout.ContentPanels.Count(); i++)
                {
                    // Designers are paired with workspace panels by position, not by name. The
                    // designer list must be in the same order as the panel array, and both must
                    // hold at least as many entries as the layout has content panels.
                    BasePanelDesigner designer = this._panelDesigners[i];

                    if (designer != null)
                    {
                        designer.SyncWithWorkspace(this._workspace.Panels[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Saves if is dirty.
        /// </summary>
        /// <param name="isSaving">if set to <c>true</c> [is saving].</param>
        /// <returns>Returns a boolean indicating if yes/no/cancel was selected</returns>
        private bool SaveOnDirty(bool isSaving, bool? supressMsgBox = null)
        {
            bool result = true;

            if (this.WorkspaceIsDirty)
            {
                MessageBoxResult msgResult = MessageBoxResult.Yes;
                // When called from Save, the prompt is skipped and the result is treated as Yes.
                if (!isSaving)
                {
                    StringBuilder sb = new StringBuilder();
                    PreviewModeAvailable = false;
                    CanChangeLayout = false;
                    sb.Append("Do you want to save the changes made to ");
                    if (this.workspaceCaption.Text.Length == 0)
                    {
                        sb.Append("the new workspace?");
                    }
                    else
                    {
                        sb.Append("'" + this.workspaceCaption.Text + "'");
                        sb.Append("?");
                    }

                    msgResult = (MessageBox.Show(
                        sb.ToString(),
                        "Save the changes?",
                        MessageBoxButton.YesNoCancel,
                        MessageBoxImage.Question,
                        MessageBoxResult.Yes
                        ));
                }

                // Resolve Workspace:
                if (msgResult == MessageBoxResult.Yes)
                {
                    result = this.Save(supressMsgBox);
                }
                else
                {
                    if (msgResult == MessageBoxResult.No)
                    {
                        // Answering No discards pending designer changes so the same workspace is
                        // not reported dirty again.
                        this.ResetPanelDesigners();
                    }
                    // Only Cancel stops the caller. Yes stops it only if the save itself fails.
                    result = !(msgResult == MessageBoxResult.Cancel);
                }
            }

            // A true result enables Preview and Change Layout even when nothing was dirty.
            if (result)
            {
                this.PreviewModeAvailable = true;
                this.CanChangeLayout = true;
            }

            return result;
        }

        private void DisplayAlertOnContentPartyDirty()
        {
            var isAnyOfContentPartsDirty = false;

            if (_panelDesigners != null)
            {
                foreach (var pd in _panelDesigners)
                {
                    if (CheckRecursiveIfContentPartIsDirty(pd))
                    {
                        this.CanSaveWorkspace = true;
                        isAnyOfContentPartsDirty = true;
                        break;
                    }
                }
            }

            if (isAnyOfContentPartsDirty)
            {
                // No and Cancel both leave the content parts unsaved, and the caller continues
                // with the workspace save either way.
                var result = MessageBox.Show("One of the Content part has been modified.\nIf you save changes 'User Settings' for this content part would be invalidated for all Users.\nDo you wish to save these changes?\n\n If do not wish to save, these changes won't be reflected on Preview.",
                                              "Do you wish to save these changes?",
                                              MessageBoxButton.YesNoCancel,
                                              MessageBoxImage.Question,
                                              MessageBoxResult.Yes);

                if (result == MessageBoxResult.Yes)
                {
                    foreach(BasePanelDesigner pd in _panelDesigners)
                    {
                        if(CheckRecursiveIfContentPartIsDirty(pd))
                        {
                            this.CanSaveWorkspace = true;
                            SaveAllContentPartsWhichAreDirty(pd);
                        }
                    }
                }

            }
        }

        private void SaveAllContentPartsWhichAreDirty(BasePanelDesigner pd)
        {
            try
            {
                if (typeof(SimplePanelDesigner) == pd.GetType() && pd.IsContentPartDirty == true)
                {
                    var sPD = pd as SimplePanelDesigner;
                    sPD.SaveChangesToContentPart();
                }
                else
                {
                    var infoPanDesgnr = pd as InformationPanelDesigner;
                    if (infoPanDesgnr != null)
                    {
                        var infoPanel = infoPanDesgnr.informationPanelDesigner.PanelDesigners;
                        if (infoPanel != null)
                        {
                            foreach (var infoPanePanelDesigner in infoPanel)
                            {
                                var panelDesigners = infoPanePanelDesigner.PanelDesigners;
                                foreach (var CP in panelDesigners)
                                {                                    
                                    if (CP.IsContentPartDirty == true)
                                    {
                                        CP.SaveChangesToContentPart();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed so that the workspace save in the caller still
                // goes ahead.
                App._logger.Error("An error occured while saving content parts recursively", ex);
            }            
        }

        /// <summary>
        /// Resets the designer.
        /// </summary>
        private void ResetDesigner()
        {
            this._editingExistingWorkspace = false;

            this._layout = null;
            this._workspace = null;
            this._panelDesigners = null;
            this.workspaceCaption.Text = string.Empty;
            this.workspaceCategory.Text = string.Empty;
            this.SetTitle();
            _isDirty = false;
            this.ClearDesignSurface();
        }

        /// <summary>
        /// Loads the existing workspace.
        /// </summary>
        /// <param name="workspace">The workspace.</param>
        [CLSCompliant(false)]
        public void LoadExistingWorkspace(Workspace workspace)
        {
            try
            {
                //Check for designer supported panel combo only. 
                // Control/Template panel count is one but its type is "Composite"
                // Any workspace with a panel type "stacked" is not supported
                bool isWorkspaceNotSupported = CheckIfWorkspaceNotSupportedByDesigner(workspace);

                if (isWorkspaceNotSupported)
                {
                    workspaceCaption.Text = workspace.Caption;
                    workspaceCategory.Text = workspace.Category;
                    MessageBox.Show("This workspace is not supported by the Workspace designer.", "Workspace Designer", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    _isDirty = false;
                    PreviewModeAvailable = false;
                    CanChangeLayout = false;
                    btnSaveAs.IsEnabled = false;
                    _workspace = null;
                    this.ResetPanelDesigners();
                    this.ClearDesignSurface();
                }
                else
                {
                    this._editingExistingWorkspace = true;
                    // This reads the _workspace field, not the parameter. Both callers assign the
                    // field before calling, and that assignment is required.
                    _layout = _layoutProvider.InstantiateLayout(_workspace.Layout);
                    // Clearing also empties the caption and category boxes, so it must come before
                    // they are filled in below.
                    this.ClearDesignSurface();
                    workspaceCaption.Text = _workspace.Caption;
                    workspaceCaption.IsEnabled = true;
                    workspaceCategory.Text = _workspace.Category;
                    workspaceCategory.IsEnabled = true;
                   
                    this.SetTitle();

                    if (this._layout != null)
                    {
                        this.LoadLayoutPanel();
                        this.InjectPanelDesigners();
                        // Filling the caption and category boxes fires their TextChanged handlers,
                        // which can set _isDirty. RestoreSavedPanels clears it again, so a freshly
                        // loaded workspace starts clean.
                        this.RestoreSavedPanels();
                        this.UpdateDesignSurface();
                        PreviewModeAvailable = true;
                        CanChangeLayout = true;
                        btnSaveAs.IsEnabled = true;
                    }
                    else
                    {
                        // The workspace stays loaded without designers when its layout cannot be
                        // instantiated.
                        PreviewModeAvailable = false;
                        CanChangeLayout = false;
                        MessageBox.Show("The '" + _workspace.Layout + "' layout required by this workspace cannot be found", "Missing Layout", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }

                    // This overrides any CanSaveWorkspace = true set by the TextChanged handlers
                    // while the boxes were being filled.
                    CanSaveWorkspace = false;

                }
            }
            catch (Exception ex)
            {
                // Log the error or incompatible source
                App._logger.Error("There has been a problem loading the workspace into the designer", ex);
                PreviewModeAvailable = false;
                CanChangeLayout = false;
                CanSaveWorkspace = false;
                MessageBox.Show("There has been a problem loading the workspace into the designer.  It may be that the model has not been generated or that there is corruption in the workspace, content part or query.", "Workapce Designer", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Checks if workspace not supported by designer.
        /// Control/Template panel count is one but its type is "Composite"
        /// Any workspace with a panel type "stacked" is not supported
        /// </summary>
        /// <param name="workspace">The workspace.</param>
        /// <returns>returns bool</returns>
        private bool CheckIfWorkspaceNotSupportedByDesigner(Workspace workspace)
        {
            bool isWorkspaceNotSupported = false;

            // A missing panel Type throws here. LoadExistingWorkspace catches that and reports a
            // load problem instead of an unsupported workspace.
            if (workspace.Panels != null && workspace.Panels.Count() == 1 && workspace.Panels.First().Type.ToLowerInvariant() == "composite")
            {
                isWorkspaceNotSupported = true;
            }

            if (workspace.Panels != null && workspace.Panels.Any(x => x.Type.ToLowerInvariant() == "stacked"))
            {
                isWorkspaceNotSupported = true;
            }
            return isWorkspaceNotSupported;
        }

        /// <summary>
        /// Loads the workspace with new layout.
        /// </summary>
        private void LoadWorkspaceWithNewLayout()
        {
            try
            {
                UiServices.SetBusyState();

                this._editingExistingWorkspace = true;
                _layout = _layoutProvider.InstantiateLayout(_workspace.Layout);
                this.ClearDesignSurface();
                workspaceCaption.Text = _workspace.Caption;
                workspaceCaption.IsEnabled = true;
                workspaceCategory.Text = _workspace.Category;
                workspaceCategory.IsEnabled = true;
                this.SetTitle();

                if (this._layout != null)
                {
                    this.LoadLayoutPanel();
                    this.InjectPanelDesigners();
                    this.RestoreSavedPanels();
                    this.UpdateDesignSurface();
                    PreviewModeAvailable = true;
                    CanChangeLayout = true;
                    // Unlike a plain load, Save is enabled because the changed layout has not been
                    // written yet.
                    CanSaveWorkspace = true;
                    btnSaveAs.IsEnabled = true;
                }
                else
                {
                    CanChangeLayout = false;
                    PreviewModeAvailable = false;
                    CanSaveWorkspace = false;
                    MessageBox.Show("The '" + _workspace.Layout + "' layout required by this workspace cannot be found", "Missing Layout", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                // Log the error or incompatible source
                App._logger.Error("There has been a problem loading the workspace into the designer with new layout", ex);
                PreviewModeAvailable = false;
                CanChangeLayout = false;
                CanSaveWorkspace = false;
                MessageBox.Show("There has been a problem loading the workspace into the designer.  It may be that the model has not been generated or that there is corruption in the workspace, content part or query.", "Workapce Designer", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Injects the panel designers.
        /// </summary>
        private void InjectPanelDesigners()
        {
            // ResetDesigner sets the list to null, so it is created again here on the next load.
            if (this._panelDesigners == null)
            {
                this._panelDesigners = new ObservableCollection<BasePanelDesigner>();
            }
            else
            {
                this._panelDesigners.Clear();
            }


            this._panelInfoList.Clear();
            // The "<No Parent>" entry, with no designer, is always first in the list.
            _panelInfoList.Add(new PanelInfo { PanelName = "<No Parent>", PanelDesigner = null });

            this.CreatePanelDesignersRecursive(this._layoutPanel.Children);
        }

        /// <summary>
        /// Creates the panel designers recursively.
        /// </summary>
        /// <param name="elementCollection">The element collection.</param>
        private void CreatePanelDesignersRecursive(UIElementCollection elementCollection)
        {
            Sage.Workspace.Core.InformationPanelConfig informationPanelConfig = null;


            if (elementCollection != null)
            {
                foreach (UIElement uiElement in elementCollection)
                {
                    Panel panel = uiElement as Panel;

                    // Only panels whose name contains the content-panel fragment are considered.
                    // Panels without it are not searched further, so content panels nested inside
                    // other containers are never reached.
                    if (panel != null && panel.Name.Contains(CONTENT_PANEL))
                    {
                        // A wrapper panel gets no designer of its own, but the recursion below
                        // still walks its children so the content panels inside it are found.
                        if (!panel.Name.Contains(WRAPPER))
                        {
                            foreach (Schema.V7_0.Panel workspacePanel in _workspace.Panels)
                            {
                                // A panel becomes an information designer only when a workspace
                                // panel has the same Id, has type "Information", and its
                                // configuration is accepted. In every other case a simple designer
                                // is created, including when ConfigurePanel fails.
                                if (panel.Name == workspacePanel.Id && workspacePanel.Type == INFORMATION)
                                {
                                    Sage.Workspace.Core.Panel.InformationPanel informationPanel = new Sage.Workspace.Core.Panel.InformationPanel();

                                    if (!informationPanel.ConfigurePanel(workspacePanel.Any))
                                    {
                                        break;
                                    }

                                    informationPanelConfig = informationPanel.PanelConfig as Sage.Workspace.Core.InformationPanelConfig;
                                    break;
                                }
                            }
                          
                            this.CreatePanelDesigner(panel, informationPanelConfig == null);

                            // This is reset for each panel so one information panel's
                            // configuration does not make the next panel an information designer
                            // too.
                            informationPanelConfig = null;
                        }

                        this.CreatePanelDesignersRecursive(panel.Children);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the panel designer.
        /// </summary>
        /// <param name="parentPanel">The parent panel.</param>
        /// <param name="isSimplePanel">Will determine the isTemplate value in the designer.</param>
        /// <returns>returns ui element control</returns>
        private UIElement CreatePanelDesigner(Panel parentPanel, bool isSimplePanel)
        {
            BasePanelDesigner panelDesigner;
            if (isSimplePanel)
            {
                panelDesigner = new SimplePanelDesigner(this, this._workspace) { PanelName = parentPanel.Name };
            }
            else
            {
                panelDesigner = new InformationPanelDesigner(this, parentPanel.Name, this._workspace);
            }

            List<UIElement> controlCollection = null;

            // If this is not the only panel in the workspace, display the panel selection
            // controls.
            if (this._workspace.Panels.Length > 1)
            {
                // The Simple/Information selectors appear only when the workspace has more than
                // one panel. A single-panel workspace keeps whichever designer type it was created
                // with.
                controlCollection =
                    new List<UIElement> 
                    { 
                        this.CreateSimplePanelSelectionButton( isSimplePanel, panelDesigner, parentPanel ),
                        this.CreateInfoPanelSelectionButton( !isSimplePanel, panelDesigner, parentPanel )
                    };

                if (panelDesigner is InformationPanelDesigner)
                {
                    UIElement checkBox = this.CreateCheckBox(DISPLAY_AS_TABS, "Display as Dropdown", false, panelDesigner, parentPanel);
                    controlCollection.Add(checkBox);
                    panelDesigner.InjectControlsToHeader(controlCollection.ToArray());
                }
                else if ((panelDesigner is SimplePanelDesigner) && panelDesigner.PanelName != "ContentPanel1")
                {
                    panelDesigner.InjectControlsToHeader(controlCollection.ToArray());
                }
            }

            panelDesigner.Margin = new Thickness(0);
            parentPanel.Children.Add(panelDesigner);

            // Designers are appended in the depth-first order in which the layout tree is walked.
            // SyncWithWorkspace relies on that order matching the panel array.
            this._panelDesigners.Add(panelDesigner);
            this._panelInfoList.Add(new PanelInfo { PanelDesigner = panelDesigner, PanelName = parentPanel.Name });

            return panelDesigner;
        }

        /// <summary>
        /// Creates the simple panel selection button.
        /// </summary>
        /// <param name="isChecked">if set to <c>true</c> [is checked].</param>
        /// <param name="panelDesigner">The panel designer.</param>
        /// <param name="panel">The panel.</param>
        /// <returns>returns panel selection button</returns>
        private RadioButton CreateSimplePanelSelectionButton(bool isChecked, BasePanelDesigner panelDesigner, Panel panel)
        {

            RadioButton button = CreateRadioButton("Simple", isChecked, panelDesigner,
            panel);
            button.PreviewMouseLeftButtonDown += this.SimplePanel_MouseLeftButtonDown;
            return button;
        }


        /// <summary>
        /// Creates the information panel selection button.
        /// </summary>
        /// <param name="isChecked">if set to <c>true</c> [is checked].</param>
        /// <param name="panelDesigner">The panel designer.</param>
        /// <param name="panel">The panel.</param>
        /// <returns>returns panel selection button</returns>
        private RadioButton CreateInfoPanelSelectionButton(bool isChecked, BasePanelDesigner panelDesigner, Panel panel)
        {
            RadioButton button = CreateRadioButton(INFORMATION, isChecked, panelDesigner, panel);
            button.PreviewMouseLeftButtonDown += this.InformationPanel_MouseLeftButtonDown;
            return button;
        }

        /// <summary>
        /// Handles the MouseLeftButtonDown event of the InformationPanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs>"/> instance containing the event data.</param>
        private void InformationPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RadioButton button = sender as RadioButton;

            if (button != null)
            {
                // PreviewMouseLeftButtonDown fires before the radio button toggles, so IsChecked
                // still shows the current selection. An already checked button leaves the current
                // designer in place.
                if (button.IsChecked ?? false)
                {
                    return;
                }

                if (!(button.IsChecked ?? false))
                {
                    BasePanelDesigner activeDesigner = this.GetDesigner(button.GroupName);

                    if (activeDesigner.IsDirty)
                    {
                        System.Windows.Forms.DialogResult result = SageMessageBox.Show(
                            "This will cause all unsaved changes to this content panel to be lost. Are you sure you wish to continue?",
                            System.Windows.Forms.Application.ProductName,
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2);

                        if (result == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }

            this.RecreateDesigner(button, false);
        }

        /// <summary>
        /// Creates the radio button.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="isChecked">if set to <c>true</c> [is checked].</param>
        /// <param name="panelDesigner">The panel designer.</param>
        /// <param name="panel">The panel.</param>
        /// <returns>returns radio button</returns>
        private RadioButton CreateRadioButton(string name, bool isChecked, BasePanelDesigner panelDesigner, Panel panel)
        {
            RadioButton button = new RadioButton()
            {
                Margin = new Thickness(5),
                Content = name
            };

            if (_radioButtonStyle != null)
            {
                button.Style = _radioButtonStyle;
            }

            // The group name is the designer's panel name, and GetDesigner uses it to find the
            // designer this button belongs to. The tag holds the host panel's name, which GetPanel
            // uses.
            button.GroupName = panelDesigner.PanelName;
            button.Tag = panel.Name;
            button.IsChecked = isChecked;
            return button;
        }

        /// <summary>
        /// Creates the check box.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="content">The content.</param>
        /// <param name="isChecked">if set to <c>true</c> [is checked].</param>
        /// <param name="panelDesigner">The panel designer.</param>
        /// <param name="panel">The panel.</param>
        /// <returns>returns checkbox</returns>
        private CheckBox CreateCheckBox(string name, string content, bool isChecked, BasePanelDesigner panelDesigner, Panel panel)
        {
            CheckBox checkBox = new CheckBox
            {
                Name = name,
                Margin = new Thickness(5),
                Content = content,
                Tag = panel.Name,
                IsChecked = isChecked,
            };

            checkBox.Checked += new RoutedEventHandler(this.CheckBoxChecked);
            checkBox.Unchecked += new RoutedEventHandler(this.CheckBoxUnChecked);
            return checkBox;
        }

        /// <summary>
        /// Handles the Checked event of the CheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void CheckBoxChecked(object sender, RoutedEventArgs e)
        {
            // Any toggle of the checkbox marks the workspace dirty.
            _isDirty = true;
        }

        /// <summary>
        /// Handles the Unchecked event of the CheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void CheckBoxUnChecked(object sender, RoutedEventArgs e)
        {
            _isDirty = true;
        }

        /// <summary>
        /// Gets the designer.
        /// </summary>
        /// <param name="designerName">Name of the designer.</param>
        /// <returns>returns base panel designer</returns>
        private BasePanelDesigner GetDesigner(string designerName)
        {
            return this._panelDesigners.FirstOrDefault(designer => designer.PanelName == designerName);
        }

        /// <summary>
        /// Gets the panel.
        /// </summary>
        /// <param name="panelName">Name of the panel.</param>
        /// <returns>returns panel</returns>
        private Panel GetPanel(string panelName)
        {
            Panel retPanel = null;
            if (!string.IsNullOrEmpty(panelName))
            {
                // Only the layout panel's direct children and their children are searched. If
                // several panels share the name, the last one found wins.
                foreach (UIElement element in this._layoutPanel.Children)
                {
                    Panel panel = element as Panel;
                    if (panel != null && panel.Name == panelName)
                    {
                        retPanel = panel;
                    }

                    if (panel != null)
                    {
                        foreach (var pd in panel.Children)
                        {
                            Panel p = pd as Panel;
                            if (p != null && p.Name == panelName)
                            {
                                retPanel = p;
                            }
                        }
                    }
                }
            }

            return retPanel;
        }

        /// <summary>
        /// Removes the panel info.
        /// </summary>
        /// <param name="panelDesigner">The panel designer.</param>
        private void RemovePanelInfo(BasePanelDesigner panelDesigner)
        {
            for (int i = 0; i < _panelInfoList.Count; i++)
            {
                // Only the first entry with a matching name is removed.
                if (_panelInfoList[i].PanelName == panelDesigner.PanelName)
                {
                    _panelInfoList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the PreviewMouseLeftButtonDown event of the SimplePanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void SimplePanel_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            RadioButton button = sender as RadioButton;

            if (button != null)
            {
                // PreviewMouseLeftButtonDown fires before the radio button toggles, so IsChecked
                // still shows the current selection. An already checked button leaves the current
                // designer in place.
                if (button.IsChecked ?? false)
                {
                    return;
                }

                if (!(button.IsChecked ?? false))
                {
                    BasePanelDesigner activeDesigner = this.GetDesigner(button.GroupName);

                    if (activeDesigner.IsDirty)
                    {
                        System.Windows.Forms.DialogResult result = SageMessageBox.Show(
                            "This will cause all unsaved changed to this Information Pane to be lost. Are you sure you wish to continue?",
                            System.Windows.Forms.Application.ProductName,
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2);

                        if (result == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }

            this.RecreateDesigner(sender as RadioButton, true);
        }


        /// <summary>
        /// Recreates the designer.
        /// </summary>
        /// <param name="radioButton">The radio button.</param>
        /// <param name="isSimplePanelToCreate">to created.</param>
        private void RecreateDesigner(RadioButton radioButton, bool isSimplePanelToCreate)
        {
            using (WaitCursor waitCursor = new WaitCursor())
            {
                if ((radioButton != null) && (radioButton.Tag != null))
                {
                    string panelName = radioButton.Tag.ToString();
                    Panel targetPanel = this.GetPanel(panelName);

                    if (null != targetPanel)
                    {
                        int position = this._panelDesigners.Count;
                        BasePanelDesigner oldDesigner = this.GetDesigner(radioButton.GroupName);
                        if (null != oldDesigner)
                        {
                            // The replacement designer takes the old designer's position in the
                            // designer list, which SyncWithWorkspace pairs with the panel array.
                            position = this._panelDesigners.IndexOf(oldDesigner);
                            targetPanel.Children.Remove(oldDesigner);
                            this._panelDesigners.Remove(oldDesigner);
                            this.RemovePanelInfo(oldDesigner);
                        }

                        // The new designer starts empty. The old designer's settings are not
                        // carried over, which is why the click handlers ask first when it is
                        // dirty.
                        this.CreatePanelDesigner(targetPanel, isSimplePanelToCreate);
                        this._panelDesigners.Move(this._panelDesigners.Count - 1, position);

                        _isDirty = true;
                    }
                }
            }
        }
        /// <summary>
        /// Resets the panel designers.
        /// </summary>
        private void ResetPanelDesigners()
        {
            if (_panelDesigners != null)
            {
                foreach (BasePanelDesigner panelDesigner in _panelDesigners)
                {
                    panelDesigner.ResetPanelDesigner();
                }
            }

        }
        /// <summary>
        /// Filters the filtered workspace.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FilterEventArgs"/> instance containing the event data.</param>
        private void FilteredWorkspace_Filter(object sender, FilterEventArgs e)
        {
            Workspace workspace = e.Item as Workspace;

            // Only workspaces whose layout exists in the layouts library pass the filter.
            if (workspace != null && this._layoutProvider.LayoutsLibrary.ContainsKey(workspace.Layout))
            {
                e.Accepted = true;
            }
            else
            {
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOpenWorkspace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnOpenWorkspace_Click(object sender, RoutedEventArgs e)
        {
            if (this.SaveOnDirty(false))
            {
                OpenWorkspaceForm OpenWorkspaceForm = new OpenWorkspaceForm();
                bool? result = OpenWorkspaceForm.ShowDialog();

                if (result ?? false)
                {
                    if (OpenWorkspaceForm.SelectedWorkspace != null)
                    {
                        this._workspace = OpenWorkspaceForm.SelectedWorkspace;
                        this.LoadExistingWorkspace(this._workspace);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the workspace.
        /// </summary>
        /// <param name="supressMsgBox">if set to <c>true</c> the success message is not shown for an existing workspace.</param>
        /// <returns>returns save</returns>
        private bool Save(bool? supressMsgBox)
        {
            bool isSaved = false;

            // Dirty content parts are offered for saving before the workspace is validated. If
            // they are saved, they stay saved even when validation then fails and the workspace
            // itself is not written.
            this.DisplayAlertOnContentPartyDirty();

            if (this.ValidateWorkspace())
            {
                SyncWithWorkspace();
                // An existing workspace is overwritten in place. A new one takes the other branch,
                // which also shows the feature form and switches the designer into edit mode.
                if (this._editingExistingWorkspace)
                {
                    _infoRepository.UpdateWorkspace(this._workspace);
                    _infoRepository.Reload();

                    // Only Preview passes true, which hides the success message for an existing
                    // workspace. A new workspace always shows it.
                    if (!supressMsgBox.HasValue || !supressMsgBox.Value)
                    {
                        string fromatName = Sage.Application.Factory.ApplicationFactory.FetchApplication().ConfigurableNameService.GetConfigurableName(this._workspace.Caption.Trim());

                        MessageBox.Show("Workspace '" + fromatName + "' has been saved successfully.", "Saved", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }

                    this._isDirty = false;
                    isSaved = true;
               
                    ResetPanelDesigners();
                }
                else
                {
                    try
                    {
                        // new workspace valid WorkspaceId.  Update and Reload Repository.
                        // duplicate ids exception is taken care of
                        string caption = this._workspace.Caption;

                        // A duplicate Id surfaces as the ArgumentException handled below.
                        _infoRepository.UpdateWorkspace(this._workspace);
                        _infoRepository.Reload();

                        MessageBox.Show("Workspace '" + this._workspace.Caption.Trim() + "' has been saved successfully.", "Saved", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        SetupSAAFeatureForNewWorkspace();
                       
                        // After the first save, the workspace is treated as existing, so later
                        // saves skip the uniqueness check.
                        this._editingExistingWorkspace = true;
                        this.workspaceCaption.IsEnabled = true;
                        this.workspaceCategory.IsEnabled = true;
                        this._isDirty = false;
                        this.ResetPanelDesigners();

                        // Just checking that we can get the workspace that we have
                        // added from the repository dictionary.
                        var workspace = _infoRepository.Workspaces[this.WorkspaceId];

                        isSaved = true;
                    }
                    catch (ArgumentException)
                    {
                        MessageBox.Show("The chosen Workspace Name already exists. Please choose another.", "Workspace already exists", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }

            return isSaved;
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Dirty state here is simply the inverse of whether the save succeeded.
            _isDirty = !this.SaveOnDirty(true);
           
            if (_isDirty)
            {
                this.CanChangeLayout = false;
                this.PreviewModeAvailable = false;
                this.CanSaveWorkspace = true;
            }
            else
            {
                this.CanChangeLayout = true;
                this.PreviewModeAvailable = true;
                this.CanSaveWorkspace = false;
            }
        }

        /// <summary>
        /// Shows the form to add a feature for the new workspace.
        /// </summary>
        private void SetupSAAFeatureForNewWorkspace()
        {
            this.SetUpFeatureFirstTime = true;
            _workspaceDesignerAddFeatureForm = new WorkspaceDesignerAddFeatureForm(this.WorkspaceId, this._workspace.Caption);
            _workspaceDesignerAddFeatureForm.ShowDialog();
        }

        #region Window Events

        /// <summary>
        /// If changes have been made, asks the user if they would like to save them
        /// before closing.
        /// </summary>
        /// <param name="e">The "CancelEventArgs" instance containing the event data.</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        { 
            // Closing is cancelled when the user picks Cancel or when the save fails.
            bool dontProceed = !this.SaveOnDirty(false);
            if (dontProceed)
            {
                // cancel close
                e.Cancel = true;
            }        
            else
            {
                // allow close
                e.Cancel = false;
            }
        }
        #endregion

        #region Help
        /// <summary>
        /// Handles the Click event of the btnHelp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                HelpLauncher.ShowHelp(DESIGNER_HELP_IDENTIFIER);
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("A problem occurred when launching the help.", System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                App._logger.Error("Could not launch help", ex);
            }
        }
        #endregion

        /// <summary>
        /// Handles the Click event of the btnPreviewWorkspace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnPreviewWorkspace_Click(object sender, RoutedEventArgs e)
        {
            if (this._workspace != null)
            {                
                // Save validates again, so the validation prompts can appear twice for one click.
                if (this.ValidateWorkspace())
                {
                    if (this.Save(true))
                    {
                        this.PreviewModeAvailable = true;
                        this.CanChangeLayout = true;
                        // Any open preview windows are closed so that only one preview is shown at
                        // a time.
                        CloseAnyPreviousInstanceOfPreviewWindow();
                        if (SetUpFeatureFirstTime)
                        {
                            // This blocks the UI thread for five seconds, only on the first
                            // preview after a new workspace has been saved and its feature form
                            // shown.
                            System.Threading.Thread.Sleep(5000);
                            SetUpFeatureFirstTime = false;
                        }

                        LoadPreviewForm();
                    }
                    else
                    {
                        this.CanChangeLayout = false;
                    }
                }
                else
                {
                    this.CanChangeLayout = false;
                }
            }
            else
            {
                this.PreviewModeAvailable = false;
                this.CanChangeLayout = false;
            }
        }

        /// <summary>
        /// Loads the preview form.
        /// </summary>
        private void LoadPreviewForm()
        {
            PreviewWorkspace preview = new PreviewWorkspace(this.WorkspaceId, this._workspace.Caption);
            preview.Show();
        }

        /// <summary>
        /// This is only supposed to close the preview window if previous one of the same instance is already open.
        /// </summary>
        private void CloseAnyPreviousInstanceOfPreviewWindow()
        {
            var result = System.Windows.Application.Current.Windows.OfType<PreviewWorkspace>().ToList();
            result.ForEach(x => x.Close());
        }
        /// <summary>
        /// Handles the Click event of the btnChangeWorkspaceLayout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnChangeWorkspaceLayout_Click(object sender, RoutedEventArgs e)
        {
            if (this._workspace != null)
            {
                if ( _isDirty)
                {
                    CanChangeLayout = false;
                }                

                if (_layoutProvider.LayoutsLibrary.Count > 0)
                {
                    SelectWorkspaceLayout WorkspaceLayoutSelection = new SelectWorkspaceLayout();
                    bool? result = WorkspaceLayoutSelection.ShowDialog();
                    if (result ?? false)
                    {
                        // Get layout from the selection form.
                        Layout layout = new LayoutProvider().InstantiateLayout(WorkspaceLayoutSelection.Layout.Name);

                        // Convert the workspace to a new workspace but with a new workspace layout.
                        ChangeLayoutHelper changeLayoutHelper = new ChangeLayoutHelper();

                        // The current layout, the chosen one and the workspace are passed to the
                        // helper. Setting NewLayout records the new layout name on the workspace,
                        // which LoadWorkspaceWithNewLayout then instantiates.
                        NewLayout = changeLayoutHelper.ChangeLayout(this.Layout, layout, this._workspace);
                        if (changeLayoutHelper.Panels != null)
                        {
                            this._workspace.Panels = changeLayoutHelper.Panels.ToArray();
                        }
                       
                        if ((changeLayoutHelper.PanelsToBeAdded != null) && (changeLayoutHelper.PanelsToBeAdded.Count > 0))
                        {
                            var panLst = this._workspace.Panels.ToList();
                            foreach (var panel in changeLayoutHelper.PanelsToBeAdded)
                            {
                                // Panel Ids requested by the helper are added only when no panel
                                // with that Id already exists, so repeated Ids produce a single
                                // panel.
                                var isPresent = panLst.Where(c => c.Id == panel).Any();
                                if(!isPresent)
                                {
                                    panLst.Add(new Schema.V7_0.Panel() { Id = panel });
                                }                                
                            }
                            this._workspace.Panels = panLst.ToArray();
                        }                        

                        // Reload
                        this.LoadWorkspaceWithNewLayout();

                        _isDirty = true;
                        this.CanChangeLayout = true;
                        this.btnSave.IsEnabled = true;
                    }
                }
            }
            else 
            {
                CanChangeLayout = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSaveAs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            if (this._workspace != null)
            {
                ExistingWorkspaceCaption = this._workspace.Caption;
                ExistingWorkspaceId = this._workspace.Id;
                // Blanking the Id and caption makes ValidateWorkspace treat this as an unnamed
                // workspace and ask for a new name, caption and category.
                WorkspaceId = string.Empty;
                _workspace.Caption = string.Empty;               
                
                this.DisplayAlertOnContentPartyDirty();
                if (this.ValidateWorkspace())
                {
                    this.SyncWithWorkspace();

                    try
                    {
                        UiServices.SetBusyState();                        
                        _infoRepository.UpdateWorkspace(this._workspace);
                        _infoRepository.Reload();

                        MessageBox.Show("Workspace '" + _workspace.Caption.Trim() + "' has been saved successfully.",
                                                                         "Save As",
                                                                         MessageBoxButton.OK,
                                                                         MessageBoxImage.Asterisk);
                       
                        this.SetupSAAFeatureForNewWorkspace();
                        this._editingExistingWorkspace = true;
                        this.workspaceCaption.IsEnabled = true;
                        this.workspaceCategory.IsEnabled = true;
                        _isDirty = false;
                        this.ResetPanelDesigners();

                        // Just checking that we can get the workspace that we have
                        // added from the repository dictionary.
                        var workspace = _infoRepository.Workspaces[this.WorkspaceId];
                    }
                    catch (ArgumentException)
                    {
                        MessageBox.Show("The chosen Workspace Name already exists. Please choose another.", "Workspace already exists", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                {
                    // If validation fails, the original Id and caption are put back so the open
                    // workspace is unchanged.
                    this.WorkspaceId = this.ExistingWorkspaceId;
                    _workspace.Caption = this.ExistingWorkspaceCaption;
                }
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the workspaceCategory control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TextChangedEventArgs"/> instance containing the event data.</param>
        private void workspaceCategory_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Trimmed text is compared with the stored category. This only ever sets dirty and
            // never clears it.
            if (this._workspace != null && (workspaceCategory.Text.Trim() != this._workspace.Category))
            {
                this.CanSaveWorkspace = true;
                _isDirty = true;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the workspaceCaption control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TextChangedEventArgs"/> instance containing the event data.</param>
        private void workspaceCaption_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Trimmed text is compared with the stored caption. This only ever sets dirty and
            // never clears it.
            if (this._workspace != null && (workspaceCaption.Text.Trim() != this._workspace.Caption))
            {
                this.CanSaveWorkspace = true;
                _isDirty = true;
            }
            
        }

        /// <summary>
        /// Handles the Click event of the btnDeleteWorkspace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnDeleteWorkspace_Click(object sender, RoutedEventArgs e)
        {
            DeleteWorkspace deleteWorkspaceForm = new DeleteWorkspace();
            bool? result = deleteWorkspaceForm.ShowDialog();

            if (result ?? false)
            {
                if (deleteWorkspaceForm.SelectedWorkspace != null)
                {
                    try
                    {
                        var deleteThis = deleteWorkspaceForm.SelectedWorkspace;
                        if (deleteThis != null)
                        {
                            UiServices.SetBusyState();
                            _infoRepository.DeleteWorkspace(deleteThis.Id);

                            // The designer is emptied only when the deleted workspace is the one
                            // currently open.
                            if (this._workspace != null && (this._workspace.Id == deleteThis.Id))
                            {
                                _isDirty = false;
                                this._workspace = null;
                                this.workspaceCaption.Text = string.Empty;
                                this.workspaceCategory.Text = string.Empty;
                                this.Title = string.Empty;
                                this.ResetPanelDesigners();
                                this.ClearDesignSurface();
                            }

                            MessageBox.Show(string.Format("The workspace {0} was successfully deleted.\n\r\n\rAny features created in System Administration will need to be deleted manually.", deleteThis.Id), "Delete successful", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                        else
                        {
                            throw new System.ApplicationException("Failed to delete workspace.");
                        }
                    }
                    catch (Exception ex)
                    {
                        string error = string.Format("Failed to delete workspace {0}", deleteWorkspaceForm.SelectedWorkspace.Id);

                        // Messages starting with this text are shown as they are, in place of the
                        // generic failure text.
                        if (ex.Message.StartsWith("No file found with the name"))
                        {
                            error = ex.Message;
                        }

                        App._logger.Error(error, ex);

                        MessageBox.Show(error, System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDeleteContentPart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnDeleteContentPart_Click(object sender, RoutedEventArgs e)
        {
            DeleteContentPart deleteForm = new DeleteContentPart();

            bool? result = deleteForm.ShowDialog();

            if (result ?? false)
            {
                if (deleteForm.SelectedContentPart != null)
                {
                    try
                    {
                        UiServices.SetBusyState();
                        View deleteThis = deleteForm.SelectedContentPart;
                        var repository = WorkspaceHelper.Repository;
                        if (null != deleteThis)
                        {
                            repository.DeleteContentPart(deleteThis.Id);
                            repository.Reload();

                            MessageBox.Show(string.Format("Successfully deleted the content part {0}", deleteThis.Id), System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                        else
                        {
                            throw new System.ApplicationException("Failed to delete content part.");
                        }
                    }
                    catch (Exception ex)
                    {
                        string error = string.Format("Failed to delete content part {0}", deleteForm.SelectedContentPart.Id);

                        if (ex.Message.StartsWith("No file found with the name"))
                        {
                            error = ex.Message;
                        }

                        App._logger.Error(error, ex);
                        MessageBox.Show(error, System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Hand);

                    }
                }
            }
        }
        private void btnContentPartDesigner_Click(object sender, RoutedEventArgs e)
        {
            bool result = false;

            bool designChanged = false;

            if(this._workspace != null)
            {
                // Panel designer state is pushed into the workspace first, so RestoreSavedPanels
                // below reloads the designers from current values rather than from the last save.
                this.SyncWithWorkspace();               
            }

            using (ContentPartDesigner cpd = new ContentPartDesigner())
            {
                bool? showDialogResult = cpd.ShowDialog();
                result = (showDialogResult ?? false);
            }

            if(result && (this._workspace != null))
            {
                // Dirtiness is read before the restore because RestoreSavedPanels clears _isDirty.
                // It is set again afterwards.
                designChanged = this.WorkspaceIsDirty;
                this.RestoreSavedPanels();                
                if(designChanged)
                {
                    this._isDirty = true;
                }                
            }
         
        }
    }
}
