using System.Windows;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// The views of the wizard pages, by the type of their view model.
    /// </summary>
    public partial class WizardPages : ResourceDictionary
    {
        public WizardPages()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A page starts its work (validation, the submission, the batch) once its view is shown.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            ((ViewModelBase)((FrameworkElement)sender).DataContext).OnViewLoaded();
        }
    }
}
