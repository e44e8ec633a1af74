using System.Windows;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// One company's result of a batch, with the errors HMRC returned.
    /// </summary>
    public partial class BatchResultMoreDetailsView : Window
    {
        public BatchResultMoreDetailsView(BatchResultMoreDetailsViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
