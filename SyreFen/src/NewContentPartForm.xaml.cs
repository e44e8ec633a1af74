/*
 * Shows a dialog that offers three content part types (List, Details, Chart) and reports the one
 * the user picked. The constructor fills the type collection before building the XAML controls,
 * then selects the first entry in the type list. After OK sets DialogResult, the caller reads
 * TypeSelected.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace SyreFen
{
    /// <summary>
    /// Interaction logic for NewContentPartForm.xaml
    /// </summary>
    public partial class NewContentPartForm : Window
    {
        private const string ERROR_MESSAGE_TITLE = "New Content Part";
        // Valid Content Part Types
        private StringCollection _ContentPartTypeSelectors;

        #region Constructors

        public NewContentPartForm()
        {
            // The collection is filled before InitializeComponent and is exposed through
            // TypeSelectors.
            _ContentPartTypeSelectors = new StringCollection();
            _ContentPartTypeSelectors.Add("List");
            _ContentPartTypeSelectors.Add("Details");
            _ContentPartTypeSelectors.Add("Chart");

            InitializeComponent();

            // With three entries added above, this check always passes here.
            if (_ContentPartTypeSelectors.Count > 0)
                controlTypeList.SelectedItem = _ContentPartTypeSelectors[0];
        }

        #endregion

        #region Public Properties

        public StringCollection TypeSelectors { get { return _ContentPartTypeSelectors; } }

        /// <summary>
        /// Null when nothing is selected or when the selected item is not a string.
        /// </summary>
        public String TypeSelected { get { return controlTypeList.SelectedItem as string; } }

        #endregion

        private void controlTypeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it, and ShowDialog
            // returns true.
            DialogResult = true;
        }
    }
}
