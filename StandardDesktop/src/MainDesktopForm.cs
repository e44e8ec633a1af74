/*
 * Runs the application's main shell window. Construction logs the user on, selects a company,
 * builds the launcher and the navigation and favourites providers, and shows a saved custom start
 * action or the web home page, setting ExitRequested on failure. Every launch request, whether
 * from navigation lists, URI arguments, WM_COPYDATA messages or menu items, passes through
 * LaunchAction. LaunchAction checks permissions per ActionType, then either hosts the item through
 * DesktopWindowManager or opens a separate window through the static NetLauncher. CurrentView
 * tracks which surface is in front, and _openedForms holds launched window handles that block
 * closing. The Load handler needs navigationCentreForm to have been assigned during construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using sgLaunchpad;
using StandardDesktop.Helper;
using Sage.Common;
using Sage.Common.Contexts;
using Sage.Common.Contracts;
using Sage.Common.Exceptions;
using Sage.Common.IdentityProvider;
using Sage.Common.Logging;
using Sage.Common.MessageBox;
using Sage.Common.Tracking;
using Sage.Common.UI;
using Sage.Common.Utilities;
using Sage.Common.ApplicationInterface;
using Sage.Common.Controls;
using Sage.Desktop.Survey;
using Sage.MMSAdmin.Licensing.Common;
using Sage.ObjectStore.ClientPortal;
using Sage.Accounting.Common;
using Sage.Accounting.Common.Forms;
using Sage.Accounting.Reporting;
using Sage.Accounting.SystemManager;
using Sage.ObjectStore;
using Sage.IO;
using Sage.MMS.Desktop.NetLauncher;
using Sage.MMS.Controls;
using Sage.MMS.Desktop.Common;
using Sage.MMS.Desktop.Help;
using Sage.MMS.Desktop.Core;
using Sage.MMS.SAA.Client;
using Sage.Application.Factory;
using Sage.JobManager;
using Sage.Hub.Client;
using Sage.Desktop.Workspace;
using BaseForm = Sage.MMS.BaseForm;

namespace StandardDesktop
{
	internal partial class MainDesktopForm : Form
	{
        #region Fields

        /// <summary>
        /// Header text that DisplayApplicationHomePage writes into labelHeaderTitle whenever the
        /// home page becomes the current view.
        /// </summary>
        private const string WELCOME_TITLE = "Sage 200 Home";
        /// <summary>
        /// Header text that DisplaySettingsHub writes into labelHeaderTitle when the settings hub
        /// is brought to the front.
        /// </summary>
        private const string SETTINGS_HUB_TITLE = "Settings Hub";
        /// <summary>
        /// Relative path of the older per-user menu file. ConfigureUserOwnMenuUpgrade combines it
        /// with the roaming ApplicationData folder, migrates the file into favourites and then
        /// deletes it.
        /// </summary>
        private const string CURRENT_USER_MENU_PATH = @"Sage\Menus\CurrentUser.mnu";
        private const string REPORT_DESIGNER_DIRECTORY = "Sage Report Designer 2007";

        /// <summary>
        /// Day counts used by CheckExpiryDateOfTrialSite. A running trial prompts only when exactly
        /// 7, 3 or 1 days remain. After expiry, THREEDAYSTOEXPIRY also serves as the modulus that
        /// spaces out the expired-trial prompt.
        /// </summary>
        private const int ONEDAYTOEXPIRY = 1;
        private const int THREEDAYSTOEXPIRY = 3;
        private const int SEVENDAYSTOEXPIRY = 7;

        //PInvoke constants
        private const int SW_RESTORE = 9;

        /// <summary>
        /// Shown when an SAA target check or a form or report permission check denies the active
        /// user.
        /// </summary>
        private const string NO_PERMISSIONS_MESSAGE = "You do not have the necessary permissions to launch this option.";
        /// <summary>
        /// Shown whenever CheckRestrictedUserGroup returns false, both at logon and before each
        /// form, workspace or report launch.
        /// </summary>
        private const string RESTRICTED_PERMISSIONS_MESSAGE = "This user has a restricted role, and cannot launch forms, workspaces, desktop lists or reports.";


        /// <summary>
        /// Shared static logger used by the instance methods for errors, warnings and the Logon
        /// trace markers.
        /// </summary>
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        /// <summary>
        /// Baseline horizontal DPI of an unscaled display. CheckScreenSize shows ScreenSizePrompt
        /// for any other value; for example, a display at 120 DPI differs from 96 and triggers the
        /// prompt.
        /// </summary>
        private static float UNCUSTOMISED_SCREEN_SIZE = 96;

        /// <summary>
        /// Assigned in both constructors before InitialiseDesktopForm runs, so code reached during
        /// startup can already find the form through Instance. A later construction overwrites it.
        /// </summary>
        internal static MainDesktopForm _instance = null;
        /// <summary>
        /// Static launcher created by SetLauncherOptions and exposed by Launcher. It stays null
        /// until logon succeeds, and TerminateLauncher skips it while null.
        /// </summary>
        private static NetLauncher _netLaunch = null;

        /// <summary>
        /// Assigned from HubClient.Instance while notifications are configured. HubConnect and
        /// HubDisconnect wrap every use in a try, so any failure there, including a client that was
        /// never assigned, only produces a logged warning.
        /// </summary>
        private HubClient HubClient;
        private string[] args;
        /// <summary>
        /// The navigation list hosted by navigationCentreForm, assigned near the end of
        /// InitialiseDesktopForm. DisplayApplicationHomePage checks it for null because the home
        /// page can be shown before it is set.
        /// </summary>
        private CombinedNavigationControl navigationCentre;
        private CombinedNavigationCentreForm navigationCentreForm;
        /// <summary>
        /// Window message id that WndProc forwards to the spooler form. A value of 0 disables
        /// forwarding altogether.
        /// </summary>
        private int _WMPrintNotify;
        private InstanceWatcher _instanceWatcher;
        private StandardDesktop.Helper.SecurityHelper _securityHelper;
        /// <summary>
        /// Lets PostLoginProcess run the trial expiry check on the first successful logon only, not
        /// again after a company change.
        /// </summary>
        private bool _firstLogon = true;

        /// <summary>
        /// Relative URL of the last home page navigation made while no desktop view was active.
        /// DesktopFormClosing saves it as LastUsedLandingPage for the next session.
        /// </summary>
        private string LandingPage { get; set; }
        /// <summary>
        /// Cached first-run-of-the-day flag. The getter computes it once, by comparing the date of
        /// SessionContextValues.LastLogonTime with Clock.Today: a last logon yesterday at 23:59
        /// gives true, and one earlier today gives false. InitialiseDesktopForm later forces it to
        /// false, so company changes are treated as repeat runs.
        /// </summary>
        private bool? _IsFirstRunOfDay = null;
        private bool? IsFirstRunOfDay
        {
            get
            {
                if (!_IsFirstRunOfDay.HasValue)
                {
                    DateTime lastLogonTime = SessionContextValues.LastLogonTime;
                    _IsFirstRunOfDay = lastLogonTime.Date < Clock.Today;
                }
                return _IsFirstRunOfDay;
            }
            set { _IsFirstRunOfDay = value; }
        }

        /// <summary>
        /// True while a launch requested from a URI argument or a startup custom action owns the
        /// view. ApplicationHomePage_Navigated then records the landing page without switching the
        /// header back to the home page. LaunchRequestedHandler clears it for every user-driven
        /// launch.
        /// </summary>
        public bool UriSchemeRequestInProgress { get; set; }

        /// <summary>
        /// Process-wide access to the main form. The constructors set it, so it is null only before
        /// the first form is built.
        /// </summary>
        internal static MainDesktopForm Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        private HomePageControl _applicationHomePage;
        /// <summary>
        /// Creates the home page control on first access, subscribes to its Navigated event and
        /// adds it to splitContainer1.Panel2. Every later access returns that same instance. After
        /// DesktopFormClosing nulls the field, a further access would create a new control.
        /// </summary>
        private HomePageControl ApplicationHomePage
        {
            get
            {
                if (_applicationHomePage == null)
                {
                    _applicationHomePage = new HomePageControl {Dock = DockStyle.Fill, Visible = true};
                    _applicationHomePage.Navigated += new EventHandler<WebWorkspacesHostNavigatedEventArgs>(ApplicationHomePage_Navigated);
                    splitContainer1.Panel2.Controls.Add(_applicationHomePage);
                }

                return _applicationHomePage;
            }
        }

        /// <summary>
        /// Runs after each home page navigation. When no desktop view is active, it records the
        /// landing page, restores the home header unless a URI launch owns the view, and brings the
        /// page to the front. The hub reconnect runs on every navigation, even when a desktop view
        /// is active.
        /// </summary>
        private void ApplicationHomePage_Navigated(object sender, WebWorkspacesHostNavigatedEventArgs e)
        {
            try
            {
                if (!DesktopWindowManager.HasActiveView)
                {
                    LandingPage = e.RelativeUrl;

                    if (!UriSchemeRequestInProgress)
                    {
                        DisplayApplicationHomePage();
                    }

                    ApplicationHomePage.BringToFront();
                }

                // Starts a background hub connection. Failures are only logged, so navigation is
                // never interrupted by hub errors.
                HubConnect();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }
        private DesktopWindowManager _desktopWindowManager;
        /// <summary>
        /// Creates the window manager on first use, hosting desktop views in
        /// panelDesktopContentContainer and sharing recentlyUsedList with it. It also subscribes
        /// DesktopWindowShown so that every shown view updates the header and the recent list.
        /// </summary>
        internal DesktopWindowManager DesktopWindowManager
        {
            get
            {
                if (_desktopWindowManager == null)
                {
                    _desktopWindowManager = new DesktopWindowManager(panelDesktopContentContainer, recentlyUsedList);
                    _desktopWindowManager.DesktopWindowShown += new EventHandler<DesktopWindowShownEventArgs>(WindowManager_DesktopWindowShown);
                }
                return _desktopWindowManager;
            }
        }

        /// <summary>
        /// Raised by the window manager whenever a launch action is displayed. The desktop panel is
        /// raised and the banner updated in every case, but the recent list gains an entry only
        /// when the view actually changed, so re-showing the current view adds no duplicate link.
        /// </summary>
        private void WindowManager_DesktopWindowShown(object sender, DesktopWindowShownEventArgs e)
        {
            try
            {
                DisplayDesktop(e.ViewChanged);
                UpdateBanner(e.LaunchAction);
                if (e.ViewChanged)
                {
                    AddActionToRecentList(e.LaunchAction, true);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Sets the header to the configurable display name of the action's title. The favourite
        /// star is refreshed only while the favourites provider is connected. The closing Refresh
        /// repaints the label at once instead of waiting for the next paint cycle.
        /// </summary>
        private void UpdateBanner(LaunchAction launchAction)
        {
            var configurableNameService = ApplicationFactory.CurrentApplication().ConfigurableNameService;
            labelHeaderTitle.Text = configurableNameService.GetConfigurableName(launchAction.Title);

            if (FavouritesCentre.IsConnected)
            {
                SetFavouriteIcon(FavouritesCentre.Provider.IsFavourite(launchAction.Action));
            }
            labelHeaderTitle.Refresh();
        }

        /// <summary>
        /// Chooses where the home page starts. On the first run of the day, or if the flag is null,
        /// lastLandingPage stays empty and the default landing page loads. Otherwise a saved page
        /// is restored only if it starts with "home", compared case-insensitively: "Home/Sales" is
        /// restored, while "reports" falls back to the default.
        /// </summary>
        private void NavigateToApplicationHomePage()
        {
            Program.SetSplashStatusMessage("Initialising Home Page");
            try
            {
                try
                {
                    string lastLandingPage = string.Empty;
                    if (IsFirstRunOfDay != null && !(bool)IsFirstRunOfDay)
                    {
                        lastLandingPage = StandardDesktop.Properties.Settings.Default.LastUsedLandingPage;
                    }

                    // A null saved setting makes ToLower throw here, and the inner catch then
                    // falls back to the default landing page.
                    if (lastLandingPage.ToLower().StartsWith("home"))
                        ApplicationHomePage.NavigateToLandingPage(StandardDesktop.Properties.Settings.Default.LastUsedLandingPage);
                    else
                        ApplicationHomePage.NavigateToLandingPage();
                }
                catch
                {
                    ApplicationHomePage.NavigateToLandingPage();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Identifies which surface is in front. RefreshDesktop switches on it, and SettingsHub has
        /// no refresh case, so F5 does nothing there.
        /// </summary>
        private enum View { Home, Desktop, SettingsHub }
        private View CurrentView { get; set; }

        /// <summary>
        /// Builds the saved start action only when both the action and its title setting are
        /// non-empty. The stored action type is passed through unchanged. Otherwise it returns
        /// null, and callers fall back to the application home page.
        /// </summary>
        private static LaunchAction GetCustomStartAction()
        {
            if (!string.IsNullOrEmpty(StandardDesktop.Properties.Settings.Default.CustomStartAction)
                && !string.IsNullOrEmpty(StandardDesktop.Properties.Settings.Default.CustomStartActionTitle))
            {
                return new LaunchAction(StandardDesktop.Properties.Settings.Default.CustomStartActionTitle,
                        StandardDesktop.Properties.Settings.Default.CustomStartAction,
                        StandardDesktop.Properties.Settings.Default.CustomStartActionType);
            }

            return null;  
        }

        /// <summary>
        /// Routes a home page request. UserCustom goes through DisplayUserHomePage with
        /// runningAtStartup false. Application, and any other value, resets the header to the home
        /// state.
        /// </summary>
        private void DisplayHomePage(HomePageType pageType, bool runningAtStartup = false)
        {
            try
            {
                switch (pageType)
                {
                    case HomePageType.UserCustom:
                        DisplayUserHomePage(false);
                        break;
                    case HomePageType.Application:
                    default:
                        // At startup the home page has not navigated yet, so the spinner is raised
                        // instead. ApplicationHomePage_Navigated raises the page once it has
                        // loaded.
                        if (runningAtStartup)
                        {
                            pictureBoxSpinner.BringToFront();
                            DisplayApplicationHomePage();
                        }
                        else
                        {
                            DisplayApplicationHomePage();
                            ApplicationHomePage.BringToFront();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Launches the saved custom start action when this is not the first run of the day and one
        /// exists; otherwise it falls back to the application home page with the same startup flag.
        /// At startup the action is marked as a URI-style request so that the home page's later
        /// Navigated event does not retitle the header over it.
        /// </summary>
        private void DisplayUserHomePage(bool runningAtStartup)
        {
            Program.SetSplashStatusMessage("Loading Home Page");
            try
            {
                LaunchAction customStartAction = null;
                if (IsFirstRunOfDay != null && !(bool)IsFirstRunOfDay)
                {
                    customStartAction = GetCustomStartAction();
                }

                if (customStartAction != null)
                {
                    if (runningAtStartup)
                    {
                        UriSchemeRequestInProgress = true;
                    }
                    // Custom start actions are always hosted inside the desktop, because
                    // showInDesktop is true.
                    LaunchAction(customStartAction, true);
                }
                else
                {
                    DisplayHomePage(HomePageType.Application, runningAtStartup);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Sets the home state: title, focus on the navigation list when it exists, and a disabled
        /// grey favourite star, because the home page is not a launch action that can be made a
        /// favourite. It does not change the z-order; callers raise the page or the spinner
        /// themselves.
        /// </summary>
        private void DisplayApplicationHomePage()
        {
            try
            {
                CurrentView = View.Home;
                labelHeaderTitle.Text = WELCOME_TITLE;
                if (navigationCentre != null) navigationCentre.Focus();

                buttonAddRemoveFavourite.Enabled = false;
                buttonAddRemoveFavourite.Image = Properties.Resources._16px_FavouriteDisabled_LightGrey;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Marks the desktop as current and re-enables the favourite button. The content panel is
        /// raised only when the view changed, so a repeated show of the same view does not reorder
        /// controls.
        /// </summary>
        private void DisplayDesktop(bool viewChanged)
        {
            try
            {
                CurrentView = View.Desktop;
                buttonAddRemoveFavourite.Enabled = true;
                if (viewChanged) panelDesktopContentContainer.BringToFront();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Adds the settings form to Panel2 on its first display only; the Contains check stops it
        /// being added twice. Later calls just make it visible and raise it. The favourite button
        /// is disabled as on the home page.
        /// </summary>
        private void DisplaySettingsHub()
        {
            try
            {
                CurrentView = View.SettingsHub;
                if (!splitContainer1.Panel2.Controls.Contains(SettingsHubForm))
                {
                    splitContainer1.Panel2.Controls.Add(SettingsHubForm);
                }
                SettingsHubForm.Visible = true;
                labelHeaderTitle.Text = SETTINGS_HUB_TITLE;

                buttonAddRemoveFavourite.Enabled = false;
                buttonAddRemoveFavourite.Image = Properties.Resources._16px_FavouriteDisabled_LightGrey;
                SettingsHubForm.BringToFront();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        #endregion

        #region Methods

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because InitialiseDesktopForm styles and reads the
        /// designer controls. Instance is assigned before initialisation so code running during
        /// startup can reach the form.
        /// </summary>
        public MainDesktopForm()
        {
            Program.SetSplashStatusMessage("Initialising Components");
            
            InitializeComponent();
            Instance = this;
            InitialiseDesktopForm();
        }

        /// <summary>
        /// Same startup as the parameterless constructor, followed by command-line processing. The
        /// arguments are processed after initialisation so that the launcher and window manager
        /// already exist. ProcessArguments logs any argument error instead of throwing.
        /// </summary>
        public MainDesktopForm(string[] args)
        {
            Program.SetSplashStatusMessage("Initialising Components");
            InitializeComponent();
            Instance = this;
            this.args = args;
            InitialiseDesktopForm();
            ProcessArguments(args);
        }

        /// <summary>
        /// Picks one of four star images from favourite state and the active theme. The tooltip
        /// names the action a click will perform, so a favourite reads "Remove from Favourites".
        /// </summary>
        private void SetFavouriteIcon(bool isFavourite)
        {
            if (isFavourite)
            {
                toolTipHeader.SetToolTip(buttonAddRemoveFavourite, "Remove from Favourites");
                if (ThemeSupport.ActiveTheme == ActiveTheme.Dark)
                    buttonAddRemoveFavourite.Image = Properties.Resources._16px_FavouriteYellow_Dark;
                else
                    buttonAddRemoveFavourite.Image = Properties.Resources._16px_FavouriteYellow_Light;
            }
            else
            {
                toolTipHeader.SetToolTip(buttonAddRemoveFavourite, "Add to Favourites");
                if (ThemeSupport.ActiveTheme == ActiveTheme.Dark)
                    buttonAddRemoveFavourite.Image = Properties.Resources._16px_Favourite_Dark;
                else
                    buttonAddRemoveFavourite.Image = Properties.Resources._16px_Favourite_Light;
            }
        }

        /// <summary>
        /// Turns the star off only when the deleted favourite's action matches the current desktop
        /// launch action, compared case-insensitively. Events with no favourite, or with no current
        /// action, are ignored.
        /// </summary>
        private void Provider_FavouriteDeleted(object sender, FavouriteEventArgs e)
        {
            if (e.Favourite == null) return;
            if (DesktopWindowManager.CurrentLaunchAction != null && e.Favourite.Action.ToLower() == DesktopWindowManager.CurrentLaunchAction.Action.ToLower())
            {
                SetFavouriteIcon(false);
            }
        }

        /// <summary>
        /// Mirror of Provider_FavouriteDeleted: lights the star when the added favourite matches
        /// the current launch action, ignoring case.
        /// </summary>
        private void Provider_FavouriteAdded(object sender, FavouriteEventArgs e)
        {
            if (e.Favourite == null) return;
            if (DesktopWindowManager.CurrentLaunchAction != null && e.Favourite.Action.ToLower() == DesktopWindowManager.CurrentLaunchAction.Action.ToLower())
            {
                SetFavouriteIcon(true);
            }
        }

        /// <summary>
        /// Asks the home page's script to reload its favourites. Accessing ApplicationHomePage
        /// creates the control if it does not exist yet.
        /// </summary>
        private void Provider_HomepageFavouritesChanged(object sender, EventArgs e)
        {
            this.ApplicationHomePage.InvokeScript("desktop_favouritesChanged");
        }

        #endregion

        #region Overrides

        private SettingsForm _settingsHubForm;
        /// <summary>
        /// Lazily creates the settings form once. TopLevel must be false before the form is added
        /// to splitContainer1.Panel2, because Windows Forms refuses to add a top-level form to
        /// another control's Controls collection.
        /// </summary>
        private SettingsForm SettingsHubForm
        {
            get
            {
                if (_settingsHubForm == null)
                {
                    _settingsHubForm = new SettingsForm();
                    _settingsHubForm.Dock = DockStyle.Fill;
                    _settingsHubForm.TopLevel = false;
                }

                return _settingsHubForm;
            }
        }


        /// <summary>
        /// Raises the base Closing event first, then applies the desktop's own checks, which may
        /// set e.Cancel. Any exception is swallowed, so a failing shutdown step cannot stop the
        /// window from closing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                base.OnClosing(e);
                DesktopFormClosing(e);
            }
            catch (Exception)
            {
                //CANNOT EXCEPT IN THIS EVENT
            }
        }


        /// <summary>
        /// Flags the desktop as ready only after the window has been shown for the first time.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Program.DesktopReady = true;
        }

        #endregion

        #region Event Handlers

        #region Window messages

        /// <summary>
        /// Forwards the registered print notification to the open spooler form, passing the
        /// original LParam. Handles WM_COPYDATA by unpacking the sent string and processing it as
        /// one command-line argument. Every message still reaches base.WndProc afterwards.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (_WMPrintNotify != 0 && m.Msg == _WMPrintNotify && _printReportForm != null)
            {
                //pass print messages to listener form
                SendMessage(_printReportForm.Handle, _WMPrintNotify, IntPtr.Zero, m.LParam);
            }
            else if (m.Msg == (int)WindowsMessages.COPYDATA)
            {
                // This instance only supplies the struct type for GetLParam, which marshals the
                // data from LParam into a new copy while the message is still valid.
                Sage.MMS.Desktop.Common.COPYDATASTRUCT cds = new Sage.MMS.Desktop.Common.COPYDATASTRUCT();

                //interop code
                var cdsType = cds.GetType();      
                // BeginInvoke posts the argument processing to run after this message has been
                // handled, so the sender of WM_COPYDATA is not kept waiting on the launch.
                cds = (Sage.MMS.Desktop.Common.COPYDATASTRUCT)m.GetLParam(cdsType);


                //av events on pinvoke handles that must be executed on UI thread
                this.BeginInvoke(new Action(() =>
                                            ProcessArguments(new string[] { cds.lpData })
                                            )
                );
            }
            
            base.WndProc(ref m);
        }


        #endregion Window messages

        /// <summary>
        /// Also wired to the hidden menu's Ctrl+Shift+S shortcut in the designer.
        /// </summary>
        private void buttonSpooler_Click(object sender, EventArgs e)
        {
            ShowSpooler();
        }

        /// <summary>
        /// The spooler window, if one is open. It is reused by ShowSpooler and cleared by
        /// PrintReportForm_Closed so that the next request launches a new one.
        /// </summary>
        private Form _printReportForm;

        private void PrintReportForm_Closed(object sender, EventArgs e)
        {
            try
            {
                // Clearing the reference makes the next ShowSpooler call launch a new spooler
                // instead of activating a closed form.
                _printReportForm = null;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Opens the form named in the ChooseReportOutputModeForm setting, parented to this
        /// window's handle.
        /// </summary>
        private void chooseReportOutputModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Launcher.LaunchApplication(StandardDesktop.Properties.Settings.Default.ChooseReportOutputModeForm, this.Handle);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Opens the form named in the ChooseLayoutsForm setting, parented to this window's handle.
        /// </summary>
        private void chooseLayoutsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Launcher.LaunchApplication(StandardDesktop.Properties.Settings.Default.ChooseLayoutsForm, this.Handle);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Target of the hidden menu's Alt+F4 shortcut. Closing still passes through OnClosing,
        /// where open windows can cancel it.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Ctrl+Shift+M. With the navigation centre pinned it switches the docked panel to its menu
        /// view; otherwise it pops the menu out of the snapped strip.
        /// </summary>
        private void menuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (StandardDesktop.Properties.Settings.Default.NavigationCentrePinned)
                {
                    navigationCentre.SetDisplayMode(Sage.MMS.Controls.ForcedDisplayOption.View);
                }
                else
                {
                    snappedMenuControl.ShowMenu(Sage.MMS.Controls.ForcedDisplayOption.View);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Ctrl+Shift+F. The same pinned and snapped split as the menu shortcut, but it opens the
        /// favourites view.
        /// </summary>
        private void favouritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (StandardDesktop.Properties.Settings.Default.NavigationCentrePinned)
                {
                    navigationCentre.SetDisplayMode(Sage.MMS.Controls.ForcedDisplayOption.Favourites);
                }
                else
                {
                    snappedMenuControl.ShowMenu(Sage.MMS.Controls.ForcedDisplayOption.Favourites);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Starts the designer by bare executable name, so Process.Start resolves it from the
        /// working directory or the search path. Failures are only logged; the user sees no
        /// message.
        /// </summary>
        private void runWorkspaceDesignerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo("SyreFen.exe");
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void buttonTools_Click(object sender, EventArgs e)
        {
            ShowToolsMenu();
        }

        /// <summary>
        /// Opens a fixed web address through the shell's default handler. A failure is both
        /// reported and logged.
        /// </summary>
        private void buttonIdeasHub_Click(object sender, EventArgs e)
        {
            try
            {
                string ideasHubUri = @"https://ideas.example/hub";
                System.Diagnostics.Process.Start(ideasHubUri);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The preferences dialog is modal to this window and is disposed when it closes.
        /// </summary>
        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (DesktopPreferencesForm preferencesForm = new DesktopPreferencesForm())
                {
                    preferencesForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Builds the path from the folder of the running assembly plus the executable name in the
        /// ReportDesignerExecutable setting. Any start failure is shown to the user with the
        /// exception text.
        /// </summary>
        private void runSageReportDesignerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Run the Report Designer from the same directory that the Desktop is located in
            try
            {
                string reportDesignerPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), StandardDesktop.Properties.Settings.Default.ReportDesignerExecutable);

                Process.Start(reportDesignerPath);
            }
            catch (Exception ex)
            {
                SageMessageBox.Show("Sage Report Designer could not be run due to an error.\r\n\r\nAdditional information:\r\n\r\n" + ex.Message
                                    , "Sage Report Designer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The link is hidden in the designer. If shown, it opens the feedback dialog modally and
        /// disposes it afterwards.
        /// </summary>
        private void linkLabelSendFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SendFeedbackForm sendFeedbackForm = new SendFeedbackForm())
            {
                sendFeedbackForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Toggles the current desktop action's favourite state, then reads the state back from the
        /// provider to choose the toast text, so the message reflects the state after the toggle.
        /// Nothing happens when the provider is disconnected or no action is current. No toast
        /// appears while NotificationsDisabled is true, which is its default.
        /// </summary>
        private void buttonAddRemoveFavourite_Click(object sender, EventArgs e)
        {
            try
            {
                if (FavouritesCentre.IsConnected)
                {
                    LaunchAction currentLaunchAction = DesktopWindowManager.CurrentLaunchAction;
                    if (currentLaunchAction != null)
                    {
                        FavouritesCentre.Provider.ToggleFavouriteStatus(currentLaunchAction.Action, currentLaunchAction.Title, currentLaunchAction.ActionType);
     
                        // Display toast notification
                        if (!NotificationsDisabled)
                        {
                            ToastNotification toast;
                            if (FavouritesCentre.Provider.IsFavourite(currentLaunchAction.Action))
                                toast = new ToastNotification("Favourite Added", "This form has been added to Favourites.", ToastStatus.Success);
                            else
                                toast = new ToastNotification("Favourite Deleted", "This form has been deleted from Favourites.", ToastStatus.Success);

                            if (toast != null)
                            {
                                // The toast's bottom-right corner sits 20 pixels inside the form's
                                // right edge. Its top is 70 pixels below the header's bottom: a
                                // header converting to screen y 100 with height 40 puts it at y
                                // 210.
                                toast.BottomRightLocation = new Point(this.Right - 20, PointToScreen(this.panelHeader.Location).Y + this.panelHeader.Height + 70);
                                ToastNotificationController.ShowNotification(toast, this);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Modal about dialog, disposed after it closes.
        /// </summary>
        private void aboutSage200StandardEditionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (AboutApplicationForm aboutForm = new AboutApplicationForm())
                {
                    aboutForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Any error from the company switch that escapes ChangeCompany is reported through the
        /// unexpected-exception handler.
        /// </summary>
        private void changeCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeCompany();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Opens the user transactional integrity form by type name in a separate window, with
        /// showInDesktop false and an empty title.
        /// </summary>
        private void userLoginStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var tuikLaunchAction = new LaunchAction(string.Empty, "Sage.MMS.Security.UserTransactionalIntegrityForm", ActionType.Form);
            LaunchAction(tuikLaunchAction, false);
        }

        /// <summary>
        /// KeyPreview is enabled in the designer, so F1 and F5 reach the form before any child
        /// control sees them. Marking the keys handled stops them passing further.
        /// </summary>
        private void MainDesktopForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    ShowHelp();
                    e.Handled = true;
                    break;
                case Keys.F5:
                    RefreshDesktop();
                    e.Handled = true;
                    break;
            }
        }

        #endregion

        #region Methods


        /// <summary>
        /// All help errors go to the unexpected-exception handler.
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                HelpLauncher.ShowHelp();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Anchors the tools menu at the button's bottom-right corner and opens it downward and to
        /// the left, so it stays under the header's right-aligned buttons.
        /// </summary>
        private void ShowToolsMenu()
        {
            try
            {
                contextMenuStripTools.Show(buttonTools, new Point(buttonTools.Width, buttonTools.Height),
                    ToolStripDropDownDirection.BelowLeft);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
            
        }

        /// <summary>
        /// Launches the spooler only when none is tracked, otherwise reuses the open one. A
        /// minimised spooler (IsIconic nonzero) is restored with SW_RESTORE before being activated.
        /// A null result from the launcher leaves nothing to activate.
        /// </summary>
        private void ShowSpooler()
        {
            try
            {
                if (_printReportForm == null)
                {
                    _printReportForm = Launcher.LaunchApplication(StandardDesktop.Properties.Settings.Default.PrintReportForm, this.Handle);
                }
                if (_printReportForm != null)
                {
                    _printReportForm.Closed += PrintReportForm_Closed;
                    if (IsIconic(_printReportForm.Handle) != 0)
                        ShowWindow(_printReportForm.Handle, SW_RESTORE);
                    _printReportForm.Activate();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Refreshes only the current surface: the home page control, or the window manager's
        /// active view. The settings hub ignores F5.
        /// </summary>
        private void RefreshDesktop()
        {
            try
            {
                switch (CurrentView)
                {
                    case View.Home:
                        ApplicationHomePage.Refresh();
                        break;
                    case View.Desktop:
                        DesktopWindowManager.Refresh();
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Set when logon, configuration or a trial prompt ends the session. InitialiseDesktopForm
        /// disconnects the company when it ends up true, and ChangeCompany closes the window when
        /// the configuration assistant sets it.
        /// </summary>
        public bool ExitRequested { get; set; }


        /// <summary>
        /// Mirrors the spinner's visibility. Setting it true also raises the spinner above the
        /// content panels so it is not hidden behind them.
        /// </summary>
        public bool WorkspaceLoading
        {
            get { return pictureBoxSpinner.Visible; }
            set
            {
                pictureBoxSpinner.Visible = value;
                if (value) pictureBoxSpinner.BringToFront();
            }
        }


        /// <summary>
        /// Stored in the shared session context rather than a field. The getter seeds true when no
        /// value exists, so the bool cast never sees null.
        /// </summary>
        private bool ShowUA
        {
            get
            {
                if (SessionContext.Context.GetData(BaseForm.SAGE_ACCOUNTING_COMMON_BASEFORM_SHOW_UA) == null)
                {
                    SessionContext.Context.SetData(BaseForm.SAGE_ACCOUNTING_COMMON_BASEFORM_SHOW_UA, true);
                }
                return (bool)SessionContext.Context.GetData(BaseForm.SAGE_ACCOUNTING_COMMON_BASEFORM_SHOW_UA);
            }
            set
            {
                SessionContext.Context.SetData(BaseForm.SAGE_ACCOUNTING_COMMON_BASEFORM_SHOW_UA, value);
            }
        }

        /// <summary>
        /// The getter has no default, so ReadSettings must have stored a value before anything
        /// reads it.
        /// </summary>
        private int DesktopListRowHeightAdjustment
        {
            get
            {
                return (int)SessionContext.Context.GetData("DesktopListRowHeightAdjustment");
            }
            set
            {
                SessionContext.Context.SetData("DesktopListRowHeightAdjustment", value);
            }
        }

        /// <summary>
        /// Kept in the session context as well. When unset, the getter seeds true, so notifications
        /// stay off until ReadSettings copies the saved preference.
        /// </summary>
        private bool NotificationsDisabled
        {
            get
            {
                if (SessionContext.Context.GetData(BaseForm.SAGE_ACCOUNTING_COMMON_BASEFORM_NOTIFICATIONS_DISABLED) == null)
                    SessionContext.Context.SetData(BaseForm.SAGE_ACCOUNTING_COMMON_BASEFORM_NOTIFICATIONS_DISABLED, true);
                return (bool)SessionContext.Context.GetData(BaseForm.SAGE_ACCOUNTING_COMMON_BASEFORM_NOTIFICATIONS_DISABLED);
            }
            set { SessionContext.Context.SetData(BaseForm.SAGE_ACCOUNTING_COMMON_BASEFORM_NOTIFICATIONS_DISABLED, value); }
        }

        /// <summary>
        /// Switches the session to another company, then rebuilds everything bound to the old one.
        /// It is blocked in restricted mode and while launched windows remain open. Any failure is
        /// shown in a message box instead of being rethrown.
        /// </summary>
        private void ChangeCompany()
        {
            if (!CanSwitch())
                return;

            bool loggedIntoCompany = false;

            try
            {
                if (CanClose())
                {
                    int companyNum = SessionContextValues.CompanyNumber;
                    // Passes the current company number to the company switch and records whether
                    // the session ended up logged into a company.
                    loggedIntoCompany = SecurityHelper.ChangeCompany(companyNum);

                    // Exits the application if the session is no longer a valid user and company,
                    // or if refreshing the web cookie fails.
                    CheckValidUserAndConnection();

                    if (loggedIntoCompany)
                    {
                        // Update launcher params
                        Launcher.Parameters = SetupParams();

                        // A company not yet configured for use must go through the configuration
                        // assistant. Abandoning it closes the desktop.
                        if (!Sage.Accounting.Application.StaticActiveCompany.ConfiguredForUse)
                        {
                            // Hide the parent form to conserve UI resources, this is because there can be a 
                            // double flush on the UI return often can result in a blurred display this is a 
                            // bad thing its best to try to elimate them where-ever we can
                            this.Visible = false;
                            ShowConfigurationAssistant();
                            if (ExitRequested)
                            {
                                Close();
                                return;
                            }
                            // Make the form visible
                            this.Visible = true;
                        }
                        try
                        {
                            Cursor = Cursors.WaitCursor;

                            Thread.Sleep(50);

                            // Providers are reset before the hub reconnects and before the
                            // navigation controls rebuild, so the controls reload the new
                            // company's items rather than cached ones.
                            if (FavouritesCentre.IsConnected) FavouritesCentre.Provider.Reset();
                            if (NavigationCentre.IsConnected) NavigationCentre.Provider.Reset();

                            // close hub connection
                            HubDisconnect();

                            // make new hub connection
                            HubConnect();

                            // Rebuilds the per-company UI: navigation lists, the window manager's
                            // site, the title bar and the recent links. Saved settings are then
                            // re-read and the user's home page is shown.
                            navigationCentre.Reset();
                            snappedMenuControl.Reset();
                            DesktopWindowManager.ChangeSite();
                            SetTitleBar();
                            recentlyUsedList.ClearLinks();

                            // get settings
                            ReadSettings();
                            RefreshDesktop();
                            DisplayHomePage(HomePageType.UserCustom);
                        }
                        finally
                        {
                            // The finally restores the normal cursor even when a reset step
                            // throws; the outer catch then shows the error.
                            Cursor = Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SageMessageBox.Show(e.Message, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns false, after a warning message, only when the site reports restricted mode. If
        /// the check itself throws, the site is treated as unrestricted.
        /// </summary>
        private bool CanSwitch()
        {
            bool restrictedMode = false;
            try
            {
                SAADesktopAPI.SiteInRestrictedMode(out restrictedMode);
            }
            catch (Exception)
            {
                //Do nothing if this fails.
            }
            if (restrictedMode)
                SageMessageBox.Show("The administrator has disabled access to the system. Please try again later.", "System disabled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return !restrictedMode;
        }

        private string _nominalLinkUri = string.Empty;
        /// <summary>
        /// Computed lazily through ConfigureLinksUri. A value that is still blank is recomputed on
        /// every access, so a missing local installer is looked for again each time.
        /// </summary>
        private string NominalLinkUri
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_nominalLinkUri))
                    ConfigureLinksUri();
                return _nominalLinkUri;
            }
        }

        private string _eBankingUri = string.Empty;
        /// <summary>
        /// Same lazy scheme as NominalLinkUri, sharing the single ConfigureLinksUri call that fills
        /// both links.
        /// </summary>
        private string EBankingUri
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_eBankingUri))
                    ConfigureLinksUri();
                return _eBankingUri;
            }
        }

        /// <summary>
        /// Builds both installer locations. With remote storage, they come from the configured
        /// service address. With local storage, they are files under the site root's Installers
        /// folder, kept only if those files exist.
        /// </summary>
        private void ConfigureLinksUri()
        {
            if (!Sage.IO.SageIOFactory.ConfiguredStorageType.Equals("LocalStorage"))
            {
                string serviceBaseAddress = ConfigurationHelper.ClientAppSettings["ServiceBaseAddress"];
                //http://userdefinedurl/services
                string[] urlPieces = serviceBaseAddress.Split(new char[] { '/' });
                if (urlPieces.Count() > 2)
                {
                    // Continuing the example, "acct.stage.example" splits on '.' into the account
                    // label "acct" and the environment "stage".
                    urlPieces = urlPieces[2].Split(new char[] { '.' });
                    if (urlPieces.Count() > 1)
                    {
                        string storageProxyPart = string.Empty;
                        string accountLabelResult = urlPieces[0];
                        // "stage" and the live environment each map to a fixed storage prefix. Any
                        // other environment, such as "dev", becomes "devs200productstorage".
                        string environment = urlPieces[1];

                        // Desktop installation can only be hit in DEV, UAT and AUI
                        // therefore setting up the URI to point to the Prod or preprod stage
                        if (environment == "stage")
                            storageProxyPart = "s200astageproductstore";
                        else if (environment == "sage200onlineservices")
                            storageProxyPart = "s200aproproductstore";
                        else
                            storageProxyPart = environment + "s200productstorage";

                        // Both links share the storage host and the account label, differing only
                        // in the installer path.
                        _nominalLinkUri = "http://" + storageProxyPart + ".blob.core.windows.net/" + accountLabelResult + "clickonce/sage200nominallinkcomponents/NominalLinkLauncher.application";
                        _eBankingUri = "http://" + storageProxyPart + ".blob.core.windows.net/" + accountLabelResult + "clickonce/sage200ebankingcomponents/setup.exe";
                    }
                }
            }
            else
            {
                string rootpath = Paths.RootPath;

                if (!string.IsNullOrEmpty(rootpath))
                {
                    // Example: a root of D:\Site gives D:\Site\Installers with one subfolder per
                    // installer.
                    string installerPath = Path.Combine(rootpath, "Installers");
                    string nominalLinkPath = Path.Combine(installerPath, "Sage 200 Nominal Link", "NominalLinkLauncher.application");
                    string eBankingPath = Path.Combine(installerPath, "Sage 200 eBanking", "Setup.exe");

                    if (File.Exists(nominalLinkPath))
                        _nominalLinkUri = nominalLinkPath;
                    if (File.Exists(eBankingPath))
                        _eBankingUri = eBankingPath;
                }
            }
        }
        
        /// <summary>
        /// Opens the nominal link installer through the shell. On failure the message shows the
        /// location, which is empty when none could be found.
        /// </summary>
        private void installNominalLinkComponentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(NominalLinkUri);
            }
            catch (Exception ex)
            {
                SageMessageBox.Show("The nominal installer link " + NominalLinkUri + " could not be accessed due to an error.\r\n\r\nAdditional information:\r\n\r\n" + ex.Message, "Nominal Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern for the eBanking installer and its own error caption.
        /// </summary>
        private void installEBankingComponentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(EBankingUri);
            }
            catch (Exception ex)
            {
                SageMessageBox.Show("The ebanking installer link " + EBankingUri + " could not be accessed due to an error.\r\n\r\nAdditional information:\r\n\r\n" + ex.Message, "eBanking Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Installs the Power BI connector. The certificate thumbprints are installed first when
        /// needed, elevating when the process is not running as administrator. A refused elevation
        /// skips the connector install. Download errors, permission errors and other failures each
        /// get their own logging and message.
        /// </summary>
        private void installMicrosoftPowerBIConnectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var powerBIConnectorURI = InstallPowerBI.PowerBIConnectorUri;
            var powerBITargetDir = InstallPowerBI.PowerBITargetDirPath;

            // The message header and a blank line are prepared up front, and each specific catch
            // appends its own explanation.
            StringBuilder errorMsg = new StringBuilder("The Microsoft Power BI Connector for Sage 200 installation encountered an error.");
            errorMsg.Append(Environment.NewLine);
            errorMsg.Append(Environment.NewLine);

            try
            {
                bool continueInstall = true;
                var tps = SAAClientAPI.GetPowerBIThumbprints();
                if (InstallPowerBI.ShouldInstallThumbprint(tps))
                {
                    if (!ConfigurationHelper.IsRunAsAdministrator)
                    {
                        // The elevation's result decides whether the connector install goes ahead.
                        continueInstall = InstallPowerBI.ElevateAndInstallThumbprint(tps);
                    }
                    else
                    {
                        InstallPowerBI.InstallThumbprint(tps);
                    }
                }

                if (continueInstall)
                {
                    InstallPowerBI.InstallConnector();

                    SageMessageBox.Show("The Microsoft Power BI Connector for Sage 200 was installed successfully.", "Microsoft Power BI Connector for Sage 200", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Net.WebException webex)
            {
                _logger.Error("Error downloading Power BI Connector. (URI: [" + powerBIConnectorURI + "] Error: [" + webex.Message + "] Inner Exception: [" + webex.InnerException + "])");
                errorMsg.Append("There was a problem downloading the Microsoft Power BI Connector file for Sage 200.");
                errorMsg.Append(Environment.NewLine);
                errorMsg.Append(Environment.NewLine);
                errorMsg.Append("Please check that you have internet access.");
                SageMessageBox.Show(errorMsg.ToString(), "Microsoft Power BI Connector for Sage 200 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (UnauthorizedAccessException unAuthex)
            {
                _logger.Error("Error installing Power BI Connector. (URI: [" + powerBIConnectorURI + "] Error: [" + unAuthex.Message + "] Inner Exception: [" + unAuthex.InnerException + "])");
                errorMsg.Append("There was a problem installing the Microsoft Power BI Connector file for Sage 200 to your PC.");
                errorMsg.Append(Environment.NewLine);
                errorMsg.Append(Environment.NewLine);
                errorMsg.Append("Check that you have permission to access the installation path: [" + powerBITargetDir + "], if it exists.");
                errorMsg.Append(Environment.NewLine);
                errorMsg.Append(Environment.NewLine);
                errorMsg.Append("If there is already a \"Sage200.mez\" file at that location, check it is not set to \"Read-only\" and ensure your Microsoft Power BI Desktop application is closed.");
                SageMessageBox.Show(errorMsg.ToString(), "Microsoft Power BI Connector for Sage 200 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception powerBIex)
            {
                _logger.Error("Error downloading and installing Power BI Connector. (URI: [" + powerBIConnectorURI + "] Error: [" + powerBIex.Message + "] Inner Exception: [" + powerBIex.InnerException + "])");
                ExceptionManager.HandleUnexpectedException(powerBIex);
            }
        }

        /// <summary>
        /// When the session has no valid user and company, shows only the application name and a
        /// placeholder login line. Otherwise the title reads "Company - Application" plus any trial
        /// expiry text, and the last logon time is converted from UTC into Clock.TimeZone before
        /// display.
        /// </summary>
        private void SetTitleBar()
        {
            Program.SetSplashStatusMessage("Setting Title Bar");
            if (!SessionContextValues.IsValidUserAndCompany)
            {
                this.Text = StandardDesktop.Properties.Settings.Default.ApplicationName;
                recentlyUsedList.SetLastLoginDetails("User/Logon");
            }
            else
            {
                this.Text = string.Format("{0} - {1} {2}", SessionContextValues.CompanyName, StandardDesktop.Properties.Settings.Default.ApplicationName, _expiryText);
                string loginTime = string.Format("{0} (last login: {1})", SessionContextValues.ActiveUserName, TimeZoneInfo.ConvertTimeFromUtc(SAADesktopAPI.CurrentUser.LastLogonTime, Clock.TimeZone).ToString());
                recentlyUsedList.SetLastLoginDetails(loginTime);
            }
        }

        protected static readonly ILogger Logger = LoggingManager.GetLoggerForCurrentType();

        /// <summary>
        /// Empty for non-trial sites. CheckExpiryDateOfTrialSite appends the expiry date, and
        /// SetTitleBar places it at the end of the window title.
        /// </summary>
        private string _expiryText = string.Empty;
        /// <summary>
        /// Runs the whole startup sequence under a wait cursor. UI styling and providers come
        /// first, then the exception path, logon, launcher, preload, window position, home page,
        /// settings, menus, navigation and hub. Any exception sets ExitRequested, and an exiting
        /// session is disconnected from its company at the end.
        /// </summary>
        private void InitialiseDesktopForm()
        {
            Program.SetSplashStatusMessage("Initialise Desktop Form");
            DoubleBuffered = true;
            Application.UseWaitCursor = true;

            try
            {
                //UI Settings
                ConfigureUI();

                //set the application exception path before anything else
                Program.SetSplashStatusMessage("Setting Exception Path");
                if (string.IsNullOrEmpty(StandardDesktop.Properties.Settings.Default.ExceptionPath))
                {
                    ExceptionManager.ExceptionPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }
                else
                {
                    // The ExceptionPath setting holds a file path; only its directory is used.
                    ExceptionManager.ExceptionPath = Path.GetDirectoryName(StandardDesktop.Properties.Settings.Default.ExceptionPath);
                }

                // Passing 0 makes Logon use the company saved in the ActiveCompany setting.
                if (!Logon(0))
                {
                    ExitRequested = true;
                }
                else
                {
                    SetLauncherOptions();
                    // The result is not acted on; an invalid reporting engine only shows a
                    // warning, and startup continues.
                    CheckVersionReportingEngine();
                    // ExitRequested may already be set here, by a refused trial prompt or by a
                    // failed session check during Logon.
                    if (!ExitRequested)
                    {
                        Program.SetSplashStatusMessage("Performing Preload");
                        Preloader.Preload();

                        if (FavouritesCentre.IsConnected)
                        {
                            FavouritesCentre.Provider.FavouriteAdded += Provider_FavouriteAdded;
                            FavouritesCentre.Provider.FavouriteDeleted += Provider_FavouriteDeleted;
                            FavouritesCentre.Provider.HomepageFavouritesChanged += Provider_HomepageFavouritesChanged;
                        }

                        //restore desktop
                        RestoreDesktopSizeAndPosition();

                        SetTitleBar();

                        //launch homepage
                        DisplayUserHomePage(true);

                        NavigateToApplicationHomePage();

                        //call external URL webpage to keep connection alive.
                        ConfigureKeepAliveWebBrowserPolling();

                        // From here on every home page decision treats the session as a repeat
                        // run, so a later company change restores the custom start action.
                        IsFirstRunOfDay = false;
                        // get settings
                        ReadSettings();

                        AddPermissionSensitiveMenuItems();

                        InitialReportingService();

                        Program.SetSplashStatusMessage("Initialising Menu");
                        // The provider created in ConfigureUI is cast to reach its form. The Load
                        // handler's ConfigureNavigationCentreUI depends on both fields set here.
                        navigationCentreForm = (((NavigationCentreProvider)NavigationCentre.Provider).NavigationCentreForm);
                        navigationCentre = navigationCentreForm.navigationCentreList;
                        snappedMenuControl.Initialise();

                        if (StandardDesktop.Properties.Settings.Default.FavouritesOnStart)
                        {
                            navigationCentre.DisplayFavourites();
                        }

                        this.Refresh();

                        if (NavigationCentre.IsConnected)
                        {
                            NavigationCentre.Provider.PersistentStateChanged += new EventHandler<PersistentStateChangedEventArgs>(Provider_PersistentStateChanged);
                            NavigationCentre.Provider.ShowHomePageRequested += new EventHandler<ShowHomePageRequestedEventArgs>(Provider_ShowHomePageRequested);
                            NavigationCentre.Provider.ShowSettingsHubRequested += new EventHandler<EventArgs>(Provider_ShowSettingsHubRequested);
                        }


                        Program.SetSplashStatusMessage("Starting Instance Monitor");
                        InstanceWatcher.StartWatching();

                        Program.SetSplashStatusMessage("Configuring Notifications");
                        try
                        {
                            // Toasts are placed 16 pixels inside the form's right edge and 155
                            // pixels below its top, using the position at the moment they are
                            // shown.
                            Action<string> toast = (msg) => ToastNotificationController.ShowNotification(new ToastNotification("Excel Reports", msg, ToastStatus.Success) { BottomRightLocation = new Point(Location.X + this.Width - 16, this.Top + 155) }, this);
                            Action<string> toastError = (msg) => ToastNotificationController.ShowNotification(new ToastNotification("Excel Reports", msg, ToastStatus.Error) { BottomRightLocation = new Point(Location.X + this.Width - 16, this.Top + 155) }, this);

                            HubClient = HubClient.Instance;
                            // Only completed report jobs raise a toast. BeginInvoke moves the
                            // toast onto the UI thread because the hub callback can arrive on
                            // another thread.
                            HubClient.LRPCompleted = (data) =>
                            {
                                if (data.JobType == JobType.Report)
                                    this.BeginInvoke(toast, data.Message);
                            };
                            HubClient.LRPErrored = (data) =>
                            {
                                if (data.JobType == JobType.Report)
                                    this.BeginInvoke(toastError, data.Message);
                            };
                            HubConnect();
                        }
                        catch (Exception ex)
                        {
                            // A hub failure only informs the user; startup carries on without
                            // report toasts.
                            MessageBox.Show(string.Format("Communications could not be established with the hub ({0})", ex.Message));
                        }

                        // The analytics payload is the form's type name plus a one-entry
                        // dictionary that maps that name to the active theme file.
                        object[] parameters = new object[]
                                                  {
                                                      this.GetType().FullName, 
                                                      new Dictionary<string, object> {
                                            { this.GetType().FullName, StandardDesktop.Properties.Settings.Default.ActiveThemeFile }}
                                                  };
                        TrackingControllerBase.UpdateAnalytics(TrackingUpdateType.UpdateAccountDetails, parameters);

                        LaunchPad();


                        StartupTimer.Stop();
                    }
                }
            }
            catch (Sage.Common.Exceptions.ApplicationException ex)
            {
                //known application exceptions
                ApplicationFactory.CurrentApplication().ExceptionHandler(ex);
                // Known application exceptions go to the application's own handler and abort
                // startup.
                ExitRequested = true;
            }
            catch (Exception ex)
            {
                // Exceptions from asynchronous reporting calls arrive wrapped, so the inner
                // application exception is unwrapped and handled the same way.
                Sage.Common.Exceptions.ApplicationException applicationException = ex.InnerException as Sage.Common.Exceptions.ApplicationException;
                if (applicationException != null)
                    //known application exceptions handled this way due to async reporting calls
                    ApplicationFactory.CurrentApplication().ExceptionHandler(applicationException);
                else
                    //unexpected exceptions
                    ExceptionManager.HandleUnexpectedException(ex);
                
                ExitRequested = true;
            }
            finally
            {
                Application.UseWaitCursor = false;
            }

            // Startup ended in an exit, so the company connection made during logon is released.
            if (ExitRequested)
            {
                SAAClientAPI.DisconnectCompany();
            }
        }

        /// <summary>
        /// Builds the launchpad manager and registers named query answers: the settings file path,
        /// and the serial number and product variant only when they are available. It also
        /// registers an education flag, the product version and a show-window handler, then
        /// launches it against this window's handle.
        /// </summary>
        private void LaunchPad()
        {
            sgLaunchpad.IClientProxy clientProxy = new sgLaunchpad.ClientProxy();
            sgLaunchpad.ILaunchpadConfigManager launchpadConfigManager = new AccountsLaunchPadConfigManager();
            sgLaunchpad.IServerManager serverManager = new sgLaunchpad.ServerManager();
            sgLaunchpad.IHostWindowManager hostWindowManager = new sgLaunchpad.HostWindowManager();
            sgLaunchpad.LaunchpadManager launchpadManager = new sgLaunchpad.LaunchpadManager(clientProxy, launchpadConfigManager, serverManager, hostWindowManager, true, true);
            // The settings file lives under the user's local application data folder.
            string launchpadSettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Sage\Sage200\LaunchpadSettings.xml");

            launchpadManager.RegisterHandler(new QueryClientHandler("LaunchpadSettingsFile", launchpadSettingsFile));
            var licence = Sage.Accounting.Application.Licence;
            if (licence.SoftwareEntitlement != null)
            {
                string serialNumber = licence.SoftwareEntitlement.SoftwareSerialNumber;
                launchpadManager.RegisterHandler(new QueryClientHandler("SerialNumber", serialNumber));
            }
            var trackingConfiguration = SAAClientAPI.GetTrackingConfiguration();
            if (trackingConfiguration != null)
            {
                string productVariant = trackingConfiguration.InstallationType;
                launchpadManager.RegisterHandler(new QueryClientHandler("ProductVariant", productVariant));
            }
            bool isEducationEnabled = Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.Education);
            launchpadManager.RegisterHandler(new QueryClientHandler("EducationEnabled", isEducationEnabled.ToString()));

            string productVersion = Sage.Accounting.Application.VersionString;
            launchpadManager.RegisterHandler(new QueryClientHandler("ProductVersion", productVersion));

            launchpadManager.RegisterHandler(new ShowWindowClientHandler(launchpadManager, this.Handle, 1));
            launchpadManager.Launch(Handle, 1, false, string.Empty, true);
        }

        private System.Windows.Forms.Timer _hiddenTimer;
        /// <summary>
        /// Navigates the keep-alive page once straight away, then repeats it every 300000 ms, which
        /// is five minutes.
        /// </summary>
        private void ConfigureKeepAliveWebBrowserPolling()
        {
            this.DesktopWindowManager.KeepAliveNavigate();
            _hiddenTimer = new System.Windows.Forms.Timer();
            _hiddenTimer.Interval = 300000;
            _hiddenTimer.Tick += new EventHandler(timer_Tick);
            _hiddenTimer.Start();
        }

        /// <summary>
        /// The timer is stopped during navigation so that a slow request cannot overlap the next
        /// tick. The finally restarts it even after an error, so polling continues.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                _hiddenTimer.Stop();
                this.DesktopWindowManager.KeepAliveNavigate();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
            finally
            {
                _hiddenTimer.Start();
            }
        }

        /// <summary>
        /// Reading ReportingProxy makes the reporting application use this form as its main window.
        /// The returned value is not needed.
        /// </summary>
        private void InitialReportingService()
        {
            Program.SetSplashStatusMessage("Setting up reporting");
            var reportingProxy = ReportingProxy;
        }

       /// <summary>
       /// Skipped when the warning is disabled in settings. A 1x1 bitmap supplies a Graphics object
       /// whose DpiX is compared with 96; any other value shows ScreenSizePrompt modally with the
       /// measured DPI.
       /// </summary>
       private void CheckScreenSize()
        {
            if (!StandardDesktop.Properties.Settings.Default.ScreenSizeWarningDisabled)
            {
                using (Bitmap screenTestBitmap = new Bitmap(1, 1))
                {
                    using (Graphics screenTestGraphics = Graphics.FromImage(screenTestBitmap))
                    {
                        if (screenTestGraphics.DpiX != UNCUSTOMISED_SCREEN_SIZE)
                        {
                            ScreenSizePrompt prompt = new ScreenSizePrompt(screenTestGraphics.DpiX.ToString());
                            prompt.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Awaits the survey lookup on a background thread, then resumes on the UI thread to
        /// prompt. A null or empty id means there is no survey, and only errors from the prompt
        /// itself are caught here.
        /// </summary>
        private async Task CheckForNewSurvey()
        {
            string surveyID = await CheckForNewSurveyAsync();
            if (!string.IsNullOrEmpty(surveyID))
            {
                try
                {
                    SurveyLauncher surveyLauncher = new SurveyLauncher();
                    surveyLauncher.PromptForSurvey(surveyID);
                }
                catch (Exception ex)
                {
                    ExceptionManager.HandleUnexpectedException(ex);
                }
            }
        }

        private async Task<String> CheckForNewSurveyAsync()
        {
            // Task.Run keeps the blocking service call off the UI thread.
            return await Task.Run(() =>
                    {
                        return SAAClientAPI.GetLatestSurveyForUser();
                    });
        }

        /// <summary>
        /// The steps run in order: menu migration, placing the navigation centre according to the
        /// pinned setting, the DPI check, and the survey check, which is started without waiting
        /// for it.
        /// </summary>
        private void MainDesktopForm_Load(object sender, EventArgs e)
        {
            ConfigureUserOwnMenuUpgrade();
            ConfigureNavigationCentreUI(StandardDesktop.Properties.Settings.Default.NavigationCentrePinned);
            CheckScreenSize();
            CheckForNewSurvey();
        }

        /// <summary>
        /// One-time migration of the older per-user menu file into a favourites folder, run while
        /// the UpgradeUserOwnMenu setting is true. With Yes, the file is migrated. With No, or when
        /// no file exists, the flag is cleared and any file deleted without migrating. With Cancel,
        /// everything stays so the question returns next start.
        /// </summary>
        private void ConfigureUserOwnMenuUpgrade()
        {
            DialogResult userAction = DialogResult.None;
            if (StandardDesktop.Properties.Settings.Default.UpgradeUserOwnMenu)
            {
                string userMenuFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CURRENT_USER_MENU_PATH);
                if (File.Exists(userMenuFilePath))
                {
                    userAction = UpgradeMessageBox.Show();
                    if (userAction == DialogResult.Yes)
                    {
                        Schema.Menu.V5_1.UserMenuDefinition oldUserMenu = null;
                        using (FileStream fileStream = new FileStream(userMenuFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            // XmlResolver is null, so the reader resolves no external entities or
                            // DTDs while the file is deserialised.
                            using (XmlReader reader = new XmlTextReader(fileStream) { XmlResolver = null })
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(Schema.Menu.V5_1.UserMenuDefinition));
                                oldUserMenu = (Schema.Menu.V5_1.UserMenuDefinition)serializer.Deserialize(reader);
                            }
                        }
                        // Every migrated item goes under one new root folder in the active user's
                        // favourites.
                        var folder = SAAClientAPI.AddFolderToFavourites("Migrated User Own Menu", null, SessionContextValues.ActiveUserNumber);
                        var configurableNameService = ApplicationFactory.CurrentApplication().ConfigurableNameService;
                        // Top-level positions start at 1 here, while BuildMenu numbers the
                        // children of each folder from 0.
                        int position = 1;
                        using (_progressForm = new ProgressForm())
                        {
                            _progressForm.CancelButtonVisible = false;
                            _progressForm.Description = "Migrating user own menu to favourites.";
                            // The progress maximum counts every option at every depth, matching
                            // the single increment BuildMenu makes per option.
                            _progressForm.Maximum = GetOptionsCount(oldUserMenu.Options);
                            _progressForm.Show();

                            foreach (var option in oldUserMenu.Options)
                            {
                                BuildMenu(option, folder.FavouriteID, position, configurableNameService);
                                position++;
                            }
                        }
                        // Resetting the provider makes the navigation UI reload the favourites
                        // just written through the service.
                        if (FavouritesCentre.IsConnected) FavouritesCentre.Provider.Reset();
                    }
                }

                // Cancel skips this block, so the flag and the file are left for the next start.
                if (userAction != DialogResult.Cancel)
                {
                    // Remove 5.0 user own menu config parameter and delete issues menu file (if exists)
                    StandardDesktop.Properties.Settings.Default.UpgradeUserOwnMenu = false;
                    StandardDesktop.Properties.Settings.Default.Save();

                    // Delete 5.0 menu file (if exists)
                    try
                    {
                        // A failed delete is ignored, because the flag is already cleared and the
                        // file will not be read again.
                        File.Delete(userMenuFilePath);
                    }
                    catch
                    {
                        //nothing to do as we couldn't delete the file for some reason.
                    }
                }
            }
        }

        /// <summary>
        /// Counts options recursively, each option once plus all its descendants. Two top-level
        /// options where one has three children give 5.
        /// </summary>
        private int GetOptionsCount(Schema.Menu.V5_1.MenuOption[] menuOptions)
        {
            int result = 0;
            foreach (var menuOption in menuOptions)
            {
                result++;
                if (menuOption.Options != null && menuOption.Options.Count() > 0)
                {
                    result += GetOptionsCount(menuOption.Options);
                }
            }
            return result;
        }

        /// <summary>
        /// Shared with BuildMenu for the duration of the migration's using block only; it is
        /// disposed once the migration ends.
        /// </summary>
        private ProgressForm _progressForm;
        /// <summary>
        /// Recursively writes one option and its children into favourites, advancing the progress
        /// bar once per option. DoEvents lets the progress form repaint during the synchronous
        /// service calls. Folders become favourite folders, and items become favourites keyed by
        /// the parameter matching their option type.
        /// </summary>
        private void BuildMenu(Schema.Menu.V5_1.MenuOption option, long? parentID, int indexPosition, IConfigurableNameService configurableNameService)
        {
            _progressForm.Current++;
            Application.DoEvents();

            // Stays null for non-folder options, so any children they have are added with no
            // parent folder.
            long? id = null;
            string title = configurableNameService.GetConfigurableName(option.Name);

            if (option.Type == Schema.Menu.V5_1.OptionType.Folder)
            {
                id = parentID;
                // One specific folder id is not recreated. Its children are attached to the
                // folder's parent instead, since id keeps parentID.
                if (option.Guid.ToLower() != "509cd7dc-7d7f-4e0b-8868-1160b7d99a7a")
                {
                    var newFolder = SAAClientAPI.AddFolderToFavourites(title, parentID, SessionContextValues.ActiveUserNumber, indexPosition);
                    id = newFolder.FavouriteID;
                }
            }
            else if (option.Type == Schema.Menu.V5_1.OptionType.Workspace || option.Type == Schema.Menu.V5_1.OptionType.Form)
            {
                if (option.Parameters != null && option.Parameters.Length > 0)
                {
                    var parameterType = option.Parameters.FirstOrDefault(p => p.Type == Schema.Menu.V5_1.ParameterType.FormName);
                    AddFavourite(parameterType, title, option.Type, parentID, indexPosition);

                }
            }
            else if (option.Type == Schema.Menu.V5_1.OptionType.Report)
            {
                if (option.Parameters != null && option.Parameters.Length > 0)
                {
                    var parameterType = option.Parameters.FirstOrDefault(p => p.Type == Schema.Menu.V5_1.ParameterType.Report);
                    AddFavourite(parameterType, title, option.Type, parentID, indexPosition);

                }
            }
            else if (option.Type == Schema.Menu.V5_1.OptionType.ProcessMap)
            {
                if (option.Parameters != null && option.Parameters.Length > 0)
                {
                    var parameterType = option.Parameters.FirstOrDefault(p => p.Type == Schema.Menu.V5_1.ParameterType.ProcessMapName);
                    AddFavourite(parameterType, title, option.Type, parentID, indexPosition);
                }
            }
            else if (option.Type == Schema.Menu.V5_1.OptionType.Command)
            {
                if (option.Parameters != null && option.Parameters.Length > 0)
                {
                    // A command option falls back to its Report parameter when it has no Command
                    // parameter.
                    var parameterType = option.Parameters.FirstOrDefault(p => p.Type == Schema.Menu.V5_1.ParameterType.Command);
                    if (parameterType == null)
                        parameterType = option.Parameters.FirstOrDefault(p => p.Type == Schema.Menu.V5_1.ParameterType.Report);

                    AddFavourite(parameterType, title, option.Type, parentID, indexPosition);

                }
            }

            // GetLength(0) is the count of direct children. Each is numbered from 0 and placed
            // under this option's folder id.
            if (option.Options != null && option.Options.GetLength(0) > 0)
            {
                int childPosition = 0;
                foreach (var childOption in option.Options)
                {
                    BuildMenu(childOption, id, childPosition, configurableNameService);
                    childPosition++;
                }
            }
        }

        /// <summary>
        /// Items with no matching parameter, or a blank value, are skipped without any error.
        /// </summary>
        private static void AddFavourite(Schema.Menu.V5_1.Parameter parameter, string title, Schema.Menu.V5_1.OptionType type, long? parentID, int indexPosition)
        {
            if (parameter != null && !string.IsNullOrWhiteSpace(parameter.Value))
            {
                SAAClientAPI.AddFavourite(parameter.Value, title, GetActionType(type), SessionContextValues.ActiveUserNumber, parentID, indexPosition);
            }
        }

        /// <summary>
        /// Maps legacy option types to launch types. ProcessMap becomes Workspace and Workspace
        /// becomes Form. Any type not listed, Folder included, gives NothingPerformed.
        /// </summary>
        private static ActionType GetActionType(Schema.Menu.V5_1.OptionType optionType)
        {
            ActionType returnValue = ActionType.NothingPerformed;

            switch (optionType)
            {
                case Schema.Menu.V5_1.OptionType.Form:
                    returnValue = ActionType.Form;
                    break;
                case Schema.Menu.V5_1.OptionType.ProcessMap:
                    returnValue = ActionType.Workspace;
                    break;
                case Schema.Menu.V5_1.OptionType.Workspace:
                    returnValue = ActionType.Form;
                    break;
                case Schema.Menu.V5_1.OptionType.WebWorkspace:
                    returnValue = ActionType.WebWorkspace;
                    break;
                case Schema.Menu.V5_1.OptionType.Report:
                    returnValue = ActionType.Report;
                    break;
                case Schema.Menu.V5_1.OptionType.Command:
                    returnValue = ActionType.Command;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Raised by the navigation provider when the user asks for the settings hub.
        /// </summary>
        private void Provider_ShowSettingsHubRequested(object sender, EventArgs e)
        {
            DisplaySettingsHub();
        }

        /// <summary>
        /// The provider chooses which home page type to show.
        /// </summary>
        private void Provider_ShowHomePageRequested(object sender, ShowHomePageRequestedEventArgs e)
        {
            DisplayHomePage(e.PageType);
        }

        /// <summary>
        /// Persists navigation items and favourites, resets the snapped strip whenever the new
        /// state is not pinned, then re-lays out the window for that state.
        /// </summary>
        private void Provider_PersistentStateChanged(object sender, PersistentStateChangedEventArgs e)
        {
            if (NavigationCentre.IsConnected)
                NavigationCentre.Provider.SaveItems();
            if (FavouritesCentre.IsConnected)
                FavouritesCentre.Provider.SaveFavourites();


            if (e.State != NavigationCentreState.Pinned)
            {
                snappedMenuControl.Reset();
            }

            ConfigureNavigationCentre(e.State);
        }

        /// <summary>
        /// Only the Pinned and Unpinned states change the layout; any other state leaves it as it
        /// is.
        /// </summary>
        private void ConfigureNavigationCentre(NavigationCentreState state)
        {
            switch (state)
            {
                case NavigationCentreState.Pinned:
                    ConfigureNavigationCentreUI(true);
                    break;
                case NavigationCentreState.Unpinned:
                    ConfigureNavigationCentreUI(false);
                    break;
            }
        }

        /// <summary>
        /// Unpinned, the navigation form is detached into a hidden top-level window that shows its
        /// right edge. Pinned, it is docked inside the splitter's left panel. In both cases the
        /// splitter width is restored from settings, the left panel collapses when unpinned, and
        /// the snapped strip shows only then.
        /// </summary>
        private void ConfigureNavigationCentreUI(bool pinned)
        {
            if (!pinned)
            {
                navigationCentreForm.Visible = false;
                // Parent must be cleared before TopLevel can be set to true on a form that is
                // currently a child control.
                navigationCentreForm.Parent = null;
                navigationCentreForm.TopLevel = true;
                navigationCentreForm.panelRightEdge.Visible = true;
                this.Focus();
            }
            else
            {
                // TopLevel must be false before the form can be added to
                // panelSplitterNavigationCentre.
                navigationCentreForm.TopLevel = false;
                navigationCentreForm.Dock = DockStyle.Fill;
                panelSplitterNavigationCentre.Controls.Add(navigationCentreForm);
                navigationCentreForm.Visible = true;
                navigationCentreForm.panelRightEdge.Visible = false;
            }
            navigationCentre.ConfigurePinButtons(!pinned);
            navigationCentre.ConfigureForDesktopHosting(true);
            navigationCentre.Pinned = pinned;
            panelSnappedMenu.Visible = !pinned;
            splitContainer1.SplitterDistance = StandardDesktop.Properties.Settings.Default.DesktopSplitterDistance;
            splitContainer1.Panel1Collapsed = !pinned;

            // Saved at once, so a restart reproduces the same pinned state.
            StandardDesktop.Properties.Settings.Default.NavigationCentrePinned = pinned;
            StandardDesktop.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Only trial licences, with an entitlement and a real expiry date, are checked. An expired
        /// trial prompts on every third day after expiry and never forces an exit. A running trial
        /// prompts at 7, 3 and 1 days left, and answering No exits and opens the purchase site.
        /// Trial sites also get expiry text for the title bar.
        /// </summary>
        private void CheckExpiryDateOfTrialSite()
        {
            DialogResult result = DialogResult.No;
            CustomerEntitlement customer = SAAClientAPI.Licence.CustomerEntitlement;
            if (customer != null && customer.ExpiryDate != DateTime.MinValue)
            {
                //we allow certain days over trial to run, else exit
                if (Clock.Now > customer.ExpiryDate)
                {
                    // Whole days since expiry: 0, 3, 6 and so on prompt, while 4 days gives 4 % 3
                    // = 1 and shows nothing.
                    if ((Clock.Now - customer.ExpiryDate).Days % THREEDAYSTOEXPIRY == 0)
                    {
                        result = SageMessageBox.Show("We’re sorry but your trial period has now expired.\nDo you want to open the Try and Buy website?", StandardDesktop.Properties.Settings.Default.ApplicationName,
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }

                    if (result == DialogResult.Yes)
                    {
                        OpenTryAndBuy();
                    }
                }
                else
                {
                    //running trial
                    if (customer.DaysLeftToExpire == SEVENDAYSTOEXPIRY || customer.DaysLeftToExpire == THREEDAYSTOEXPIRY || customer.DaysLeftToExpire == ONEDAYTOEXPIRY)
                    {
                        // Example: 3 days left reads "3 days", while 1 day left drops the plural
                        // "s".
                        string daysText = (customer.DaysLeftToExpire == ONEDAYTOEXPIRY) ? string.Empty : "s";
                        string textStart = "This trial will expire in {0} day{1}. Do you want to open Sage 200 or go to our Try and Buy website?\n\n";
                        string textContinue = "To open Sage 200, click Yes. To go to the Try and Buy website, click No.";

                        result = SageMessageBox.Show(string.Format(textStart + textContinue, customer.DaysLeftToExpire, daysText), StandardDesktop.Properties.Settings.Default.ApplicationName,
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (result == DialogResult.No)
                        {
                            ExitRequested = true;
                            OpenTryAndBuy();
                        }
                    }
                }

                // Appended with +=, so a second call in the same session would repeat the text;
                // PostLoginProcess calls this method only on the first logon.
                _expiryText += string.Format("(Trial expires on {0})", customer.ExpiryDate);
            }
        }

        /// <summary>
        /// Opens a fixed purchase web address through the shell.
        /// </summary>
        private void OpenTryAndBuy()
        {
            System.Diagnostics.Process.Start(@"http://trial.example/try-and-buy");
        }

        /// <summary>
        /// Shows the configuration assistant to users with access to the configuration feature.
        /// Confirming completion marks the configuration done and clears ExitRequested. Cancelling,
        /// or lacking access, sets ExitRequested. The wait cursor is switched off while the dialog
        /// is up and restored in finally.
        /// </summary>
        private void ShowConfigurationAssistant()
        {
            try
            {
                // Check permissions beforehand
                bool hasAccess = false;
                SAADesktopAPI.HasUserAccessToFeature(SessionContextValues.ActiveUserNumber, "ECDBD890-D956-4025-B51A-27DFF9BF2DB9", out hasAccess);
                
                Application.UseWaitCursor = false;

                // Config must be ready to display UI
                Program.DesktopReady = true;

                if (hasAccess)
                {
                    using (ConfigurationAssistantForm form = new ConfigurationAssistantForm())
                    {
                        form.ShowDialog();
                        if (form.ConfirmedComplete)
                        {
                            var configAssistantFactory = SYSConfigAssistantsFactory.Factory;
                            var configAssistant = configAssistantFactory.CreateNew();

                            configAssistant.ConfirmComplete();
                            ExitRequested = false;
                        }
                        else
                        {
                            ExitRequested = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Only Administrators can configure the system to be ready for use."
                        , StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ExitRequested = true;
                }

            }
            finally
            {
                Application.UseWaitCursor = true;
            }
        }

        /// <summary>
        /// Used by WndProc to forward print notifications to the spooler window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage( IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Returns nonzero when the window is minimised; ShowSpooler restores it in that case.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        private static extern int IsIconic(IntPtr hWnd);

        /// <summary>
        /// ShowSpooler calls this with SW_RESTORE (9) to bring a minimised spooler back.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Checks report designer access on a background task, then continues on the UI
        /// synchronisation context so the menu is changed on the UI thread. A failed check is
        /// logged and leaves the item in place; a denied check removes it.
        /// </summary>
        private void AddPermissionSensitiveMenuItems()
        {
            Program.SetSplashStatusMessage("Adding Menu Items");
            Task desktopIdTask = Task.Factory.StartNew(() =>
                                                           {
                                                               bool hasAccess = false;
                                                               SAADesktopAPI.HasUserAccessToFeature(SessionContextValues.ActiveUserNumber, "c7460018-11e9-4235-b6e7-2b1cf4a1b47d", out hasAccess);
                                                               return hasAccess;
                                                           }).ContinueWith(t =>
                                                           {
                                                               if (t.IsFaulted)
                                                               {
                                                                   _logger.Error(t.Exception.GetBaseException().Message, t.Exception);
                                                                   return;
                                                               }

                                                               if (!t.Result && contextMenuStripTools.Items.Contains(runSageReportDesignerToolStripMenuItem1))
                                                                   contextMenuStripTools.Items.Remove(runSageReportDesignerToolStripMenuItem1);
                                                           }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Copies three saved user preferences into the session context, where the properties above
        /// and other forms read them. It runs at startup and after each company change.
        /// </summary>
        internal void ReadSettings()
        {
            Program.SetSplashStatusMessage("Reading Settings");
            ShowUA = StandardDesktop.Properties.Settings.Default.ShowUA;
            DesktopListRowHeightAdjustment = StandardDesktop.Properties.Settings.Default.DesktopListRowHeightAdjustment;
            NotificationsDisabled = StandardDesktop.Properties.Settings.Default.NotificationsDisabled;
        }

        /// <summary>
        /// Applies theme colours and header icons, resets CurrentView, gives both context menus the
        /// custom renderer and creates both providers. It then adjusts the tools menu: an optional
        /// form-labels item, the workspace designer hidden on the portal, the operation times item
        /// kept only when its library is present, and the web portal link hidden.
        /// </summary>
        private void ConfigureUI()
        {
            Program.SetSplashStatusMessage("Configuring UI");
            Color lightHeader = ThemeSupport.GetSageUIColour(SageUIColour.Header); //medium grey
            Color neutral = ThemeSupport.GetSageUIColour(SageUIColour.Neutral); //light grey
            Color white = ThemeSupport.GetSageUIColour(SageUIColour.PrimaryBackground);
            Color lightEdge = ThemeSupport.GetSageUIColour(SageUIColour.Border);

            this.BackColor = white;
            panelMain.BackColor = white;

            panelDesktopContentContainer.BackColor = white;
            panelHeader.BackColor = lightHeader;
            labelHeaderTitle.ForeColor = neutral;
            splitContainer1.BackColor = lightHeader;
            splitContainer1.Panel1.BackColor = white;
            splitContainer1.Panel2.BackColor = white;
            panelRecent.BackColor = white;
            panelSplitterNavigationCentre.BackColor = white;
            panelRecentSeparator.BackColor = lightEdge;
            panelHeaderLine.BackColor = lightEdge;
            panelContentAreaLeftEdge.BackColor = lightEdge;
            panelSnappedMenu.BackColor = white;

            if (ThemeSupport.ActiveTheme == ActiveTheme.Dark)
            {
                buttonSpooler.Image = Properties.Resources._16px_Spooler_Dark;
                buttonTools.Image = Properties.Resources._16px_Cog_Dark;
                buttonHelp.Image = Properties.Resources._16px_Help_Dark;
                buttonIdeasHub.Image = Properties.Resources._16px_IdeasHub_Dark;
            }
            else
            {
                buttonSpooler.Image = Properties.Resources._16px_Spooler_Light;
                buttonTools.Image = Properties.Resources._16px_Cog_Light;
                buttonHelp.Image = Properties.Resources._16px_Help_Light;
                buttonIdeasHub.Image = Properties.Resources._16px_IdeasHub_Light;
            }

            CurrentView = View.Home;
            ConfigureMenuStrip(lightHeader);

            // These providers must exist before Logon and the later provider calls in
            // InitialiseDesktopForm.
            FavouritesCentre.Provider = new FavouritesProvider();
            NavigationCentre.Provider = new NavigationCentreProvider();



            //change splash image based on active theme
            string activeTheme = StandardDesktop.Properties.Settings.Default.ActiveThemeFile;
            // Only the exact dark theme file name gets the dark spinner; every other theme file
            // uses the light image.
            switch (activeTheme)
            {
                case "SGSchemeSage200_Dark.xml":
                    pictureBoxSpinner.Image = StandardDesktop.Properties.Resources.Spinner_Dark;
                    break;
                default:
                    // light theme
                    pictureBoxSpinner.Image = StandardDesktop.Properties.Resources.IndeterminateProgress;
                    break;
            }
    
            //add menustrip label screen tool
            if (StandardDesktop.Properties.Settings.Default.ShowFormOutput)
            {
                ToolStripMenuItem outputFormLabelsToolStripMenuItem = new ToolStripMenuItem();
                outputFormLabelsToolStripMenuItem.Name = "outputFormLabelsToolStripMenuItem";
                outputFormLabelsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
                outputFormLabelsToolStripMenuItem.Text = "Output Form Labels";
                outputFormLabelsToolStripMenuItem.Click += new EventHandler(outputFormLabelsToolStripMenuItem_Click);
                contextMenuStripTools.Items.AddRange(new ToolStripItem[] { outputFormLabelsToolStripMenuItem });

                // The menu's size is set by hand after the extra item is added, instead of being
                // recalculated.
                contextMenuStripTools.Size = new System.Drawing.Size(178, 270);//need to be manual
            }

            // Hide Workspace Designer menu option in case of server through web portal
            if (Sage.ObjectStore.ClientPortal.Portal.IsActive)
            {
                runWorkspaceDesignerToolStripMenuItem.Visible = false;
            }
                
            // Becomes true only when the library file is found, which happens only off the portal.
            // The item is removed from the tools menu otherwise.
            bool operationTimesFlag = false;

            if (!Sage.ObjectStore.ClientPortal.Portal.IsActive)
            {
                try
                {
                    // For Sage Manufacturing
                    string aldeviaufacturingLegacyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sage.Manufacturing.Legacy.dll");
                    if (System.IO.File.Exists(aldeviaufacturingLegacyPath))
                    {
                        operationTimesFlag = true;
                        runOperationTimesToolStripMenuItem.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    operationTimesFlag = false;
                    _logger.Error(ex);
                }
            }

            // Links to web portal must be hidden as no end point can handle them for now.
            goToWebPortalWebPageToolStripMenuItem.Visible = false;
            if (!operationTimesFlag && contextMenuStripTools.Items.Contains(runOperationTimesToolStripMenuItem))
                contextMenuStripTools.Items.Remove(runOperationTimesToolStripMenuItem);
        }

        /// <summary>
        /// Fills the search tags of the open forms on demand.
        /// </summary>
        private void outputFormLabelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchTagManager.PopulateSearchTags();
        }

        /// <summary>
        /// One renderer instance styles both the tools menu and the installers submenu.
        /// </summary>
        private void ConfigureMenuStrip(Color headerBarBackgroundColour)
        {
            MenuStripRenderer renderer = new MenuStripRenderer();
            contextMenuStripTools.Renderer = renderer;
            contextMenuStripInstallers.Renderer = renderer;
        }

        /// <summary>
        /// Handles "/uri=" arguments. SummaryPage URIs become drill-down launches. Other URIs open
        /// the settings hub when the path names SettingsForm; otherwise they launch a form,
        /// workspace or report chosen by the query. Any error, including an unknown type, is logged
        /// and stops processing the remaining arguments.
        /// </summary>
        internal void ProcessArguments(IEnumerable<string> args)
        {
            try
            {
                foreach (string arg in args)
                {
                    // -= Hardcoded values use for both prefixes =-

                    if (arg.StartsWith("/uri=SummaryPage"))
                    {
                        Uri uri = new Uri(arg.Substring(5));
                        LaunchAction actionObject = new LaunchAction("Drill down", "", ActionType.DrillDown);
                        // Continuing: PathAndQuery "/f/p.xml?id=5" has ".xml" at index 4, so
                        // queryStart is 8. The security id becomes "/f/p.xml" and the action
                        // becomes "?id=5".
                        int queryStart = uri.PathAndQuery.IndexOf(".xml") + 4;
                        actionObject.SecurityID = uri.LocalPath.Substring(0, queryStart);
                        actionObject.Action = uri.PathAndQuery.Substring(queryStart);
                        // Drill-down launches open in a separate window, not inside the desktop.
                        LaunchAction(actionObject, false);
                    }
                    else if (arg.StartsWith("/uri=")) //http://host/<object type, object path to launch/<query: [form|workspace|report|desktopview]>
                    {
                        Uri uri = new Uri(arg.Substring(5));
                        string path = uri.LocalPath;

                        if (path == typeof(SettingsForm).FullName)
                        {
                            UriSchemeRequestInProgress = true;
                            DisplaySettingsHub();
                        }
                        else
                        {
                            bool isWorkspace = false;
                            // The query is expected as "?type=..."; removing those six characters
                            // leaves the type, so "?type=workspace" gives "workspace".
                            string type = uri.Query.Substring(6);
                            ActionType actionType;

                            switch (type)
                            {
                                case "form": 
                                    actionType = ActionType.Form; 
                                    break;
                                case "workspace":
                                    actionType = ActionType.Workspace;
                                    isWorkspace = true;
                                    break;
                                case "report":
                                    actionType = ActionType.Report;
                                    break;
                                default:
                                    throw new Exception("Invalid URI.");
                            }

                            LaunchAction actionObject = new LaunchAction(string.Empty, path, actionType);
                            // Only workspaces are hosted inside the desktop; forms and reports
                            // from a URI open separately.
                            LaunchAction(actionObject, isWorkspace);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error("URI Scheme, error: " + e.Message);
            }
        }

        #region Close / Exit

        /// <summary>
        /// Runs every shutdown step in order. It cancels the close while launched windows are open,
        /// then stops preload and instance watching, saves window and user settings, hides the
        /// window, and terminates providers, the hub, the messenger, the launcher and the window
        /// manager. Finally it disposes the home page, logs off the web session and disconnects.
        /// </summary>
        private void DesktopFormClosing(CancelEventArgs e)
        {
            FormClosingEventArgs formClosing = e as FormClosingEventArgs;
            // During a Windows shutdown, settings-save errors are not shown, so no dialog blocks
            // the shutdown.
            bool shutDown = formClosing != null && formClosing.CloseReason == CloseReason.WindowsShutDown;

            bool canClose = CanClose();
            if (!canClose)
            {
                e.Cancel = true;
                return;
            }

            //SAA Close tasks.
            Preloader.Abort();
            InstanceWatcher.StopWatching();

            try
            {
                // save position 
                SaveDesktopSizeAndPosition();

                //save settings
                StandardDesktop.Properties.Settings.Default.LastUsedLandingPage = LandingPage;
                // Saves the current company so the next Logon(0) selects it again.
                StandardDesktop.Properties.Settings.Default.ActiveCompany = SessionContextValues.CompanyNumber;
                StandardDesktop.Properties.Settings.Default.ShowUA = ShowUA;
                // Favourites open at the next start only if they were the visible view and the
                // provider holds more than one favourite.
                StandardDesktop.Properties.Settings.Default.FavouritesOnStart = (navigationCentre.CurrentView == Sage.MMS.Controls.CombinedNavigationControl.View.Favourites && FavouritesCentre.Provider.Favourites.Count > 1);
                StandardDesktop.Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                if (!shutDown)
                {
                    ExceptionManager.HandleUnexpectedException(ex);
                }
            }

            // Hiding first keeps the window from repainting while the components behind it are
            // torn down.
            this.Hide();

            if (FavouritesCentre.IsConnected)
            {
                FavouritesCentre.Provider.Terminate();
            }
            if (NavigationCentre.IsConnected)
            {
                NavigationCentre.Provider.Terminate();
            }
            HubDisconnect();

            ApplicationFactory.CurrentApplication().StopMessenger();
            TerminateLauncher();

            this.DesktopWindowManager.Terminate();

            // Make sure the webControl does not try and reference the settings etc after they have been closed
            ApplicationHomePage.Stop();
            ApplicationHomePage.Dispose();
            _applicationHomePage = null;

            if (ApplicationFactory.CurrentApplication() != null)
            {
                SecurityHelper.WebLogoff();

                // stop any timers
                ApplicationFactory.CurrentApplication().Disconnect();
            }
        }

        /// <summary>
        /// Returns false, and shows a warning owned by this window, while any launched window is
        /// still tracked. ChangeCompany and closing both depend on this check.
        /// </summary>
        private bool CanClose()
        {
            bool returnValue = true;

            if (HasOpenedForms())
            {
                returnValue = false;
            }

            if (!returnValue)
            {
                MessageBox.Show(this, "There is at least one window still open.\n\nPlease close all remaining windows before exiting.", StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return returnValue;
        }

        /// <summary>
        /// Handles of windows opened through the launcher. Launch_ItemLaunched adds them and
        /// Launch_ItemClosed removes them, and being a set makes repeated adds harmless.
        /// </summary>
        private readonly HashSet<IntPtr> _openedForms = new HashSet<IntPtr>();

        private bool HasOpenedForms()
        {
            return _openedForms.Count > 0;
        }

        /// <summary>
        /// Saves the splitter width, window state and pinned state. For a maximised or minimised
        /// window it saves RestoreBounds, the normal-state size and position, so that restoring
        /// does not reproduce the maximised bounds.
        /// </summary>
        private void SaveDesktopSizeAndPosition()
        {
            var properties = StandardDesktop.Properties.Settings.Default;
            properties.DesktopSplitterDistance = splitContainer1.SplitterDistance;
            properties.DesktopState = this.WindowState;
            properties.NavigationCentrePinned = !splitContainer1.Panel1Collapsed;

            //if form is maximized, we need save the current size of restored window(RestoreBounds), 
            //it should be the size before form maximized. 
            if (this.WindowState == FormWindowState.Normal)
            {
                properties.DesktopSize = this.Size;
                properties.DesktopLocation = this.Location;
            }
            else
            {
                properties.DesktopSize = this.RestoreBounds.Size;
                properties.DesktopLocation = this.RestoreBounds.Location;
            }

            properties.Save();
        }

        /// <summary>
        /// Restores the saved size and position, clamped onto the current screens. Negative
        /// coordinates become 0. The window is pulled back when it would extend past the furthest
        /// right or bottom edge of all screens: with a maximum right edge of 1920, width 1000 and
        /// saved X 1500, X becomes 920. A saved minimised state is not restored.
        /// </summary>
        private void RestoreDesktopSizeAndPosition()
        {
            Program.SetSplashStatusMessage("Restoring Window");
            var properties = StandardDesktop.Properties.Settings.Default;
            this.Size = properties.DesktopSize;
            var point = properties.DesktopLocation;
            if (point.X < 0) point.X = 0;
            if (point.Y < 0) point.Y = 0;

            //avoid restore to the location that out of the current screens
            int maxRight = 0;
            int maxBottom = 0;
            foreach (Screen screen in Screen.AllScreens)
            {
                maxRight = Math.Max(maxRight, screen.Bounds.Right);
                maxBottom = Math.Max(maxBottom, screen.Bounds.Bottom);
            }

            if (point.X + Size.Width > maxRight)
            {
                point.X = maxRight - Size.Width;
            }
            if (point.Y + Size.Height > maxBottom)
            {
                point.Y = maxBottom - Size.Height;
            }

            this.Location = point;
            if (properties.DesktopState != FormWindowState.Minimized)
            {
                this.WindowState = properties.DesktopState;
            }
            splitContainer1.SplitterDistance = properties.DesktopSplitterDistance;
        }

        #endregion

        #region lauch web portal & Self-Service

        private void goToSelfServiceWebPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The address comes from the client app setting SelfServiceRootUri and is opened
                // through the shell.
                string selfServiceUri = ConfigurationHelper.ClientAppSettings["SelfServiceRootUri"];
                System.Diagnostics.Process.Start(selfServiceUri);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        private void goToWebPortalWebPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads WebPortalRootUri in the same way; the menu item is hidden by ConfigureUI.
                string webPortalUri = ConfigurationHelper.ClientAppSettings["WebPortalRootUri"];
                System.Diagnostics.Process.Start(webPortalUri);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Starts the hub client on a thread-pool task so connecting never blocks the UI thread.
        /// Errors are logged as warnings only.
        /// </summary>
        private void HubConnect()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    HubClient.Start();
                }
                catch (Exception e)
                {
                    _logger.Warn("HubConnect, error: " + e.Message);
                }
            });
        }

        /// <summary>
        /// Stops the hub client synchronously; a failure is logged as a warning and otherwise
        /// ignored.
        /// </summary>
        private void HubDisconnect()
        {
            try
            {
                HubClient.Stop();
            }
            catch (Exception e)
            {
                _logger.Warn("HubDisconnect, error: " + e.Message);
            }
        }

        /// <summary>
        /// Shows a conflict warning when the report designer version check fails, and returns the
        /// result of that check.
        /// </summary>
        private bool CheckVersionReportingEngine()
        {
            bool isValid = ReportDesignerVersionCheck.IsValid;

            //If we've detected an invalid version we need to show a warning message.
            if (!isValid)
            {
                string text = "There is a conflict with another application on your PC.\nYou can continue to use Sage 200 but you will be unable to run reports.";
                ReportDesignerVersionCheck.ShowMessageBox(text);
            }
            return isValid;
        }

        /// <summary>
        /// Copies the full path of the operation times executable, built from the assembly's folder
        /// and the OperationTimesExecutable setting, to the clipboard instead of running it.
        /// </summary>
        private void runOperationTimesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), StandardDesktop.Properties.Settings.Default.OperationTimesExecutable));
                SageMessageBox.Show("The Operation Times command has been copied to the clipboard.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                SageMessageBox.Show("The Operation Times command could not be copied to the clipboard due to an error.\r\n\r\nAdditional information:\r\n\r\n" + ex.Message, "Sage Operation Times Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Launching

        /// <summary>
        /// The instance watcher is created on first access, shared by StartWatching at startup and
        /// StopWatching at close.
        /// </summary>
        private InstanceWatcher InstanceWatcher
        {
            get
            {
                if (_instanceWatcher == null)
                {
                    _instanceWatcher = new InstanceWatcher();
                }
                return _instanceWatcher;
            }
        }

        internal NetLauncher Launcher
        {
            [DebuggerStepThrough]
            get { return _netLaunch; }
        }

        /// <summary>
        /// Creates the static launcher with availability callbacks, the application and the
        /// substitution parameters. It hooks the launched and closed events that track windows, and
        /// routes the static LaunchRequested events of the four list types to LaunchAction;
        /// TerminateLauncher removes those same four subscriptions.
        /// </summary>
        private void SetLauncherOptions()
        {
            Program.SetSplashStatusMessage("Setting Launcher Options");
            Hashtable parameters = SetupParams();
            _netLaunch = NetLauncherHelper.Create(new CanLaunch(FindAvailableForm), new CanLaunch(FindAvailableReport), ApplicationFactory.CurrentApplication(), parameters);
            _netLaunch.DefaultInterface = "Sage.MMS.Launcher.Stub";
            _netLaunch.ItemLaunched += new ItemLaunchedEventHandler(Launch_ItemLaunched);
            _netLaunch.ItemClosed += new ItemClosedEventHandler(Launch_ItemClosed);

            FavouritesList.LaunchRequested += LaunchRequestedHandler;
            ActionCentreList.LaunchRequested += LaunchRequestedHandler;
            NavigationCentreList.LaunchRequested += LaunchRequestedHandler;
            BaseForm.LaunchRequested += LaunchRequestedHandler;
        }

        /// <summary>
        /// Placeholder tokens the launcher substitutes with the active session's user and company
        /// values. ChangeCompany rebuilds the table so new launches see the new company.
        /// </summary>
        private Hashtable SetupParams()
        {
            return new Hashtable
            {
                { "%USERID%", SessionContextValues.ActiveUserNumber },
                { "%USERNAME%", SessionContextValues.ActiveUserName },
                { "%PASSWORD%", SecurityHelper.MMSLoginPSW },
                { "%DATASETID%", SessionContextValues.CompanyNumber },
                { "%DATASETNAME%", SessionContextValues.CompanyName }
            };
        }

        /// <summary>
        /// Reports every form as available; FindAvailableReport does the same for reports.
        /// </summary>
        private bool FindAvailableForm(object formName)
        {
            return true;
        }

        private bool FindAvailableReport(object reportName)
        {
            return true;
        }

        /// <summary>
        /// A launch requested by the user ends any URI-driven view, so the home page can retitle
        /// the header again.
        /// </summary>
        private void LaunchRequestedHandler(object sender, LaunchRequestedEventArgs e)
        {
            UriSchemeRequestInProgress = false;
            LaunchAction(e.LaunchAction, e.ShowInDesktop);
        }

        /// <summary>
        /// Dispatches a launch by ActionType. Forms, open-window and web workspace actions,
        /// workspaces, drill-downs, process maps and reports go to their launch methods. Commands
        /// run an external process after an SAA check. Errors go to the unexpected-exception
        /// handler, and the wait cursor is cleared in every case.
        /// </summary>
        internal void LaunchAction(LaunchAction launchAction, bool showInDesktop)
        {
            try
            {
                switch (launchAction.ActionType)
                {
                    case ActionType.Form:
                    case ActionType.OpenWindow:
                    case ActionType.WebWorkspace:
                        LaunchForm(launchAction, showInDesktop);
                        break;
                    case ActionType.Workspace:
                        LaunchWorkspace(launchAction, showInDesktop);
                        break;
                    case ActionType.DrillDown:
                        LaunchWorkspace(launchAction, showInDesktop, typeof(WorkspaceDrilldownForm));
                        break;
                    case ActionType.ProcessMap:
                        LaunchProcessMap(launchAction, showInDesktop);
                        break;
                    case ActionType.Report:
                        // Reports carrying ReportDetails run with key values and a criterion;
                        // plain reports just open the report file.
                        if (launchAction.ReportDetails == null)
                        {
                            LaunchReport(launchAction);
                        }
                        else
                        {
                            LaunchActionReportDetails details = launchAction.ReportDetails;
                            LaunchReport(launchAction.Title, (IKEYTYPEENUM)details.KeyTypeEnum, details.KeyName, (ICRITERIAENUM)details.CriteriaTypeEnum, details.CriteriaName, details.ReportData);
                        }
                        break;
                    case ActionType.Command:
                        {
                            bool hasAccess = false;
                            // Target type 3 is the one this code checks for commands.
                            SAADesktopAPI.HasUserAccessToTarget(SessionContextValues.ActiveUserNumber, 3, launchAction.SecurityID, out hasAccess);
                            if (!hasAccess)
                            {
                                MessageBox.Show(this, NO_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            // A leading '#' marks a path relative to the site root. '#' and '\'
                            // characters are trimmed from its start before combining, so
                            // "#\Tools\x.exe" becomes Tools\x.exe under the root.
                            if (launchAction.Action.IndexOf("#") == 0)
                            {
                                // relative to the site root
                                string rootPath = Paths.RootPath;
                                string relativePath = launchAction.Action.TrimStart(new char[] { '#', '\\' });
                                Process.Start(Path.Combine(rootPath, relativePath));
                            }
                            else
                            {
                                string fileName = launchAction.Action;
                                string upperAction = launchAction.Action.ToUpperInvariant();
                                string arguments = string.Empty;
                                // Splits the executable from its arguments. For "C:\T\a.exe -x",
                                // ".EXE " is found at index 6, so the file name is "C:\T\a.exe"
                                // and the arguments are " -x".
                                if (upperAction.Contains(".EXE"))
                                {
                                    int exeEnd = upperAction.IndexOf(".EXE ");
                                    if (exeEnd < 0)
                                    {
                                        // Without a following space, the first ".EXE" ends the
                                        // file name and any remainder becomes the arguments.
                                        exeEnd = upperAction.IndexOf(".EXE");
                                    }
                                    fileName = fileName.Substring(0, exeEnd + 4);
                                    arguments = launchAction.Action.Substring(exeEnd + 4);
                                }
                                // %NAME% variables in both parts are expanded before starting the
                                // process.
                                fileName = ResolveEnvironmentalVariables(fileName);
                                arguments = ResolveEnvironmentalVariables(arguments);
                                Process.Start(fileName, arguments);
                            }
                            break;
                        }
                    case ActionType.NothingPerformed:
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Replaces every %NAME% whose environment variable exists. Letters, digits and parentheses
        /// are allowed, so %ProgramFiles(x86)% matches. Unknown variables are left as written, so
        /// "%TEMP%\a" becomes the temp folder followed by "\a", while "%NOPE%\a" stays unchanged.
        /// </summary>
        private string ResolveEnvironmentalVariables(string path)
        {
            if (path.Contains("%"))
            {
                Regex variablePattern = new Regex(@"%[A-Za-z\(\)0-9]+%");
                foreach (Match match in variablePattern.Matches(path))
                {
                    string variableName = match.Value.Replace("%", "");
                    string variableValue = Environment.GetEnvironmentVariable(variableName);
                    if (variableValue != null)
                    {
                        path = path.Replace(match.Value, variableValue);
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Refuses users in the restricted group, then checks the form's own permission. Permitted
        /// forms are hosted in the desktop or opened through the launcher, which defaults to the
        /// stub interface. When nothing is launched, focus returns to the desktop.
        /// </summary>
        private void LaunchForm(LaunchAction launchAction, bool showInDesktop)
        {
            bool hasAccess = Sage.MMS.BaseForm.CheckRestrictedUserGroup();
            if (!hasAccess)
            {
                MessageBox.Show(this, RESTRICTED_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            hasAccess = Sage.MMS.BaseForm.HasPermissionsToLaunchForm(launchAction.SecurityID);
            if (!hasAccess)
            {
                MessageBox.Show(this, NO_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (showInDesktop)
            {
                DesktopWindowManager.Show(launchAction);
                return;
            }

            string launcherName = launchAction.Launcher;
            if (string.IsNullOrWhiteSpace(launchAction.Launcher))
            {
                launcherName = "Sage.MMS.Launcher.Stub";
            }

            Form launchedForm = Launcher.LaunchApplication(launcherName, launchAction.Action, launchAction.FormArguments, this.Handle);
            if (launchedForm == null)
            {
                this.Focus();
            }
        }

        private void LaunchWorkspace(LaunchAction launchAction, bool showInDesktop)
        {
            LaunchWorkspace(launchAction, showInDesktop, typeof(WorkspaceForm));
        }

        /// <summary>
        /// Four actions skip the workspace permission check, compared case-insensitively: the three
        /// fixed names, and any action starting with "purchaserequisitions/amend".
        /// </summary>
        private bool RequiresAuthorization(LaunchAction launchAction)
        {
            string action = launchAction.Action.ToLower();
            return action != "sage200selfservice"
                && action != "workspaces"
                && action != "reports"
                && !action.StartsWith("purchaserequisitions/amend");
        }

        /// <summary>
        /// Checks restricted-group and SAA access for workspaces that require it, then strips
        /// ".xml" from the action. Desktop launches raise the spinner before showing. Other
        /// launches open hostForm through the launcher, with the LaunchAction passed as an object
        /// argument.
        /// </summary>
        private void LaunchWorkspace(LaunchAction launchAction, bool showInDesktop, Type hostForm)
        {
            if (RequiresAuthorization(launchAction))
            {
                // The permission check expects a file name, so "Sales" is checked as "Sales.xml"
                // and the SecurityID itself is changed.
                if (!launchAction.SecurityID.EndsWith(".xml"))
                {
                    launchAction.SecurityID += ".xml";
                }

                bool hasAccess = Sage.MMS.BaseForm.CheckRestrictedUserGroup();
                if (!hasAccess)
                {
                    MessageBox.Show(this, RESTRICTED_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                SAADesktopAPI.HasUserAccessToTarget(SessionContextValues.ActiveUserNumber, 4, launchAction.SecurityID, out hasAccess);
                if (!hasAccess)
                {
                    MessageBox.Show(this, NO_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The launched workspace takes the name without its extension, so "Sales.xml" becomes
            // "Sales".
            if (launchAction.Action.EndsWith(".xml"))
            {
                launchAction.Action = launchAction.Action.Substring(0, launchAction.Action.Length - 4);
            }

            // The spinner covers the content area while the window manager loads the workspace.
            if (showInDesktop)
            {
                pictureBoxSpinner.BringToFront();
                DesktopWindowManager.Show(launchAction);
                return;
            }

            FormArguments formArguments = new FormArguments(new object[] { launchAction }, typeof(LaunchAction), eParameterType.Object);
            Launcher.LaunchForm("Sage.MMS.Launcher.Stub", hostForm.FullName, formArguments);
        }

        /// <summary>
        /// Checks SAA access with target type 7. It either hosts the process map in the desktop or
        /// opens ProcessMapForm with the action passed as a string argument.
        /// </summary>
        private void LaunchProcessMap(LaunchAction launchAction, bool showInDesktop)
        {
            bool hasAccess;
            SAADesktopAPI.HasUserAccessToTarget(SessionContextValues.ActiveUserNumber, 7, launchAction.SecurityID, out hasAccess);
            if (!hasAccess)
            {
                MessageBox.Show(this, NO_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (showInDesktop)
            {
                DesktopWindowManager.Show(launchAction);
                return;
            }

            FormArguments formArguments = new FormArguments(new object[] { launchAction.Action }, typeof(string), eParameterType.String);
            Launcher.LaunchForm("Sage.MMS.Launcher.Stub", typeof(ProcessMapForm).FullName, formArguments);
        }

        /// <summary>
        /// Only reports exposing IReport3 can be asked to run asynchronously; others run normally.
        /// </summary>
        private void SetAsyncRequested(IReport report)
        {
            IReport3 asyncReport = report as IReport3;
            if (asyncReport != null)
            {
                asyncReport.AsyncRequested = true;
            }
        }

        /// <summary>
        /// Applies the same restricted-group and report permission checks as forms. The wait cursor
        /// is turned off before Run so it does not linger while the report runs.
        /// </summary>
        private void LaunchReport(LaunchAction launchAction)
        {
            bool hasAccess = Sage.MMS.BaseForm.CheckRestrictedUserGroup();
            if (!hasAccess)
            {
                MessageBox.Show(this, RESTRICTED_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            hasAccess = Sage.MMS.BaseForm.HasPermissionToLaunchReport(launchAction.SecurityID);
            if (!hasAccess)
            {
                MessageBox.Show(this, NO_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            IReport report = ReportingProxy.CreateReport();
            report.FileName = launchAction.Action;
            SetAsyncRequested(report);
            Application.UseWaitCursor = false;
            report.Run();
        }

        /// <summary>
        /// Runs a report filtered by key values. Non-ArrayList data returns without running
        /// anything. With an empty list the report runs with no key values and no criterion.
        /// </summary>
        public void LaunchReport(string reportName, IKEYTYPEENUM keyTypeEnum, string keyName, ICRITERIAENUM criteriaTypeEnum, string criteriaName, object reportData)
        {
            ArrayList keys = reportData as ArrayList;
            if (keys == null)
                return;

            IReport report = ReportingProxy.CreateReport();
            ICriteria criteria = report.Criteria;
            IKeyValues keyValues = null;

            // Newer reports expose key values directly; older ones expose them through RepAppData.
            IReport2 report2 = report as IReport2;
            if (report2 != null)
            {
                keyValues = report2.KeyValues;
            }
            else
            {
                IRepAppData repAppData = report.RepAppData;
                keyValues = repAppData.KeyValues;
            }

            keyValues.KeyType = keyTypeEnum;
            // The key name can be set only when the key values support IKeyValues2.
            IKeyValues2 namedKeyValues = keyValues as IKeyValues2;
            if (namedKeyValues != null)
            {
                namedKeyValues.Name = keyName;
            }

            // Each key is copied into a local first, because Add takes its argument by reference.
            foreach (object key in keys)
            {
                object keyValue = key;
                keyValues.Add(ref keyValue);
            }

            // A criterion is added only when at least one key was supplied.
            if (keys.Count > 0)
            {
                ICriterion criterion = criteria.Add();
                criterion.Type = criteriaTypeEnum;
                ICriterion2 namedCriterion = criterion as ICriterion2;
                if (namedCriterion != null)
                {
                    namedCriterion.Name = criteriaName;
                }
            }

            report.FileName = reportName;
            SetAsyncRequested(report);
            Application.UseWaitCursor = false;
            report.Run();
        }

        /// <summary>
        /// Every access sets this form as the reporting application's main window before returning
        /// the proxy.
        /// </summary>
        private IReportingProxy ReportingProxy
        {
            get
            {
                IReportingProxy reportingProxy = ApplicationFactory.CurrentApplication().ReportingApplication;
                reportingProxy.MainWindow = this;
                return reportingProxy;
            }
        }

        /// <summary>
        /// Removes the four LaunchRequested subscriptions made in SetLauncherOptions, then closes
        /// every window the launcher opened.
        /// </summary>
        private void TerminateLauncher()
        {
            FavouritesList.LaunchRequested -= LaunchRequestedHandler;
            ActionCentreList.LaunchRequested -= LaunchRequestedHandler;
            NavigationCentreList.LaunchRequested -= LaunchRequestedHandler;
            BaseForm.LaunchRequested -= LaunchRequestedHandler;

            if (_netLaunch != null)
            {
                _netLaunch.TerminateAll();
            }
        }

        /// <summary>
        /// Removes a closing launched window from the open-window list and the tracked handles,
        /// saves its state, and unhooks its title tracking. Windows already disposed are skipped.
        /// </summary>
        private void Launch_ItemClosed(object sender, LaunchedEventArgs launchArgs)
        {
            try
            {
                Form closedForm = launchArgs.NewForm;
                if (!closedForm.IsDisposed)
                {
                    RemoveFormFromWindowMenu(closedForm);
                    FormStateData.SaveState(closedForm, false);
                    closedForm.TextChanged -= launchedForm_TextChanged;
                    // Removing the handle is what lets CanClose allow exit once all launched
                    // windows have closed.
                    _openedForms.Remove(closedForm.Handle);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Prepares each launcher-opened window: owner, taskbar and scaling settings. It then
        /// tracks the window, lists it, adds it to recents, follows title changes and loads saved
        /// state. Finally it either closes the window, if it already returned No or Cancel, or
        /// shows and focuses it.
        /// </summary>
        private void Launch_ItemLaunched(object sender, LaunchedEventArgs launchArgs)
        {
            Form launchedForm = launchArgs.NewForm;
            try
            {
                try
                {
                    Form parentForm = Control.FromHandle(launchArgs.ParentHandle) as Form;
                    launchedForm.Owner = parentForm;
                    launchedForm.ControlBox = true;
                    launchedForm.BringToFront();
                    launchedForm.ShowInTaskbar = true;
                    launchedForm.AutoScaleMode = AutoScaleMode.None;

                    _openedForms.Add(launchedForm.Handle);
                    AddFormToWindowMenu(launchedForm);
                    AddFormToRecentList(launchedForm);
                    launchedForm.TextChanged += launchedForm_TextChanged;

                    BaseForm baseForm = launchedForm as BaseForm;
                    if (baseForm != null)
                    {
                        baseForm.LaunchedFromDesktop = true;
                    }

                    FormStateData.LoadState(launchedForm, false);

                    // A form may set DialogResult during construction to refuse opening; such
                    // forms are closed instead of shown.
                    if (launchedForm.DialogResult == DialogResult.No || launchedForm.DialogResult == DialogResult.Cancel)
                    {
                        launchedForm.Close();
                    }
                    else
                    {
                        Application.UseWaitCursor = false;
                        launchedForm.Visible = true;
                        if (!launchedForm.Disposing && !launchedForm.IsDisposed)
                        {
                            launchedForm.Select();
                            // Focus is posted with BeginInvoke so it runs after the window has
                            // finished showing.
                            launchedForm.BeginInvoke(new InvokeDelegate(launchedForm.Focus));
                        }
                    }
                }
                catch
                {
                    // A window that failed partway through setup is closed, then the error is
                    // rethrown to the outer handler.
                    launchedForm.Close();
                    throw;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Matches Form.Focus, which takes no arguments and returns bool, so it can be posted with
        /// BeginInvoke.
        /// </summary>
        private delegate bool InvokeDelegate();

        /// <summary>
        /// Keeps the open-window list's caption in step with the launched window's title.
        /// </summary>
        private void launchedForm_TextChanged(object sender, EventArgs e)
        {
            Form form = sender as Form;
            if (form != null)
            {
                recentlyUsedList.UpdateOpenWindowList(form);
            }
        }

        private void AddFormToWindowMenu(Form form)
        {
            recentlyUsedList.AddToOpenWindowList(form);
        }

        private void RemoveFormFromWindowMenu(Form form)
        {
            recentlyUsedList.RemoveFromOpenWindowList(form);
        }

        /// <summary>
        /// Adds a recent link only when a navigation item's action equals the launched form's full
        /// type name. The link is marked as not shown in the desktop.
        /// </summary>
        private void AddFormToRecentList(Form launchedForm)
        {
            try
            {
                if (!NavigationCentre.IsConnected)
                    return;

                string formName = launchedForm.GetType().FullName;
                NavigationItem navigationItem = NavigationCentre.Provider.NavigationItems.FirstOrDefault(ni => ni.Action == formName);
                if (navigationItem != null)
                {
                    LaunchAction launchAction = new LaunchAction(navigationItem.Title, navigationItem.Action, navigationItem.ActionType);
                    recentlyUsedList.AddLink(launchAction, false);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        private void AddActionToRecentList(LaunchAction launchAction, bool shownInDesktop)
        {
            recentlyUsedList.AddLink(launchAction, shownInDesktop);
        }

        /// <summary>
        /// When a recent link is removed, the window manager releases the control it kept for that
        /// action.
        /// </summary>
        private void recentlyUsedList_DesktopRecentListItemRemoved(object sender, DesktopRecentListItemRemovedArgs e)
        {
            DesktopWindowManager.ReleaseManagedControl(e.LaunchAction);
        }

        internal bool CloseAllPopUpForms()
        {
            return CloseAllPopUpForms(null);
        }

        /// <summary>
        /// Closes every top-level window except this form, the navigation, favourites, action
        /// centre and settings forms, and any listed exclusions. Windows close newest first.
        /// Returns false if a close throws.
        /// </summary>
        internal bool CloseAllPopUpForms(List<Type> exclusions)
        {
            if (exclusions == null)
            {
                exclusions = new List<Type>();
            }

            try
            {
                // Reverse buffers the open forms first, so closing them does not disturb the
                // sequence being iterated.
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse())
                {
                    Type formType = form.GetType();
                    if (formType != typeof(MainDesktopForm)
                        && formType != typeof(FavouritesListForm)
                        && formType != typeof(NavigationCentreForm)
                        && formType != typeof(ActionCentreForm)
                        && formType != typeof(SettingsForm)
                        && formType != typeof(CombinedNavigationCentreForm)
                        && !exclusions.Contains(formType)
                        && form.TopLevel)
                    {
                        form.Close();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
                return false;
            }
        }

        #endregion

        #region Logon

        /// <summary>
        /// Logs the user on and selects a company, passing 0 to mean the saved ActiveCompany. A
        /// restricted-group user is treated as not logged into a company. A cancelled logon is
        /// silent, and logon errors are only logged. A user logged on without a company is
        /// disconnected. Returns whether a company session exists.
        /// </summary>
        private bool Logon(int defaultCompany)
        {
            Program.SetSplashStatusMessage("Logging In");
            _logger.Debug("{Logon");

            bool loggedIntoCompany = false;
            bool loggedOn = false;

            try
            {
                // The wait cursor is off while logon dialogs may appear, and finally turns it back
                // on for the rest of startup.
                Application.UseWaitCursor = false;
                loggedOn = SecurityHelper.Logon(false);
                if (loggedOn)
                {
                    _logger.Debug("Logged on.");
                    Program.SetSplashStatusMessage("Selecting Company");

                    if (defaultCompany == 0)
                    {
                        defaultCompany = StandardDesktop.Properties.Settings.Default.ActiveCompany;
                    }

                    loggedIntoCompany = SecurityHelper.ChangeCompany(defaultCompany);
                    if (loggedIntoCompany)
                    {
                        bool hasAccess = Sage.MMS.BaseForm.CheckRestrictedUserGroup();
                        if (!hasAccess)
                        {
                            loggedIntoCompany = false;
                            MessageBox.Show(RESTRICTED_PERMISSIONS_MESSAGE, StandardDesktop.Properties.Settings.Default.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (AuthenticationCancelException)
            {
            }
            catch (LogonException ex)
            {
                _logger.Error(ex);
            }
            catch (Exception ex)
            {
                // The inner exception is reported when there is one, since it carries the
                // underlying cause.
                Exception reported = ex.InnerException ?? ex;
                ExceptionManager.HandleUnexpectedException(reported);
            }
            finally
            {
                Application.UseWaitCursor = true;
            }

            if (loggedIntoCompany)
            {
                _logger.InfoFormat("User '{0}' logged on to Company '{1}'.", SessionContextValues.ActiveUserName, SessionContextValues.CompanyName);
                PostLoginProcess();
            }
            else if (loggedOn)
            {
                ApplicationFactory.CurrentApplication().Disconnect();
            }

            _logger.Debug("Logon}");
            return loggedIntoCompany;
        }

        /// <summary>
        /// Validates the session, exiting if it is invalid, and runs the trial expiry check on the
        /// first logon only.
        /// </summary>
        private void PostLoginProcess()
        {
            _logger.Debug("{PostLoginProcess");
            CheckValidUserAndConnection();
            if (_firstLogon)
            {
                CheckExpiryDateOfTrialSite();
                _firstLogon = false;
            }
            _logger.Debug("PostLoginProcess}");
        }

        /// <summary>
        /// Exits when the session is not a valid user and company, or when refreshing the web
        /// workspaces cookie throws. The exit decision runs in finally, so both paths reach
        /// ExitApplication.
        /// </summary>
        private void CheckValidUserAndConnection()
        {
            Program.SetSplashStatusMessage("Validating User and Connection");
            bool exit = false;
            try
            {
                if (!SessionContextValues.IsValidUserAndCompany)
                {
                    exit = true;
                }

                if (!exit)
                {
                    Program.SetSplashStatusMessage("Refreshing Cookies");
                    SecurityHelper.RefreshWebWorkspacesCookie();
                }
            }
            catch
            {
                exit = true;
            }
            finally
            {
                if (exit)
                {
                    ExitApplication();
                }
            }
        }

        /// <summary>
        /// Calls Application.Exit only once the message loop is running; during construction there
        /// is none yet. ExitRequested is always set, so startup code sees the request either way.
        /// </summary>
        private void ExitApplication()
        {
            _logger.Info("Exiting Desktop application.");
            if (Application.MessageLoop)
            {
                Application.Exit();
            }
            ExitRequested = true;
        }

        /// <summary>
        /// Fetches the security helper once on first use and reuses it for logon, company changes,
        /// cookie refresh and web logoff.
        /// </summary>
        private StandardDesktop.Helper.SecurityHelper SecurityHelper
        {
            get
            {
                if (_securityHelper == null)
                {
                    _securityHelper = StandardDesktop.Helper.SecurityHelper.Fetch();
                }
                return _securityHelper;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
