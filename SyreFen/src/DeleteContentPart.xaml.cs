/*
 * Builds a dialog that lists the views in the repository's modifications that pass a usage check,
 * and reports which one the user picks. The constructor filters ViewsInModifications through
 * ContentPartCanBeDeletedSafely. That check scans the panels of the repository's workspaces, and
 * of its modified workspaces, for a "View" attribute equal to the view Id. After the dialog closes
 * with DialogResult true, the caller reads SelectedContentPart.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using Infragistics.Windows.DataPresenter;
using Sage.Workspace.Core;
using Schema.V7_0;
using System.Windows.Input;
using System;

namespace SyreFen
{
    public partial class DeleteContentPart : Window
    {
        #region Constructors
        private V7WorkspaceInfoRepository _infoRepository = SyreFen.HelperClasses.WorkspaceHelper.Repository;

        /// <summary>
        /// ToDictionary is keyed on Id, so it throws ArgumentException if two views in
        /// modifications share an Id.
        /// </summary>
        public DeleteContentPart ()
        {
            //Extract only the content parts that can be safely deleted from each view
            Dictionary<string, View> eligibleContentParts = _infoRepository.ViewsInModifications.Values.Where(cp => ContentPartCanBeDeletedSafely(cp)).
                                                                           ToDictionary(cp => cp.Id);

            // Assigned before InitializeComponent because the plain auto-property raises no change
            // notification for bindings.
            ContentParts = eligibleContentParts.Values;
            InitializeComponent();
        }

        /// <summary>
        /// The panel dictionary is rebuilt for every view checked, so the cost grows with views
        /// times panels.
        /// </summary>
        private bool ContentPartCanBeDeletedSafely (View cp)
        {
            //Identify content parts that are currently used in the workspace but are new (in modifications)
            bool canBeDeletedSafely = false;

            //Build a dictionary of the panels in the workspaces.
            IDictionary<string, List<XmlElement>> listOfPanels = new Dictionary<string, List<XmlElement>>();
            var workspaces = _infoRepository.Workspaces;
            foreach (var tempWorkspace in workspaces)
            {
                var wspPanels = tempWorkspace.Value.Panels.ToList();
                // Each panel contributes its Any element, the XmlElement whose View attribute is
                // matched below.
                var panels = wspPanels.Select(panel => panel.Any).ToList();
                listOfPanels.Add(tempWorkspace.Key, panels);
            }
            // Keys of workspaces with a panel whose View attribute equals cp.Id; with workspaces A
            // and B where only B has View="X", a view with Id "X" yields [B].
            var listOfExistingPanelsWithCp = listOfPanels.ToList().Select(panel => new
            {
                panel
                ,
                found = panel.Value.Any(y => (y.GetAttribute("View") == cp.Id))
            }).Where(a => a.found).Select(a => a.panel.Key).ToList();

            var listOfModifiedPanelsWithCp = ContentPartUsedInModifiedWorkspace(cp);
            
            //if the content part is already used by a panel, only delete it if no modified workspace uses it
            if (listOfExistingPanelsWithCp.Any())
            {
                // The view is eligible only when no modified workspace references it.
                canBeDeletedSafely = !listOfModifiedPanelsWithCp;
            }
            //Otherwise, it can be deleted safely if no modified workspace uses it
            else 
            {
                // Otherwise the result stays false from its initialization. For example, a view
                // referenced only by a modified workspace gives false in both branches.
                if (!listOfModifiedPanelsWithCp)
                {
                    canBeDeletedSafely = true;
                }
            }
            
            return canBeDeletedSafely;
        }

        
        /// <summary>
        /// Same scan as above, run over WorkspacesInModifications; returns true as soon as one of
        /// their panels has a View attribute equal to cp.Id.
        /// </summary>
        private bool ContentPartUsedInModifiedWorkspace (View cp)
        {
            //Build a dictionary of the panels in the workspaces in modifications
            IDictionary<string, List<XmlElement>> listOfPanels = new Dictionary<string, List<XmlElement>>();
            var workspaces = _infoRepository.WorkspacesInModifications;
            foreach (var tempWorkspace in workspaces)
            {
                var wspPanels = tempWorkspace.Value.Panels.ToList();
                var panels = wspPanels.Select(panel => panel.Any).ToList();
                listOfPanels.Add(tempWorkspace.Key, panels);
            }
            var listOfPanelsWithcp = listOfPanels.ToList().Select(panel => new
            {
                panel
                ,
                found = panel.Value.Any(y => (y.GetAttribute("View") == cp.Id))
            }).Where(a => a.found).Select(a => a.panel.Key).ToList();
            
            return listOfPanelsWithcp.Any();
        }
        #endregion

        #region Public methods
        public IEnumerable<View> ContentParts { get; set; }

        [System.CLSCompliant(false)]
        public View SelectedContentPart {
            get {
                // Data item of the first selected record, cast to View; null when nothing is
                // selected or the item is not a View.
                return existingContentParts.SelectedItems != null && existingContentParts.SelectedItems.Records.Count > 0 ? ((DataRecord)existingContentParts.SelectedItems.Records[0]).DataItem as View : null;
            }
        }
        #endregion

        #region Event Handlers
        private void btnCancel_Click (object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void btnDelete_Click (object sender, RoutedEventArgs e)
        {
            // Guard keeps the window open, so a true DialogResult implies a selected record exists
            // for SelectedContentPart.
            if (this.existingContentParts.SelectedItems.Records.Count <= 0)
            {
                MessageBox.Show("No content part has been selected.", "Select a content part.", MessageBoxButton.OK, MessageBoxImage.Exclamation);

                this.existingContentParts.Focus();
                return;
            }

            this.DialogResult = true;
        }
        #endregion
    }
}
