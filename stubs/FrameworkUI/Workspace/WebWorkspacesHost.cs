// Stand-ins for the framework's web workspace hosts (Sage.Desktop.Workspace). The workspaces,
// home page, process maps and configuration assistant are pages of the site's web server, which
// is not in this tree: these hosts show which page they were asked for and at which address, and
// report the navigation as the browser would, once the message loop runs.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Common.Utilities;

namespace Sage.Desktop.Workspace
{
    public enum ConfigurationAssistantPage
    {
        Entry,
        ContinueCompany
    }

    public class WebWorkspacesHostNavigatedEventArgs : EventArgs
    {
        public string WorkspaceID { get; set; }
        public string DocumentTitle { get; set; }
        public string RelativeUrl { get; set; }
        public object Source { get; set; }
    }

    public class WebWorkspacesHost : UserControl
    {
        private readonly System.Windows.Forms.Label _title = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 30, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12) };
        private readonly TextBox _page = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None };

        public WebWorkspacesHost()
        {
            BackColor = Color.White;
            _page.BackColor = Color.White;
            Controls.Add(_page);
            Controls.Add(_title);
        }

        public event EventHandler<WebWorkspacesHostNavigatedEventArgs> Navigated;

        public event WebBrowserNavigatingEventHandler NavigatingToWorkspace;

        public string DocumentTitle { get; private set; }

        public static string SiteAddress => (ConfigurationHelper.ClientAppSettings["ServiceBaseAddress"] ?? "http://localhost/").TrimEnd('/') + "/";

        public void NavigateToWorkspace(string workspaceID)
        {
            Uri address = new Uri(SiteAddress + "workspaces/" + workspaceID);
            NavigatingToWorkspace?.Invoke(this, new WebBrowserNavigatingEventArgs(address, null));
            string title = workspaceID.TrimEnd('/').Split('/').Last();
            Show(title, address.ToString(), new WebWorkspacesHostNavigatedEventArgs { WorkspaceID = workspaceID, RelativeUrl = "workspaces/" + workspaceID });
        }

        public void NavigateToHomePage(NameValueCollection query)
        {
            string search = string.Join("&", query.AllKeys.Select(k => k + "=" + query[k]));
            Show("Home", SiteAddress + "home?" + search, new WebWorkspacesHostNavigatedEventArgs { RelativeUrl = "home" });
        }

        public void NavigateToConfigurationAssistant(ConfigurationAssistantPage page)
        {
            Show("Configuration Assistant", SiteAddress + "configurationassistant/" + page, new WebWorkspacesHostNavigatedEventArgs { RelativeUrl = "configurationassistant/" + page });
            // The assistant's last page reports completion to the form that hosts it.
            System.Windows.Forms.Button complete = new System.Windows.Forms.Button { Text = "Set-up complete", Dock = DockStyle.Bottom, Height = 30 };
            complete.Click += (sender, e) =>
            {
                Form form = FindForm();
                form.Tag = "cacomplete";
                form.Close();
            };
            Controls.Add(complete);
        }

        // The page's scripts are the web server's; the call is shown on the page.
        public object InvokeScript(string name, params object[] arguments)
        {
            _page.AppendText(Environment.NewLine + "Script called: " + name);
            return null;
        }

        public void Stop()
        {
        }

        protected void Show(string title, string address, WebWorkspacesHostNavigatedEventArgs args)
        {
            DocumentTitle = title;
            _title.Text = title;
            _page.Text = "Web page: " + address;
            args.DocumentTitle = title;
            args.Source = this;
            Action raise = () => Navigated?.Invoke(this, args);
            if (IsHandleCreated)
            {
                BeginInvoke(raise);
            }
            else
            {
                EventHandler created = null;
                created = (sender, e) =>
                {
                    HandleCreated -= created;
                    BeginInvoke(raise);
                };
                HandleCreated += created;
            }
        }
    }

    // The application's home page, reached at its landing page ("home" unless another is given).
    public class HomePageControl : WebWorkspacesHost
    {
        public void NavigateToLandingPage() => NavigateToLandingPage("home");

        public void NavigateToLandingPage(string relativeUrl)
        {
            Show("Home", SiteAddress + relativeUrl, new WebWorkspacesHostNavigatedEventArgs { RelativeUrl = relativeUrl });
        }
    }

    public class ProcessMapControl : UserControl
    {
        private readonly System.Windows.Forms.Label _page = new System.Windows.Forms.Label { Dock = DockStyle.Fill, Padding = new Padding(10) };

        public ProcessMapControl()
        {
            BackColor = Color.White;
            Controls.Add(_page);
        }

        public string DocumentTitle { get; private set; }

        public string Address { get; private set; }

        public void Navigate(string address)
        {
            Address = address;
            DocumentTitle = (address ?? string.Empty).TrimEnd('/').Split('/').Last();
            _page.Text = "Process map: " + DocumentTitle + Environment.NewLine + "Web page: " + address;
        }

        public void Stop()
        {
        }

        public void RefreshPage() => Navigate(Address);
    }
}
