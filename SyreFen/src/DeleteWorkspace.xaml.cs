/*
 * Shows a dialog that lists every workspace in the repository's modifications and exposes the one
 * the user selects. The list is fixed in the constructor, and the caller reads SelectedWorkspace
 * once ShowDialog returns true.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Sage.Workspace.Core;
using Schema.V7_0;



namespace SyreFen
{
    public partial class DeleteWorkspace : Window
    {
        #region Constructors
        private V7WorkspaceInfoRepository _infoRepository = SyreFen.HelperClasses.WorkspaceHelper.Repository;

        public DeleteWorkspace ()
        {

            // Keyed by workspace Id, so Add throws ArgumentException if two modified workspaces
            // share an Id.
            Dictionary<string, Workspace> eligibleWorkspaces = new Dictionary<string, Workspace>();
            //Extract only the custom workspaces
            foreach (Workspace workspace in _infoRepository.WorkspacesInModifications.Values)
            {
                eligibleWorkspaces.Add(workspace.Id, workspace);
            }

                // Set before InitializeComponent; the property raises no change notification.
                Workspaces = eligibleWorkspaces.Values;
            
            InitializeComponent();
        }
        #endregion

        #region Public methods
        public IEnumerable<Workspace> Workspaces { get; set; }

        [System.CLSCompliant(false)]
        public Workspace SelectedWorkspace {
            get {
                // First selected record's data item as a Workspace, or null when nothing is
                // selected or the item has another type.
                return existingWorkspaces.SelectedItems != null && existingWorkspaces.SelectedItems.Records.Count > 0 ? ((DataRecord)existingWorkspaces.SelectedItems.Records[0]).DataItem as Workspace : null;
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
            // Warns, refocuses the grid and leaves DialogResult unset, so the window stays open.
            if (this.existingWorkspaces.SelectedItems.Records.Count <= 0)
            {
                MessageBox.Show("No workspace has been selected.", "Select a workspace", MessageBoxButton.OK, MessageBoxImage.Exclamation);

                this.existingWorkspaces.Focus();
                return;
            }
            this.DialogResult = true;
        }
        #endregion
    }
}
