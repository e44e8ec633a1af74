/*
 * Starts the desktop application. Main runs prerequisite and install checks, shows a splash screen
 * on its own thread, and then runs the startup steps in order: settings upgrade, configuration,
 * URI scheme and browser emulation registration, and theming. Each step reports its name through
 * SetSplashStatusMessage, which updates the splash text and records a timing. When started with a
 * "/uri=" argument, the process forwards that argument to another running instance if one exists.
 * Otherwise it opens the main form itself. Startup failures surface as StartupException or
 * configuration errors and end in a message box, not a crash.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Sage.Accounting.Common.Forms;
using Sage.Common.Configuration;
using Sage.Common.Controls;
using Sage.Common.Exceptions;
using Sage.Common.Logging;
using Sage.Common.MessageBox;
using Sage.Common.UI;
using Sage.Common.Utilities;
using Sage.MMS.Desktop.Common;
using StandardDesktop.Helper;
using StandardDesktop.Properties;

namespace StandardDesktop
{
    static class Program
    {
        #region Global Constants

        /// <summary>
        /// Scheme name written as the registry subkey under Software\Classes, so links of the form
        /// s200:... launch this executable.
        /// </summary>
        public const string URI_PROTOCOL = "s200";
        
        #endregion

        #region COnstants and Fields

        private const string URI_PROTOCOL_FRIENDLY_NAME = "URL:Sage 200 Protocol";

        /// <summary>
        /// Shared by every static method here; failures are logged Fatal or Error before any
        /// message box is shown.
        /// </summary>
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        /// <summary>
        /// Hidden browser held in a static field so the instance created in Main stays referenced
        /// for the whole Application.Run.
        /// </summary>
        private static WebBrowser _browser;
        private static string[] s_args;

        /// <summary>
        /// Created, shown, closed and disposed only on the splash thread; null means no splash form
        /// is currently open.
        /// </summary>
        private static SplashScreenForm _splashScreen;

        private static ThreadStart splash;

        private static Action splashClose;

        #endregion

        #region Imports

        [DllImport("gdi32.dll")]
        private static extern int AddFontResource(string lpszFilename);

        #endregion

        #region Start Point

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            _logger.Debug("Application Main entry starting...");
            s_args = args;

            try
            {
                // Both checks come before anything else so a missing runtime or a failed install
                // exits Main quietly, with no splash screen or registry changes.
                if (!CheckBootstrapper())
                {
                    return;
                }

                if (!CheckInstall())
                {
                    return;
                }

                // Hooked only after the checks so any later failure on any thread is logged and
                // routed to the common exception handler.
                AppDomain.CurrentDomain.UnhandledException +=
                    new UnhandledExceptionEventHandler(ProcessUnhandledException);

                // Start SpashScreen on a background thread and monitor for the DesktopForm to load
                //   this gives the user a responsive feel and informs what is being loaded
                //   users can perceive a 'faster' load when they are informed of different stages
                Thread thread = new Thread(delegate()
                {
                    // Runs on the splash thread, which owns the form, so the form's messages are
                    // pumped here and not on the main thread.
                    ShowSplashScreen();
                    // Polls every 50 ms and pumps messages so the splash repaints while the main
                    // thread is busy, until DesktopReady becomes true.
                    while (!DesktopReady)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    CloseSplashScreen();
                });
                
                // Being a background thread, it cannot keep the process alive if Main returns
                // early and DesktopReady is never set.
                thread.IsBackground = true;
                thread.Name = "SplashScreen";
                // Windows Forms windows require a single-threaded apartment.
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();

                // Started early so as much of the remaining startup as possible falls inside the
                // JIT profile.
                PerformProfileOptimisation();

                SetSplashStatusMessage("Upgrading Settings");

                //Call UpgradeSettings if required to ensure user style settings are retained
                if (Settings.Default.UpgradeRequired)
                {
                    // Copies the previous settings into the current ones; clearing the flag stops
                    // this repeating on later launches.
                    Settings.Default.Upgrade();
                    Settings.Default.UpgradeRequired = false;
                }

                SetSplashStatusMessage("Setting Current Directory");

                // Set the 'current directory' to the correct Desktop path. This is required for launching applications
                //  from Windows search path
                System.Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                SetSplashStatusMessage("Initialising Configuration");

                // Configuration initialisation runs as a callback so it happens inside the
                // registry default setup.
                RegistryHelper.CreateSage200DesktopDefaults(delegate()
                 {
                     ConfigurationHelper.Init();
                 }
                );

                // This must be call after the configuration initialization
                RegisterCustomUriScheme();

                // May throw StartupException, which skips the rest of startup and is shown by the
                // StartupException handler in Main.
                RegisterBrowserEmulation();
                
                SetSplashStatusMessage("Starting Theming");

                ThemeSupport.StartTheming(Settings.Default.ActiveThemeFile);

                // Initialise Windows application settings
                Application.EnableVisualStyles();
                // Must be set before the main form is created.
                Application.SetCompatibleTextRenderingDefault(false);

                // Create a dummy comms window so we can pick up on calls from other applications
                //  that wish to switch to this instance of the Desktop (ie URL agent)
                _browser = new WebBrowser();
                _browser.Url = new Uri("about:blank", UriKind.Absolute);

                // A "/uri=" first argument matches the command registered by
                // RegisterCustomUriScheme, so here the shell is opening a link.
                if (args.Length > 0 && args[0].StartsWith("/uri="))
                {
                    SetSplashStatusMessage("Identifying Desktop Instances");

                    // Find appropriate instance (eg how many are running)       
                    Process instance = null;
                    // Matches by process name, which excludes instances running under a
                    // differently named executable.
                    foreach (Process p in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName))
                    {
                        // Ignore ourselves
                        if (p.Id != Process.GetCurrentProcess().Id)
                        {
                            // Only the first other instance found receives the URI.
                            instance = p;
                            break;
                        }
                    }

                    // If we have another it is the one we want to switch to otherwise
                    // this is the one that must handle the URI stuff
                    if (instance != null)
                    {
                        SetSplashStatusMessage("Switching Instance");
                        // Passes the whole "/uri=..." argument as a string message to the other
                        // instance's main window, then this process simply exits Main.
                        MessageManager.SendWindowsStringMessage(instance.MainWindowHandle.ToInt32(), 0, args[0]);
                    }
                    else
                    {
                        SetSplashStatusMessage("Instantiating Desktop");
                        MainDesktopForm desktop = new MainDesktopForm(args);
                        // The constructor can decide to exit, in which case no message loop is
                        // started.
                        if (!desktop.ExitRequested)
                        {
                            Application.Run(desktop);
                        }
                    }
                }
                else
                {                
                    SetSplashStatusMessage("Instantiating Desktop");
                    MainDesktopForm desktop = new MainDesktopForm(args);
                    if (!desktop.ExitRequested)
                    {
                        Application.Run(desktop);
                    }
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                string caption = "Sage 200 Configuration file corrupt.";
                _logger.Fatal(caption, ex);

                // An inner exception is taken as the sign of an unreadable user.config. Its
                // message is shown, and without one the error goes to the generic handler.
                if (ex.InnerException != null)
                {
                    string message = string.Format("Your user.config file is corrupt. Please correct or delete this file. {0}{0}Error: {1}",
                        Environment.NewLine,
                        ex.InnerException.Message);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ExceptionManager.HandleUnexpectedException(ex);
                }
            }
            catch (StartupException ex)
            {
                // Shown as Information, since these are expected prerequisite failures such as an
                // unsupported browser version.
                MessageBox.Show(ex.Message,
                    Properties.Settings.Default.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                string message = "Sage 200 Desktop failed to start.";
                _logger.Fatal(message, ex);
                ExceptionManager.HandleUnexpectedException(ex);
            }

            _logger.Debug("Application Main exiting...");
        }

        /// <summary>
        /// Writes a per-user browser emulation value for this executable, chosen from the installed
        /// Internet Explorer version. It fails startup if that version is missing, unreadable or
        /// below 10.
        /// </summary>
        private static void RegisterBrowserEmulation()
        {
            SetSplashStatusMessage("Registering Browser Emulation");

            // Keyed by major version, and only 10 and 11 are present, so the version must be
            // limited to that range before the lookup.
            Dictionary<int, string> browserEmulationMode = new Dictionary<int, string>
                {
                    { 10, "00010000" },
                    { 11, "00011001" },
                };

            object ieValue = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer", "svcVersion", null);

            if (ieValue == null)
            {
                throw new StartupException("Current version of IE could not be found. Minimum version required is IE 10.");
            }

            // The value name is the executable's file name, so the setting applies to this program
            // only.
            string programName = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName);

            // Takes the digits before the first dot as the major version, e.g. "11.0.9600" gives
            // 11.
            Match ieMatch = Regex.Match(ieValue.ToString(), @"^(\d+)\..+$");

            int versionNumber;

            // If the match fails, Groups[1].Value is empty and TryParse fails, so the else branch
            // throws.
            if (ieMatch.Groups.Count == 2 && Int32.TryParse(ieMatch.Groups[1].Value, out versionNumber))
            {
                if (versionNumber < 10)
                {
                    throw new StartupException("Current version of Internet Explorer is not supported. Minimum version required is IE 10.");
                }
                // Newer versions are clamped to 11 so the dictionary lookup cannot throw, e.g. 12
                // uses the entry for 11.
                if (versionNumber > 11)
                {
                    versionNumber = 11;
                }
                Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION",
                        programName,
                        browserEmulationMode[versionNumber],
                        RegistryValueKind.DWord);
            }
            else
            {
                throw new StartupException("Unable to parse current version of Internet Explorer.");
            }
        }

        /// <summary>
        /// Turns on multicore JIT profiling with a profile stored under the user's application
        /// data. Any failure is logged and startup continues.
        /// </summary>
        private static void PerformProfileOptimisation()
        {
            try
            {
                SetSplashStatusMessage("Initialising Profile Optimisation");

                // the example from microsoft pie-in-the-sky's here
                // http://msdn.microsoft.com/en-us/library/ms751374.aspx
                // but not having the ability to control code/assembly loading like they suggest
                // means all we can do is:-
                //      1. create an app specific directory
                //      2. alter the profile path to within the app directory
                //      3. start profiling the process
                // the rest (JIT'ing) is out of 'our' control
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sage\\Sage200");
                // The profile root must exist before SetProfileRoot; CreateDirectory does nothing
                // if it is already there.
                Directory.CreateDirectory(path);
                // SetProfileRoot has to be called before StartProfile, or no profile is recorded.
                ProfileOptimization.SetProfileRoot(path);
                ProfileOptimization.StartProfile("Sage200Desktop_Premium_Profile");
            }
            catch (Exception ex)
            {
                string msg = "Unable to start performance profiling.";
                _logger.Error(msg, ex);
            }
        }

        /// <summary>
        /// Property that indictes whether the desktop form is loaded & visible
        /// </summary>
        internal static bool DesktopReady { get; set; }

        /// <summary>
        /// Reuses an existing form, so repeated calls do not create a second splash.
        /// </summary>
        private static void ShowSplashScreen()
        {
            if (_splashScreen == null)
            {
                _splashScreen = new SplashScreenForm();
            }
            _splashScreen.Show();
            // Paints the form immediately, before the polling loop starts.
            Application.DoEvents();
        }

        private static void CloseSplashScreen()
        {
            // The null check makes a second call harmless, and clearing the field lets
            // ShowSplashScreen create a fresh form.
            if (_splashScreen != null)
            {
                _splashScreen.Close();
                _splashScreen.Dispose();
                _splashScreen = null;
            }
        }

        /// <summary>
        /// Registers the s200 scheme under the current user's classes, so no elevation is needed.
        /// It points the icon and the open command at this executable's location.
        /// </summary>
        private static void RegisterCustomUriScheme()
        {
            try
            {
                SetSplashStatusMessage("Registering URI Scheme");

                RegistryKey root = Registry.CurrentUser.CreateSubKey("Software\\Classes");
                RegistryKey subKey = root.CreateSubKey(URI_PROTOCOL);
                subKey.SetValue("", URI_PROTOCOL_FRIENDLY_NAME, RegistryValueKind.String);
                // An empty "URL Protocol" value is what marks the key as a URL scheme to the
                // Windows shell.
                subKey.SetValue("URL Protocol", string.Empty, RegistryValueKind.String);

                RegistryKey iconKey = subKey.CreateSubKey("DefaultIcon");
                // The trailing ",0" selects the first icon resource in the executable.
                string icon = string.Format("\"{0}\",0", Assembly.GetExecutingAssembly().Location);
                iconKey.SetValue("", icon, RegistryValueKind.String);
                iconKey.Close();

                RegistryKey cmdKey = subKey.CreateSubKey("shell\\open\\command");
                // The shell substitutes the link for %1, producing the "/uri=" argument that Main
                // checks.
                string command = string.Format("\"{0}\" /uri=\"%1\"", Assembly.GetExecutingAssembly().Location);
                cmdKey.SetValue("", command, RegistryValueKind.String);
                cmdKey.Close();

                subKey.Close();
                root.Close();
            }
            catch (Exception ex)
            {
                // Failure is logged and reported, but startup continues without the scheme.
                string message = "Unable to register URI Scheme.";
                _logger.Fatal(message, ex);
                MessageBox.Show("Unable to register URI Scheme.",
                    Properties.Settings.Default.ApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Helper to set message to the splashscreen and capture current time.
        /// </summary>
        internal static void SetSplashStatusMessage(string message)
        {
            // Static so the main thread can update the splash text while the form lives on the
            // splash thread.
            SplashScreenForm.StatusMessage = message;
            // Uses the same text as the timing label, so each startup stage is timed under its
            // splash message.
            StartupTimer.CaptureTime(message);
        }

        private static void ProcessUnhandledException(object sender, UnhandledExceptionEventArgs ex)
        {
            // ExceptionObject is typed as object, so the cast yields null for non-Exception
            // throws.
            Exception exception = ex.ExceptionObject as Exception;

            _logger.UnhandledException(exception);
            ExceptionManager.HandleUnexpectedException(exception);
        }

        // <summary>
        // checks for required installation, first prompting the user then executing with elevation
        // </summary>
        private static bool InstallElevated()
        {
            // True whenever the helper process starts and exits; its exit code is not read.
            bool result = true;

            ProcessStartInfo processStartInfo = new ProcessStartInfo("RunElevatedInstallOperations.exe");
            processStartInfo.UseShellExecute = true;
            // The "runas" verb with shell execute asks Windows to start the helper elevated, which
            // shows the elevation prompt.
            processStartInfo.Verb = "runas";

            Process processInstall = new Process();
            processInstall.StartInfo = processStartInfo;
            try
            {
                processInstall.Start();
                // Blocks startup until the elevated install finishes, so later steps see the
                // installed font and certificates.
                processInstall.WaitForExit();
            }
            catch(Exception)
            {
                // Start throws when elevation is refused or the helper cannot be launched, and
                // that is reported here as needing Administrator.
                MessageBox.Show("This application must be run as Administrator.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Returns false only when the elevated launch fails or an install step throws. In either
        /// case Main stops before showing the splash.
        /// </summary>
        private static bool CheckInstall()
        {
            bool result = true;

            try
            {
                // Font installation and certificate installation share one elevation decision: if
                // either is needed and the process is not elevated, the helper handles both.
                if (Sage.MMS.Desktop.Common.InstallFont.IsInstallRequired() 
                     || ConfigurationHelper.InstallCertificatesRequired)
                {
                    // also need to have the 'run as administrator' for the installation of the certificates
                    if (!ConfigurationHelper.IsRunAsAdministrator)
                    {
                        result = InstallElevated();
                    }
                    else
                    {
                        // Already elevated, so each pending install runs in process, checked
                        // separately so only what is needed is done.
                        if (Sage.MMS.Desktop.Common.InstallFont.IsInstallRequired())
                        {
                            Sage.MMS.Desktop.Common.InstallFont.Install();
                        }

                        if (ConfigurationHelper.InstallCertificatesRequired)
                        {
                            ConfigurationHelper.InstallClientCertificates();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Runs the framework and runtime checks. If any fails, it warns the user and returns the
        /// result of launching the bootstrapper, and Main exits on false.
        /// </summary>
        private static bool CheckBootstrapper()
        {
            bool result = true;

            //D000254 - Validate .NET version 
            bool useLess = Bootstrapper.IsDotNetValid();
            bool isVC12RuntimeValid = true;
            isVC12RuntimeValid = Bootstrapper.IsVC12RuntimeValid();
            bool isVC14RuntimeValid = Bootstrapper.IsVC14RuntimeValid();

            if (!useLess || !isVC12RuntimeValid || !isVC14RuntimeValid)
            {
                // The message text depends on which of the three checks failed.
                string messageBoxText = Bootstrapper.GetMessageBoxText(useLess, isVC12RuntimeValid, isVC14RuntimeValid);

                //ABABDE-31 - Display messa if bootstrap is not run
                SageMessageBox.Show(messageBoxText, AppData.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = Bootstrapper.LaunchBootstrapper();
            }

            return result;
        }
        #endregion
    }
}
