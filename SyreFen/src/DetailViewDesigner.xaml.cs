/*
 * Hosts a shared view designer, set up for a details content part, inside this control's grid. The
 * constructor either loads an existing view and its parsed config from the repository or starts a
 * blank view with a default config. It hands both to the shared designer and marks it clean.
 * IsDirty, Validate and Save pass through to that designer. Save first copies the column count and
 * label setting from the designer's controls into the config.
 */
namespace SyreFen
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using Sage.Common.Contracts;
    using Sage.Workspace.Core;

    using Schema.V7_0;

    /// <summary>
    /// Interaction logic for DetailViewDesigner.xaml
    /// </summary>
    public partial class DetailViewDesigner : UserControl, Interfaces.IDesigner
    {
        /// <summary>
        /// private member
        /// </summary>
        private CommonViewDesigner _designer;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="cpDesc">IContentPartDescription object</param>
        /// <param name="repository">V7WorkspaceRepository object.</param>
        public DetailViewDesigner(IContentPartDescription cpDesc, V7WorkspaceInfoRepository repository)
        {
            // Must run first, because it creates contentGrid, which is filled at the end of the
            // constructor.
            this.InitializeComponent();

            Schema.V7_0.View viewDefination = null;
            DetailsContentPartConfig detailConfig;

            // A non-empty ID means an existing view: it is looked up in repository.Views by that
            // ID, and its config is parsed from the view's Any content using
            // ContentPartConfigType.
            if (!string.IsNullOrEmpty(cpDesc.ID))
            {
                // get the views from view library
                viewDefination = repository.Views[cpDesc.ID];
                detailConfig = Sage.Workspace.Core.ContentPartConfigHelper.ParseConfig(viewDefination.Any, this.ContentPartConfigType) as DetailsContentPartConfig;
            }
            else
            {
                // An empty ID means a new part, so it gets an empty View and a default
                // DetailsContentPartConfig.
                viewDefination = new Schema.V7_0.View();
                detailConfig = new DetailsContentPartConfig();
            }

            this._designer = new CommonViewDesigner(viewDefination, cpDesc, detailConfig, repository);

            // Resets the flag after construction so the designer starts out clean.
            this._designer.IsDirty = false;
            this.contentGrid.Children.Add(this._designer);
        }

        /// <summary>
        /// IsDirty property
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // Reads as false while no designer is attached, instead of failing.
                return this._designer != null && this._designer.IsDirty;
            }

            set
            {
                if (this._designer != null)
                {
                    this._designer.IsDirty = value;
                }
            }
        }

        /// <summary>
        /// validate designer.
        /// </summary>
        /// <returns>Validation success/failure</returns>
        public bool Validate()
        {
            return this._designer.Validate();
        }
        
        /// <summary>
        /// Save the content part with config
        /// </summary>
        /// <param name="cpDesc">content part desc</param>
        /// <returns>save success</returns>
        public bool Save(IContentPartDescription cpDesc)
        {
            // The config changes only when a column count has been picked; otherwise Save writes
            // the config as it stands.
            if (this._designer.noOfColumnComboBox.SelectedValue != null)
            {
                DetailsContentPartConfig config = this._designer.CpConfig as DetailsContentPartConfig;
                config.NumberOfColumns = (int)this._designer.noOfColumnComboBox.SelectedValue;

                // IsChecked is a nullable bool, so an unchecked or indeterminate box both give
                // false.
                if (this._designer.suppressLabelsCheckBox.IsChecked == true)
                {
                    config.SupressLabels = true;
                }
                else
                {
                    config.SupressLabels = false;
                }
            }

            // Passes the config type so the shared designer saves the config in this part's
            // format.
            return this._designer.Save(cpDesc, this.ContentPartConfigType);
        }

        /// <summary>
        /// DesignSurface property
        /// </summary>
        public UIElement DesignSurface
        {
            get { return this; }
        }

        /// <summary>
        /// ContentPartConfigType property
        /// </summary>
        protected virtual Type ContentPartConfigType
        {
            // Virtual, so a subclass can name a different config type for both parsing and saving.
            get { return typeof(DetailsContentPartConfig); }
        }
    }
}
