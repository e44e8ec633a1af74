using System.Windows;

namespace ESubs.ViewModel
{
	/// <summary>
	/// The message box of the module's view models and windows: WPF's message box, over the
	/// owner window when one is given.
	/// </summary>
	public static class MessageBoxEx
	{
		public static MessageBoxResult Show(string messageBoxText, string caption = "", MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None)
		{
			return MessageBox.Show(messageBoxText, caption, button, icon);
		}

		public static MessageBoxResult Show(Window owner, string messageBoxText, string caption = "", MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None)
		{
			return MessageBox.Show(owner, messageBoxText, caption, button, icon);
		}
	}
}
