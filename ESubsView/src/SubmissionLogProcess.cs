/*
 * Opens the submission log as a modal dialog whose owner is the window active on the calling
 * thread, found through a Win32 handle, so it stays above a host window that need not be a WPF
 * window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;

namespace ESubs.View
{
	public class SubmissionLogProcess
	{
		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		private static extern IntPtr GetActiveWindow();
	
        public void Launch(string companyName, ISubmissionLogManager submissionLogManager, IMailLogManager mailLogManager)
		{
			IntPtr parentWindow = GetActiveWindow();

			var viewModel = new SubmissionLogViewModel(companyName, submissionLogManager, mailLogManager);
			var view = new SubmissionLogView(viewModel);

            var windowInteropHelper = new WindowInteropHelper(view);
			windowInteropHelper.Owner = parentWindow;
			
			view.ShowDialog();
		}
	}
}
