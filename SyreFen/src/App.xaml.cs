using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

using Sage.Common.Logging;
using Sage.Common.Utilities;
using Sage.MMS.SAA.Client;
using System.Security.Principal;
using Sage.MMS.Connect;

namespace SyreFen
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        internal static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();
        
        /// <summary>
        /// The cookie name. Its value is the current session ID.
        /// </summary>
        private const string SHARED_SESSIONID_KEY = "_SessionID";
        WorkspaceDesigner _wkspaceDesignDesigner;

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Create the event handler for handling exceptions (quit the application).
            Application.Current.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(Current_DispatcherUnhandledException);
            try
            {
                ConnectHelper cHelper = new ConnectHelper();
                cHelper.Connect();

                if (cHelper.IsConnected)
                {
                    _logger.Debug("Authenticated");
                    //Need to set the Principal for SAA to work 
                    SetPrincipal();

                    // This reads SAA user settings, so it must come after SetPrincipal.
                    if (CanAccessWorkspaces)
                    {
                        _logger.Debug("Authorized to edit workspaces");

                        /// We need to check if Sage200 Desktop is not running before setting this cookie as the client manages
                        /// the cookie itself. It includes the session context in it so that Desktop can determine the session.
                        bool desktopRunning = Process.GetProcessesByName("Sage200Desktop").Any();

                        // GetProcessesByName matches the name exactly, without ".exe".
                        if (!desktopRunning)
                        {
                            _logger.Debug("Setting New Cookie");
                            SetWebWorkspacesCookie();
                        }

                        // This window is only created after connecting, principal setup and the
                        // permission check have all passed.
                        _wkspaceDesignDesigner = new WorkspaceDesigner();
                        _wkspaceDesignDesigner.Show();
                    }
                    else
                    {
                        _logger.Debug("Unauthorized to edit workspaces");
                        MessageBox.Show("You do not have sufficient privileges to add or modify the workspaces.", System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Warning);

                        // Every failed startup path ends here, which shuts the application down.
                        CloseWorkspaceDesigner();

                    }
                }
                else //cHelper.IsConnected = false;
                {
                    // In this scenario, authentication will fail if the WD is running on its own i.e. not launching from within the Desktop context.
                    MessageBox.Show("User could not be authenticated", System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Warning);
                    _logger.Debug("User could not be authenticated");
                    CloseWorkspaceDesigner();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred during Logon.", System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Warning);
                _logger.Debug("Error occurred during Logon", ex);
                // Exceptions from SetWebWorkspacesCookie other than Win32Exception also end up
                // here.
                CloseWorkspaceDesigner();
            }
        }
        /// <summary>
        /// Handle any unhandled exceptions which are thrown in the Application. In the terms of this
        /// particular part of the application, it should only arise as a result of asynchronous
        /// calls being made without an error handler being registered.  These would be fired on
        /// the main UI/Render thread, hence this event handler method, but it should never
        /// appear (fingers crossed!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Mark the event as being handled. This prevents the ASYNC callback's exception
            // from appearing up the chain and surfacing in other parts of the application, but more
            // importantly avoids a dead worker thread!
            e.Handled = true;

            // Report the problem to the user, before closing the application! We really do have
            // no idea what has caused this exception and hence whether it's safe to carry on
            // (who knows what it managed to do from the underlying fail-safe!).
            MessageBox.Show("An application error occurred.\nPlease see Log file for more details.\nWARNING: The Workspace Designer application will terminate.", System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Warning);

            // The error is logged only after the user dismisses the message box.
            _logger.Error("An application error occurred.", e.Exception);

            // Shut the application down - we've already given the user a chance to preserve
            // any date, so there's no point waiting around!
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Closes the Workspace Designer tool or Content Part Designer
        /// </summary>
        private void CloseWorkspaceDesigner()
        {
            // Delete cookie only if Desktop is not running
            bool desktopRunning = Process.GetProcessesByName("Sage200Desktop").Any();

            if (!desktopRunning)
            {
                _logger.Debug("Deleting the Cookie");
                DeleteCookie();
            }

            Shutdown();
        }

        /// <summary>
        /// For SAA to work, we need to set the Principal manually in applications like the client
        /// as they are not in the Sage200 apllication model - it's was introduced after the client
        /// was created.
        /// </summary>
        private void SetPrincipal()
        {
            // AppDomain.SetThreadPrincipal throws if a default principal is already set for the
            // domain, so this must run only once per process.
            AppDomain.CurrentDomain.SetThreadPrincipal(Thread.CurrentPrincipal);
        }

        private bool CanAccessWorkspaces
        {
            get
            {
                UserSettings userSettings = SAADesktopAPI.CurrentUserSettings;
                // Access is granted only when settings exist and CanEditWorkspaces is explicitly
                // true.
                return (userSettings != null && userSettings.CanEditWorkspaces == true) ? true : false;
            }
        }

        public static bool DeleteCookie()
        {
            bool success = false;
            try
            {
                // The same name and value are sent with an expiry one month in the past, so the
                // cookie expires.
                string cookie = SHARED_SESSIONID_KEY + "=" + Sage.Common.Contexts.SessionContextValues.SessionID + ";";
                // "R" gives the RFC 1123 format that a cookie expires attribute uses.
                cookie += "expires=" + DateTime.Now.AddMonths(-1).ToString("R");

                success = App.SetCookie(cookie);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing root setting, gives false without stopping
                // shutdown.
                _logger.Debug("Problem with deleting the cookie", ex);
            }

            return success;
        }

        private bool SetWebWorkspacesCookie()
        {
            bool success = false;

            string cookie = SHARED_SESSIONID_KEY + "=" + Sage.Common.Contexts.SessionContextValues.SessionID + ";";
            // The cookie stays valid for one month unless DeleteCookie runs on close.
            cookie += "expires=" + DateTime.Now.AddMonths(1).ToString("R");

            success = App.SetCookie(cookie);

            return success;
        }

        /// <summary>
        /// Sets the cookie for the webworkspaces.  Removing it is handled on Close.
        /// </summary>
        /// <param name="cookie"></param>
        /// <returns></returns>
        private static bool SetCookie(string cookie)
        {
            bool set = false;
            // Without this setting, no cookie is set and false is returned without a message.
            string selfServiceRootUri = ConfigurationHelper.ClientAppSettings["SelfServiceRootUri"];

            if (!string.IsNullOrEmpty(selfServiceRootUri))
            {
                try
                {
                    // Only Win32Exception is handled here. A malformed URI or any other exception
                    // propagates to the caller.
                    SetCookie(new Uri(selfServiceRootUri), cookie);
                    set = true;
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    _logger.Debug("Problem setting cookie", ex);
                    MessageBox.Show("A problem occurred when setting a cookie.", System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }

            return set;
        }
    }
}
