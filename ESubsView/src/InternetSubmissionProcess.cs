/*
 * Shows a modal startup dialog, parented to the calling thread's active native window, and decides
 * whether the caller may go on. Startup returns true only on a clean confirm, reports update or
 * cancel through ref flags, and passes the owner handle out so the caller's next dialog gets the
 * same parent. HandleException turns a failure into either a compatibility message or an XML error
 * file on the desktop followed by an error dialog.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Xml.Serialization;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;


namespace ESubs.View
{
    /// <summary>
    /// Base class for running @Bus and E-Mail File processes
    /// </summary>
    public abstract class InternetSubmissionProcess
    {
        [DllImport("user32.dll")]
        protected static extern nint GetActiveWindow();

        protected abstract StartupViewModel.StartupContext Context { get; }

        /// <summary>
        /// Display and process StartupView
        /// </summary>
        /// <param name="startupData"></param>
        /// <param name="context"></param>
        /// <param name="downloadUpdate"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        protected static bool Startup(StartupData startupData, StartupViewModel.StartupContext context, ref bool downloadUpdate, ref bool cancel, out nint windowOwner)
        {
            var startupView = new StartupView();
            var startupViewModel = startupView.DataContext as StartupViewModel;
            startupViewModel.StartupData = startupData;
            startupViewModel.Context = context;
            windowOwner = GetActiveWindow();

            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(startupView);
            windowInteropHelper.Owner = windowOwner;
            try
            {
                startupView.ShowDialog();
            }
            catch (System.Exception ex)
            {
                // Closes a dialog that is still showing before rethrowing, so a failed startup
                // does not leave it open.
                if (startupView.IsVisible)
                    startupView.Close();
                throw ex;
            }

            // Checked in priority order: an update request wins over cancel, so at most one ref
            // flag is set. The flags are only ever set to true, never cleared, so the caller's
            // incoming values otherwise stay as they were. True needs no abort and a DialogResult
            // of true.
            if (startupViewModel.DownloadUpdate)
                downloadUpdate = true;
            else if (startupViewModel.Cancel)
                cancel = true;
            else if (!startupViewModel.Abort && startupView.DialogResult.HasValue && startupView.DialogResult.Value)
                return true;

            return false;
        }

        /// <summary>
        /// Capture error data file for errors thrown while running a task
        /// </summary>
        /// <param name="e"></param>
        protected static void HandleException(System.Exception e)
        {
            // An unsupported form type only gets a message box; no error file is written.
            if (e is FormTypeNotSupportedException)
                MessageBoxEx.Show("The information cannot be submitted electronically because you are using a version of the program that does not support this type of submission for the specified tax year." +
                    "\n\nTo submit this information electronically, you must update your program.", "Compatibility Error");
            else
            {
                var wizardError = new WizardError(e);
                var serializer = new XmlSerializer(typeof(WizardError));
                // StreamWriter overwrites any existing file, so only the latest error is kept.
                var writer = new StreamWriter(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), "eSubsError.xml"));
                serializer.Serialize(writer, wizardError);
                writer.Close();

                var errorView = new InternetSubmissionErrorView();
                errorView.ShowDialog();
            }
        }
    }
}
