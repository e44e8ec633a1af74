namespace StandardDesktop
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Management;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Sage.Accounting.Common.Factories;
    using Sage.Accounting.Common.Forms;
    using Sage.Accounting.Exceptions;
    using Sage.Common;
    using Sage.Common.Contexts;
    using Sage.Common.Contracts;
    using Sage.Common.Exceptions;
    using Sage.Common.IdentityProvider;
    using Sage.Common.Logging;
    using Sage.Common.MessageBox;
    using Sage.Common.UI;
    using Sage.Common.Utilities;
    using Sage.Desktop.Lists;
    using Sage.Desktop.Workspace;
    using Sage.Hub.Client;
    using Sage.MMS;
    using Sage.MMS.SAA.Client;
    using Sage.ObjectStore;

    /// <summary>
    /// Class to control what is displayed in the choosen "content control" based on the user's
    /// interactions with the Desktop. 
    /// </summary>
    internal class DesktopWindowManager
    {
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        private Dictionary<LaunchAction, Control> _managedControls;

        private WebWorkspacesHost _KeepAliveWorkspaceHost;

        private ProcessMapControl _processMapControl;

        public event EventHandler<DesktopWindowShownEventArgs> DesktopWindowShown;

        public DesktopWindowManager(Control parentContainer, RecentlyUsedList recentlyUsedList)
        {
            ParentContainer = parentContainer;
            this.RecentlyUsedList = recentlyUsedList;
        }

        private Control ParentContainer { get; set; }

        private RecentlyUsedList RecentlyUsedList { get; set; }

        protected Dictionary<LaunchAction, Control> ManagedControls
        {
            get
            {
                // Created lazily, so CloseAll and lookups work before any view has been shown.
                if (this._managedControls == null)
                {
                    this._managedControls = new Dictionary<LaunchAction, Control>();
                }

                return this._managedControls;
            }
        }

        private Control CurrentControl { get; set; }

        public LaunchAction CurrentLaunchAction { get; set; }

        public bool HasActiveView => this.CurrentControl != null;

        /// <summary>
        /// Gets/sets whether the workspace host is ready, i.e. whether we have already finished the initial navigation
        /// and loaded all the scripts and widgets.
        /// </summary>
        private bool WorkspaceHostIsReady { get; set; }

        private WebWorkspacesHost KeepAliveWorkspaceHost
        {
            get
            {
                // Created once and added to the parent container on first access. Terminate clears
                // only the field, so the next access builds and adds a new host.
                if (this._KeepAliveWorkspaceHost == null)
                {
                    this._KeepAliveWorkspaceHost = new WebWorkspacesHost();

                    // Add the control.
                    this._KeepAliveWorkspaceHost.Dock = DockStyle.Fill;
                    this._KeepAliveWorkspaceHost.Visible = true;
                    this.ParentContainer.Controls.Add(this._KeepAliveWorkspaceHost);
                }

                return this._KeepAliveWorkspaceHost;
            }

            set
            {
                this._KeepAliveWorkspaceHost = value;
            }
        }

        /// <summary>
        /// Signal the form to finalize activation related to the webhost.
        /// The webhost will fire when a workspace is finished loading.
        /// Inspect the web host to make sure the form is ready to display.
        /// Manage the issue with Dashboard causing FireFox not to navigate to other workspaces.
        /// </summary>
        /// <param name="sender">The event issuer.</param>
        /// <param name="e">The resulting arguments.</param>
        private void WorkspaceHost_Navigated(object sender, WebWorkspacesHostNavigatedEventArgs e)
        {
            try
            {
                // Assume a regular navigation first.
                this.WorkspaceHostIsReady = true;
                MainDesktopForm.Instance.WorkspaceLoading = false;

                // Subsequential logic will depend on this and validate proper
                // values for Title and Action.
                if (!string.IsNullOrEmpty(e.WorkspaceID))
                {
                    string workspaceId = e.WorkspaceID;

                    // Purchase requisitions use URLs taken from DB and contain additional data.
                    // They need trimming for key consistency in ManagedControls.
                    if (!workspaceId.Contains("purchaserequisitions/")
                        && workspaceId.Contains("?"))
                    {
                        // Strips the query string so the key matches the one stored when the
                        // workspace was first launched; for example "sales/orders?id=5" becomes
                        // "sales/orders". Purchase requisition URLs keep their query because it
                        // carries data.
                        workspaceId = workspaceId.Substring(0, workspaceId.IndexOf("?"));
                    }

                    // launchAction returned from okta is always different from what LaunchAction is set to.
                    // launchAction contains full url. overriding to get the same value that LaunchAction is.
                    LaunchAction launchAction = new LaunchAction
                    {
                        Action = workspaceId,
                        ActionType = ActionType.Workspace,
                        SecurityID = string.Format("{0}.xml", workspaceId),
                        Title = e.DocumentTitle
                    };

                    this.CurrentLaunchAction = launchAction;
                }

                // The event is raised with viewChanged true before the managed controls are
                // reconciled, so listeners see the navigated workspace even if its host is
                // replaced afterwards.
                this.OnDesktopWindowShown(this.CurrentLaunchAction, true);
                this.UpdateManagedControls(this.CurrentLaunchAction, e);
            }
            catch (Exception exception)
            {
                // can't block the native modal dialog. we let go of such exceptions here
                // to be deemed as unexpected and let the default UnhandledException UI to show up.
                ExceptionManager.HandleUnexpectedException(exception);
            }
        }

        private string ProcessMapTitle => this.ProcessMapControl.DocumentTitle ?? string.Empty;

        private ProcessMapControl ProcessMapControl
        {
            get
            {
                // Created once on first use and reused for every process map, so only one map
                // control ever sits in the container.
                if (this._processMapControl == null)
                {
                    this._processMapControl = new ProcessMapControl();

                    // Add the control.
                    this._processMapControl.Dock = DockStyle.Fill;
                    this._processMapControl.Visible = true;
                    this.ParentContainer.Controls.Add(this._processMapControl);
                }

                return this._processMapControl;
            }

            set
            {
                this._processMapControl = value;
            }
        }

        /// <summary>
        /// The JavaScriptCallback task might have to wait until we finish the previous workspace activity.
        /// We can do the activity post-workspace-host-ready, so do the navigation asynchronusly.
        /// </summary>
        internal void KeepAliveNavigate()
        {
            // The keep-alive page is always the home page navigated with the query "ga=0".
            NameValueCollection query = new NameValueCollection
                                            {
                                                { "ga", "0" }
                                            };

            this.KeepAliveWorkspaceHost.NavigateToHomePage(query);
        }

        /// <summary>
        /// Reload the current content control and the url relative to the content control.
        /// </summary>
        public void Refresh()
        {
            if (this.CurrentControl == null)
            {
                return;
            }

            if (this.CurrentControl is WebWorkspacesHost)
            {
                ((WebWorkspacesHost)this.CurrentControl).Refresh();
                return;
            }

            if (this.CurrentControl is WebBrowser)
            {
                ((WebBrowser)this.CurrentControl).Refresh();
                return;
            }

            if (this.CurrentControl is ProcessMapControl)
            {
                ((ProcessMapControl)this.CurrentControl).RefreshPage();
                return;
            }

            if (this.CurrentControl is IDesktopListForm)
            {
                ((IDesktopListForm)this.CurrentControl).Refresh();
            }
        }

        public void Show(LaunchAction launchAction)
        {
            switch (launchAction.ActionType)
            {
                case ActionType.Workspace:
                    this.ShowWorkspace(launchAction);
                    break;

                case ActionType.ProcessMap:
                    this.ShowProcessMap(launchAction);
                    break;

                case ActionType.Assembly:
                case ActionType.Method:
                    this.ShowForm(launchAction);
                    break;

                default:
                    break;
            }
        }

        public void Terminate()
        {
            // Navigation is stopped while the current control is still set, since CloseAll clears
            // it.
            this.StopNavigation();

            // Only the references are dropped here. Those hosts are not in ManagedControls, so
            // CloseAll does not dispose them.
            this.KeepAliveWorkspaceHost = null;

            this.ProcessMapControl = null;

            this.CloseAll();
        }

        public void ChangeSite()
        {
            this.Terminate();
        }

        public void CloseAll()
        {
            // Each managed control is detached from its parent, closed if it is a form, and
            // disposed. CurrentControl is cleared when it is one of them, so HasActiveView reports
            // false afterwards.
            foreach (Control control in this.ManagedControls.Values)
            {
                if (control == this.CurrentControl)
                {
                    this.CurrentControl = null;
                }

                if ((control.Parent != null) && control.Parent.Controls.Contains(control))
                {
                    control.Parent.Controls.Remove(control);
                }

                if (control is Form)
                {
                    ((Form)control).Close();
                }

                control.Dispose();
            }

            this.ManagedControls.Clear();
        }

        /// <summary>
        /// Depending upon the workspace specified in the e parameter, we can actually remove and replace a control
        /// that is different than what we had fetched (from launch action). Update the ManagedControls with a
        /// relevant key/value pair in that case.
        /// </summary>
        private void UpdateManagedControls(LaunchAction launchAction, WebWorkspacesHostNavigatedEventArgs e)
        {
            _logger.Debug("{UpdateManagedControl, " + e.WorkspaceID);

            bool addFlag = false;
            bool reloadFlag = false;

            // Finds the host that raised the navigation but is stored under a different key, so
            // the host can be re-keyed under the action it actually reached. The loop breaks right
            // after Remove, because going on would modify the dictionary during enumeration.
            foreach (var pair in this.ManagedControls)
            {
                // The control is the same as what the workspace we've just arrived at is telling us we should
                // be using, but the key differs. Remove the old key/value pair, and eventually add the new
                // key/value pair.
                if (pair.Value == e.Source && pair.Key != launchAction)
                {
                    _logger.Debug(
                        "UpdateManagedControl, found matching control with different keys, old=" + pair.Key.Action + ", new=" + launchAction.Action);
                    addFlag = true;
                    this.ManagedControls.Remove(pair.Key);
                    this.RecentlyUsedList.RemoveLinkFromDesktopTarget(pair.Key);
                    break;
                }
            }

            Control matchingControl;
            // Another host already owns this key, so the navigating host is a duplicate. It is not
            // added; the existing one is relaunched and the duplicate disposed.
            if (this.ManagedControls.TryGetValue(launchAction, out matchingControl) && matchingControl != e.Source)
            {
                _logger.Debug("UpdateManagedControl, matching key with different control, key=" + launchAction.Action);
                addFlag = false;
                reloadFlag = true;
            }

            if (addFlag)
            {
                this.ManagedControls.Add(launchAction, (Control)e.Source);
            }

            if (reloadFlag)
            {
                // The relaunch runs before the duplicate is disposed, so the view moves to the
                // existing host before the source control goes away.
                MainDesktopForm.Instance.LaunchAction(launchAction, true);
                ((Component)e.Source).Dispose();
            }

            _logger.Debug("UpdateManagedControl, " + e.WorkspaceID + "}");
        }

        /// <summary>
        /// This is a convenience method for when the specified LaunchAction is no longer wanted in the list of ManagedControls.
        /// This is when we've hit an application that requires other modal alerts and so we're using native modals instead.
        /// </summary>
        internal void ReleaseManagedControl(LaunchAction launchAction)
        {
            _logger.Debug("{ReleaseManagedControl, " + launchAction.Action);

            Control control;
            // Forms are closed before Dispose so FormClosing runs and their layout is saved.
            if (this.ManagedControls.TryGetValue(launchAction, out control))
            {
                this.ManagedControls.Remove(launchAction);
                if (control is Form)
                {
                    ((Form)control).Close();
                }

                control.Dispose();
            }

            _logger.Debug("ReleaseManagedControl, " + launchAction.Action + "}");
        }

        private void ShowForm(LaunchAction launchAction)
        {
            try
            {
                Control control = this.GetManagedControl(launchAction);
                if (control == null)
                {
                    control = this.GetControl(launchAction);
                    if (control != null)
                    {
                        this.AddToManagedControls(launchAction, control);
                    }
                }

                if (control != null)
                {
                    this.Show(launchAction, control);
                }
            }
            catch (System.Reflection.TargetInvocationException it)
            {
                if (it.InnerException is AuthenticationCancelException)
                {
                    // We're supposed to ignore cancel requests.
                    return;
                }
                
                if (it.InnerException is AuthenticationException)
                {
                    var authenticationEx = it.InnerException as AuthenticationException;
                    SageMessageBox.Show(
                        authenticationEx.Message,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                if (it.InnerException is SageAccountingException)
                {
                    var sageAccountingEx = it.InnerException as SageAccountingException;
                    ExceptionMessageBox.Show(sageAccountingEx);
                    return;
                }

                throw;
            }
        }

        private void ShowProcessMap(LaunchAction launchAction)
        {
            // Stops any in-flight navigation on the map control and the current workspace before
            // the map navigates again.
            this.StopNavigation();

            Uri uri = SAAClientAPI.ProcessUri(new Uri(launchAction.Action, UriKind.RelativeOrAbsolute));

            this.ProcessMapControl.Navigate(uri.OriginalString);
            this.Show(launchAction, this.ProcessMapControl);
        }

        private void StopNavigation()
        {
            if (this._processMapControl != null)
            {
                this.ProcessMapControl.Stop();
            }

            WebWorkspacesHost workspace = this.CurrentControl as WebWorkspacesHost;
            if (workspace != null)
            {
                workspace.Stop();
            }
        }

        private void ShowWorkspace(LaunchAction launchAction)
        {
            // Log the times for this feature area
            Task.Factory.StartNew(() =>
                {
                    var loggingData = FeatureAreaLoggingFactory.Factory.CreateNew();

                    loggingData.DateTimeOfOpen = Clock.Now;
                    loggingData.DateTimeOfClose = Clock.Now;
                    loggingData.UserName = SessionContextValues.ActiveUserName;
                    loggingData.FormName = "WW-" + launchAction.Title;
                    loggingData.Action = launchAction.Action;
                    loggingData.Child = false;

                    loggingData.Update();
                });

            WebWorkspacesHost workspaceHost = this.GetManagedControl(launchAction) as WebWorkspacesHost;
            if (workspaceHost == null)
            {
                workspaceHost = (WebWorkspacesHost)this.GetControl(launchAction);

                if (workspaceHost != null)
                {
                    this.AddToManagedControls(launchAction, workspaceHost);
                }

                // A newly created host has not loaded yet, so it is marked not ready. Show then
                // raises the event with viewChanged false, and WorkspaceHost_Navigated raises it
                // again once loading finishes.
                workspaceHost.NavigateToWorkspace(launchAction.Action);
                this.WorkspaceHostIsReady = false;
            }
            else
            {
                // A reused host is already loaded. Its current document title replaces the
                // requested title, working on a copy so the caller's action is left unchanged.
                launchAction = new LaunchAction(launchAction) { Title = workspaceHost.DocumentTitle };
                this.WorkspaceHostIsReady = true;
            }

            this.Show(launchAction, workspaceHost);
        }

        private void workspaceHost_NavigatingToWorkspace(object sender, WebBrowserNavigatingEventArgs e)
        {
            MainDesktopForm.Instance.WorkspaceLoading = true;
        }

        private Control GetControl(LaunchAction launchAction)
        {
            switch (launchAction.ActionType)
            {
                case ActionType.Assembly:
                case ActionType.Method:
                    var form = (Form)Assembly.CreateFrom(launchAction.Action, null);

                    if (form != null)
                    {
                        BaseForm baseForm = form as BaseForm;
                        if (baseForm != null)
                        {
                            baseForm.ConfigureForDesktopHosting();
                        }

                        // These handlers restore layout when the form opens and save it when the
                        // form closes.
                        form.Load += this.form_Load;
                        form.FormClosing += this.form_FormClosing;

                        return form;
                    }

                    return null;

                // Workspace and Undefined actions both get a new host wired to the navigation
                // events, so each one can report readiness and loading state.
                case ActionType.Workspace:
                    // The Keep-Alive is never a "GetControl" - it's never a potential new control because we always use the same one.
                case ActionType.Undefined:
                    WebWorkspacesHost workspaceHost = new WebWorkspacesHost();
                    workspaceHost.Navigated += this.WorkspaceHost_Navigated;
                    workspaceHost.NavigatingToWorkspace += this.workspaceHost_NavigatingToWorkspace;

                    return workspaceHost;
            }

            return null;
        }

        /// <summary>
        /// Restore the form state.
        /// </summary>
        /// <param name="sender">The form</param>
        /// <param name="e">The event arguments</param>
        private void form_Load(object sender, EventArgs e)
        {
            try
            {
                // Ignore version when loading.
                FormStateData.LoadState((Form)sender, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Save the state of the form.
        /// </summary>
        /// <param name="sender">The form</param>
        /// <param name="e">The event arguments</param>
        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                FormStateData.SaveState((Form)sender, true);
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        private Control GetManagedControl(LaunchAction launchAction)
        {
            Control control;

            if (this.ManagedControls.TryGetValue(launchAction, out control))
            {
                return control;
            }

            return null;
        }

        private void AddToManagedControls(LaunchAction launchAction, Control contentControl)
        {
            _logger.Debug("AddToManagedControls, " + launchAction.Action);

            // Dictionary.Add throws if the key is already present, so callers look the key up
            // first.
            this.ManagedControls.Add(launchAction, contentControl);
            contentControl.Dock = DockStyle.Fill;

            // The control is added to the container only if it is not already there, so a control
            // is never added twice.
            if (!this.ParentContainer.Controls.Contains(contentControl))
            {
                this.ParentContainer.Controls.Add(contentControl);
            }

            contentControl.Visible = true;
        }

        private void Show(LaunchAction launchAction, Control contentControl)
        {
            if (contentControl != null)
            {
                bool viewChanged = false;
                // For workspaces, viewChanged is true only once the host is ready. Other action
                // types always count as a change.
                if (launchAction.ActionType == ActionType.Workspace)
                {
                    if (this.WorkspaceHostIsReady)
                    {
                        viewChanged = true;
                    }
                }
                else
                {
                    viewChanged = true;
                }

                this.OnDesktopWindowShown(launchAction, viewChanged);

                // The view is brought to the front before it is recorded as current and focused.
                contentControl.BringToFront();
                this.CurrentControl = contentControl;
                this.CurrentLaunchAction = launchAction;
                contentControl.Focus();
            }
        }

        private void OnDesktopWindowShown(LaunchAction launchAction, bool viewChanged)
        {
            DesktopWindowShownEventArgs args = new DesktopWindowShownEventArgs(launchAction, viewChanged);
            // The sender is the DesktopWindowManager type rather than an instance.
            this.DesktopWindowShown?.Invoke(typeof(DesktopWindowManager), args);
        }
    }
}
