/*
 * Hosts a shared view designer, set up for a list content part, inside this control's grid. The
 * constructor either loads an existing view and its parsed config from the repository or starts a
 * blank view. A blank view gets a new config with advanced and toolbar filtering turned on.
 * IsDirty, Validate and Save pass straight through to the shared designer.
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
    /// Interaction logic for ListViewDesigner.xaml
    /// </summary>
    public partial class ListViewDesigner : UserControl, Interfaces.IDesigner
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
        public ListViewDesigner(IContentPartDescription cpDesc, V7WorkspaceInfoRepository repository)
        {
            // Must run first, because it creates contentGrid, which is filled at the end of the
            // constructor.
            this.InitializeComponent();

            Schema.V7_0.View viewDefination = null;
            ListContentPartConfig listConfig;

            // A non-empty ID means an existing view: it is fetched from repository.Views and its
            // config is parsed from the view's Any content as ContentPartConfigType.
            if (!string.IsNullOrEmpty(cpDesc.ID))
            {
                // get the views from view library
                viewDefination = repository.Views[cpDesc.ID];
                listConfig = Sage.Workspace.Core.ContentPartConfigHelper.ParseConfig(viewDefination.Any, this.ContentPartConfigType) as ListContentPartConfig;
            }
            else
            {
                viewDefination = new Schema.V7_0.View();
                listConfig = new ListContentPartConfig();
                // Only new list parts get both filter options enabled by default. Existing parts
                // keep whatever their saved config holds.
                listConfig.AllowAdvanceFilter = true;
                listConfig.AllowToolbarFilter = true;
            }

            this._designer = new CommonViewDesigner(viewDefination, cpDesc, listConfig, repository);

            // Cleared after setup so the designer starts out unchanged.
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
            // Unlike the details designer, nothing is copied from the controls first; the shared
            // designer saves the config using this part's config type.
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
            // Virtual, so a subclass can change the config type used for both parsing and saving.
            get { return typeof(ListContentPartConfig); }
        }
    }
}
