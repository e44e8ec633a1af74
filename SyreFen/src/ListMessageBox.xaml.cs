/*
 * Modal dialog that shows a message, a title and a list of detail strings in a read-only grid; the
 * yes button closes it with a true result.
 */
using Infragistics.Windows.DataPresenter.Events;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace SyreFen
{
    /// <summary>
    /// Interaction logic for ListMessageBox.xaml
    /// </summary>
    public partial class ListMessageBox : Window
    {
        public ListMessageBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="detailList"></param>
        public ListMessageBox(string message, string title, StringCollection detailList)
        {
            // This must run first, because the named elements are null until it does; null or
            // empty arguments leave the XAML defaults in place.
            InitializeComponent();

            // Set the message
            if (!string.IsNullOrEmpty(message))
                messageTextBlock.Text = message;

            // Set the title
            if (!string.IsNullOrEmpty(title))
                this.listMessageBox.Title = title;

            // set the details
            if (detailList != null)
                detailsDataGrid.DataSource = detailList;

        }

        private void yesButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it and makes
            // ShowDialog return true.
            DialogResult = true;
        }

        private void detailsDataGrid_FieldLayoutInitialized(object sender, FieldLayoutInitializedEventArgs e)
        {
            // Runs when the grid builds its field layout; only the first field is relabelled.
            if(e.FieldLayout != null
               && e.FieldLayout.Fields.Count > 0)
            {
                //Set the name and readonly
                e.FieldLayout.Fields[0].Label = "Name";
                // This is set on the layout's FieldSettings, so it applies to all of its fields
                // and not just the first.
                e.FieldLayout.FieldSettings.AllowEdit = false;
            }
        }

    }
}
