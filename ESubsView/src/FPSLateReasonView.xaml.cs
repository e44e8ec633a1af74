using System.Windows;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// Asks for the reason sent with an FPS whose payments are late. Applying a reason answers
    /// true; cancelling or closing answers false, and the wizard is not shown.
    /// </summary>
    public partial class FPSLateReasonView : Window
    {
        public FPSLateReasonView(FPSLateReasonViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// The button's command applies the reason once this handler has run.
        /// </summary>
        private void applyButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
