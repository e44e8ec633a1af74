/*
 * Shows a dialog for choosing one workspace from the shared workspace repository. The constructor
 * removes duplicate workspace Ids and stores the result in Workspaces before the XAML controls are
 * created. SelectedWorkspace reads the data item behind the first selected grid record. OK and a
 * double-click on a data row both accept the dialog, but OK first insists that a row is selected.
 * Cancel sets DialogResult to false. The static HasAccessToFeatureTarget asks the session
 * authorization service about a workspace and treats any exception as no access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Infragistics.Windows;
using Infragistics.Windows.DataPresenter;

using Sage.Workspace.Core;
using Sage.IdentityModel.Claims.Sage200;
using Sage.Common.Contracts;

using SyreFen.HelperClasses;

namespace SyreFen
{
    using Schema.V7_0;

    /// <summary>
    /// Interaction logic for OpenWorkspaceForm.xaml
    /// </summary>
    public partial class OpenWorkspaceForm : Window
    {
        /// <summary>
        /// A field initializer, so it runs before the constructor body that reads it.
        /// </summary>
        private V7WorkspaceInfoRepository _infoRepository = WorkspaceHelper.Repository;

        public OpenWorkspaceForm()
        {
            //To ensure unique workspaces by ID only, we filter the workspaces, later to be added to the collection.
            Dictionary<string, Schema.V7_0.Workspace> workspaces = new Dictionary<string, Schema.V7_0.Workspace>();

            // Keeps the first workspace seen for each Id. For example, Ids A, B, A leave two
            // entries: the first A and B.
            foreach (var ws in _infoRepository.Workspaces.Values)
            {
                if (!workspaces.ContainsKey(ws.Id))
                    workspaces.Add(ws.Id, ws);
            }

            // Assigned before InitializeComponent, so the property already holds the filtered
            // workspaces when the XAML components are created.
            this.Workspaces = workspaces.Values;

            InitializeComponent();
        }

        [CLSCompliant(false)]
        public static bool HasAccessToFeatureTarget(Workspace work)
        {
            bool target = false;

            try
            {
                // Any exception from the authorization call is caught below and reported as false,
                // so callers never see it.
                target = FeatureTargetAuthorization.CanSessionAccessFeatureTarget(TargetType.Workspace, work.Id);
            }
            catch (Exception)
            {
                target = false;
            }

            return target;
        }

        #region Properties

        /// <summary>
        /// Public setter, so a caller can replace the filtered list after construction.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Schema.V7_0.Workspace> Workspaces
        {
            get;
            set;
        }

        [CLSCompliant(false)]
        public Schema.V7_0.Workspace SelectedWorkspace
        {
            get
            {
                // Null when no record is selected. With several rows selected, only the first
                // record's data item is returned.
                if (this.existingWorkspaces.SelectedItems != null && this.existingWorkspaces.SelectedItems.Records.Count > 0)
                    return (this.existingWorkspaces.SelectedItems.Records[0] as DataRecord).DataItem as Schema.V7_0.Workspace;
                else
                    return null;
            }
        }
        #endregion /Properties

        #region Event Handlers

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection, warn the user, refocus the grid and return, leaving the dialog
            // open.
            if (existingWorkspaces.SelectedItems.Records.Count <= 0)
            {
                MessageBox.Show("No workspace has been selected.", "Select a workspace",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                existingWorkspaces.Focus();
                return;
            }
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void existingWorkspaces_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Check to see if the thing that was clicked on is the header or a record
            if (this.IsOnGridRecordArea(e.OriginalSource))
            {
                DialogResult = true;
            }
        }

        /// <summary>
        /// Returns true only for a click whose element has no HeaderLabelArea ancestor and has a
        /// DataRecordPresenter ancestor. A source that is not a DependencyObject returns false.
        /// </summary>
        private bool IsOnGridRecordArea(object obj)
        {
            bool rowSelected = false;
            // Only include situations where row isn't a header
            DependencyObject dependencyObject = obj as DependencyObject;

            if (dependencyObject != null)
            {
                HeaderLabelArea area = Utilities.GetAncestorFromType(dependencyObject,
                                                              typeof(HeaderLabelArea),
                                                              true) as HeaderLabelArea;
                if (area == null)
                {
                    DataRecordPresenter record =
                        Utilities.GetAncestorFromType(dependencyObject,
                                                              typeof(DataRecordPresenter),
                                                              true) as
                        DataRecordPresenter;
                    if (record != null)
                        rowSelected = true;
                }
            }

            return rowSelected;
        }

        #endregion /Event Handlers
    }
}
