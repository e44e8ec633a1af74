using System.Windows;
using System.Windows.Controls;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// The batch's last page: each company's result, with its errors in a window of their own.
    /// </summary>
    public partial class BatchResultsView : UserControl
    {
        public BatchResultsView()
        {
            InitializeComponent();
        }

        private BatchResultsViewModel ViewModel
        {
            get { return DataContext as BatchResultsViewModel; }
        }

        /// <summary>
        /// Only the page on screen opens the details: the copy made for printing is never loaded.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel.MoreDetailsInvoked += viewModel_MoreDetailsInvoked;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            ViewModel.MoreDetailsInvoked -= viewModel_MoreDetailsInvoked;
        }

        private void viewModel_MoreDetailsInvoked(object sender, SubmissionLogArgs<BatchResultMoreDetailsViewModel> e)
        {
            new BatchResultMoreDetailsView(e.ViewModel) { Owner = Window.GetWindow(this) }.ShowDialog();
        }
    }
}
