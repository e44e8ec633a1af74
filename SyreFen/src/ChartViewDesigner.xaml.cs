/*
 * Hosts a chart designer for a content part, loaded from the repository by the description's ID or
 * started blank when the ID is empty. The constructor builds an inner ChartCommonViewDesigner
 * around the view and config and adds it to contentGrid. IsDirty and Validate pass straight
 * through to that inner control. Save copies the inner control's chart settings into its config,
 * then hands persisting to it along with ContentPartConfigType.
 */
using System;
using System.Linq;
using Sage.Common.Contracts;
using Sage.Workspace.Core;

namespace SyreFen
{
    using System.Windows.Controls;
    using SyreFen.Interfaces;

    public partial class ChartViewDesigner : UserControl, IDesigner
    {
        private ChartCommonViewDesigner _designer;

        private IContentPartDescription CpDesc { get; set; }
        internal ChartContentPartConfig CpConfig { get; set; }

        private V7WorkspaceInfoRepository Repository { get; set; }

        private Schema.V7_0.View View { get; set; }

        public ChartViewDesigner(
            IContentPartDescription cpDesc, 
            V7WorkspaceInfoRepository repository)
        {
            CpDesc = cpDesc;

            Schema.V7_0.View view = null;
            ChartContentPartConfig chartContentPartConfig;
            // An empty ID means a new part, so an empty view and a default config are created
            // instead of a repository lookup.
            if (!String.IsNullOrEmpty(cpDesc.ID))
            {
                view = repository.Views[cpDesc.ID];
                // The view's Any content is parsed as ContentPartConfigType, and the as cast
                // yields null if the result is not a ChartContentPartConfig.
                chartContentPartConfig = ContentPartConfigHelper.ParseConfig(view.Any, this.ContentPartConfigType) as ChartContentPartConfig;
            }
            else
            {
                view = new Schema.V7_0.View();
                chartContentPartConfig = new ChartContentPartConfig();
            }

            // Must run before contentGrid is used below.
            InitializeComponent();

            _designer = new ChartCommonViewDesigner(view, cpDesc, chartContentPartConfig, repository);
            // Cleared so that state set up while loading does not count as an unsaved change.
            _designer.IsDirty = false;

            this.contentGrid.Children.Add(_designer);
        }

        /// <summary>
        /// True when the designed content has unsaved changes.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // Reports false while no inner designer exists.
                return (this._designer != null) && this._designer.IsDirty;
            }

            set
            {
                if (this._designer != null)
                {
                    this._designer.IsDirty = value;
                }
            }
        }

        public bool Validate()
        {
            return _designer.Validate();
        }

        public bool Save(IContentPartDescription cpDesc)
        {
            var config = _designer.CpConfig;

            // Save chart config
            if (_designer.ChartTypeComboBox.SelectedValue != null)
            {
                config.ChartSettings.ChartType = (ChartType)_designer.ChartTypeComboBox.SelectedValue;
            }

            if (_designer.comboLabelFieldSelection.SelectedValue != null)
            {
                // SelectedItem gives the wrapper whose field name is stored, and no selection
                // stores an empty label field.
                var field = (Chart.SeriesDataFieldWrapper)_designer.comboLabelFieldSelection.SelectedItem;
                config.ChartSettings.LabelField = field.SeriesDataField.FieldName;
            }
            else
            {
                config.ChartSettings.LabelField = "";
            }

            if (!String.IsNullOrEmpty(_designer.maxRecords.Text))
            {
                config.ChartSettings.MaxRecords = System.Convert.ToInt32(_designer.maxRecords.Text);
            }
            else
            {
                // Empty text stores 0.
                config.ChartSettings.MaxRecords = 0;
            }
            
            // An unchecked or indeterminate (null) legend box stores false.
            config.ChartSettings.PositionLegendAtBottom = _designer.chkDisplayLegend.IsChecked ?? false;
            config.ChartSettings.LabelXAxis = _designer.XAxisLabel.Text;
            config.ChartSettings.LabelYAxis = _designer.YAxisLabel.Text;

            if (_designer.radFixed.IsChecked == true)
            {
                config.ChartSettings.YScaleType = ScaleTypes.Fixed;

                if (String.IsNullOrEmpty(_designer.YScaleMax.Text))
                {
                    // With a fixed scale and no maximum, 100 is written back into the box, so the
                    // UI shows the saved YScaleMax of 100.0.
                    _designer.YScaleMax.Text = "100";
                }
                config.ChartSettings.YScaleMax = System.Convert.ToDouble(_designer.YScaleMax.Text);
            }
            else
            {
                // Auto scale leaves any earlier YScaleMax in the config unchanged.
                config.ChartSettings.YScaleType = ScaleTypes.Auto;
            }

            return _designer.Save(cpDesc, this.ContentPartConfigType);
        }

        public System.Windows.UIElement DesignSurface
        {
            // The control itself, which holds the inner designer, is the surface shown.
            get { return this; }
        }

        /// <summary>
        /// Used both to parse the stored config in the constructor and to save it, so an override
        /// changes both.
        /// </summary>
        protected virtual Type ContentPartConfigType
        {
            get
            {
                return typeof(ChartContentPartConfig);
            }
        }
    }
}
