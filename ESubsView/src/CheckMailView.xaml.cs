/*
 * Code-behind for the check-mail window. On load it hooks the view model's close request to
 * closing the window, then tells the view model the view is ready.
 */
using System;
using System.Windows;
using ESubs.ViewModel;

namespace ESubs.View
{
	/// <summary>
	/// Interaction logic for CheckMailView.xaml
	/// </summary>
	public partial class CheckMailView : Window
	{
		public CheckMailView()
		{
			InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			CheckMailViewModel vm = this.DataContext as CheckMailViewModel;
			vm.RequestClose += new EventHandler(viewModel_RequestClose);
			vm.OnViewLoaded();
		}

		void viewModel_RequestClose(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
