/*
 * Startup window that hands control to StartupViewModel. On load it subscribes to the view model's
 * RequestClose and calls OnViewLoaded, and a close request ends the window with a true dialog
 * result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

namespace ESubs.View
{
    public partial class StartupView : Window
    {
        public StartupView()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Hack for showing 32bit splash window on an x64 OS
            this.InvalidateVisual();

            var data = DataContext as ESubs.ViewModel.StartupViewModel;
            // Subscribing before OnViewLoaded means a close request raised during that call is
            // already handled.
            data.RequestClose += viewModel_RequestClose;
            data.OnViewLoaded();
        }

        void viewModel_RequestClose(object sender, System.EventArgs e)
        {
            var vm = DataContext as ESubs.ViewModel.StartupViewModel;
            vm.RequestClose -= viewModel_RequestClose;

            // Setting DialogResult needs the window to have been shown with ShowDialog; otherwise
            // WPF throws.
            DialogResult = true;
            Close();
        }

        private void TextBlock_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            // Hack to force the binding to evaluate
            this.Dispatcher.Invoke(DispatcherPriority.Background, new System.Action(() => { }));
        }
    }
}
