// Stand-in for the framework's exception manager (Sage.Common.Exceptions.ExceptionManager): an
// unexpected exception is logged, written to Exceptions.log in ExceptionPath when that is set, and
// shown to the user.
using System;
using Sage.Common.Logging;

namespace Sage.Common.Exceptions
{
    public static class ExceptionManager
    {
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        public static void HandleUnexpectedException(Exception exception)
        {
            _logger.Error("Unexpected exception", exception);
            if (!string.IsNullOrEmpty(ExceptionPath))
            {
                try
                {
                    System.IO.File.AppendAllText(System.IO.Path.Combine(ExceptionPath, "Exceptions.log"), DateTime.Now + " " + exception + Environment.NewLine);
                }
                catch (System.IO.IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            System.Windows.Forms.MessageBox.Show(exception?.Message, "Unexpected error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        public static string ExceptionPath { get; set; }
    }
}
