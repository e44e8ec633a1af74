/*
 * Shows a dialog that lists the workspace repository's views, narrowed to the list, details and
 * chart types, and returns the one the user chooses. The constructor keeps the repository's view
 * collection, and ContentParts filters it again on every read. ContentPart returns the data item
 * behind the first selected grid record. The dialog accepts the choice when OK is pressed with a
 * record selected, or when a data row is double-clicked. Double-clicks on the grid header are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Schema.V7_0;
using Sage.Workspace.Core;
using Infragistics.Windows;
using Infragistics.Windows.DataPresenter;

namespace SyreFen
{
    /// <summary>
    /// Interaction logic for OpenContentPartForm.xaml
    /// </summary>
    public partial class OpenContentPartForm : Window, IDisposable
    {
        #region Constants

        #endregion /Constants

        #region Member Variables

        private ICollection<Schema.V7_0.View> _cpInfo;
        private WorkspaceManager _workspaceManager;

        #endregion /Member Variables

        #region Constructors

        public OpenContentPartForm(Sage.Workspace.Core.WorkspaceManager workspaceManager)
        {
            _workspaceManager = workspaceManager;
            // Keeps the collection itself rather than a filtered copy, so ContentParts applies its
            // filter each time it is read.
            _cpInfo = workspaceManager.Repository.Views.Values;
            InitializeComponent();
        }

        #endregion /Constructors

        #region Public Properties

        public ICollection<Schema.V7_0.View> ContentParts
        {
            // Lower-cases each Type before comparing, so "Chart" and "CHART" both match "chart".
            // Each read builds a new List.
            get { return _cpInfo.Where(u => u.Type.ToLower() == "details"
                                             || u.Type.ToLower() == "chart"
                                             || u.Type.ToLower() == "list").ToList(); }
        }

        public Schema.V7_0.View ContentPart
        {
            get
            {
                // Only the first selected record is used, even when several are selected. Returns
                // null when nothing is selected.
                if (viewsList.SelectedItems != null && viewsList.SelectedItems.Records.Count > 0)
                    return (viewsList.SelectedItems.Records[0] as DataRecord).DataItem as Schema.V7_0.View;
                else
                    return null;
            }
        }
        #endregion /Public Properties

        #region Event Handlers

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // With no selection, warn the user and put focus back on the grid. Returning early
            // leaves DialogResult unset, so the dialog stays open.
            if (viewsList.SelectedItems.Records.Count == 0)
            {
                MessageBox.Show("No content part has been selected.", "Open content part",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                viewsList.Focus();
                return;
            }
            DialogResult = true;
        }

        private void viewsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            // Check to see if the thing that was clicked on is the header or a record
            if (this.IsOnGridRecordArea(e.OriginalSource))
            {
                DialogResult = true;
            }
        }

        /// <summary>
        /// Walks up from the clicked element. Returns true only when the element is not inside a
        /// HeaderLabelArea and is inside a DataRecordPresenter. A non-DependencyObject source
        /// returns false.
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
                // The header check runs first, so any click within a header label area is rejected
                // whether or not a record presenter is also found above it.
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

        #region IDisposable Members

        /// <summary>
        /// The body is empty, so wrapping the form in a using block releases nothing beyond the
        /// window itself.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
