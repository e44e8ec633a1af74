using System;
using System.Collections.Generic;
using Sage.Common.Contexts;
using Sage.Common.IdentityProvider;
using Sage.MMS.SAA.Client;

namespace StandardDesktop.Helper
{
    /// <summary>
    /// Signs the desktop's user in and out and connects the company, through the administration
    /// service's session.
    /// </summary>
    internal class SecurityHelper
    {
        internal const string WEB_WORKSPACES_COOKIE = "WebWorkspacesCookie";

        private const string SHARED_SESSIONID_KEY = "_SessionID";

        public static SecurityHelper Fetch()
        {
            return new SecurityHelper();
        }

        /// <summary>
        /// The password the user signed in with; launched forms receive it as %PASSWORD%.
        /// </summary>
        public string MMSLoginPSW { get; private set; }

        /// <summary>
        /// Signs in as the operating-system account when the site allows it, unless a prompt is
        /// forced; otherwise asks for a user name and password until they are right. Cancelling
        /// throws AuthenticationCancelException.
        /// </summary>
        public bool Logon(bool forcePrompt)
        {
            if (!forcePrompt)
            {
                try
                {
                    SAADesktopAPI.Logon(Environment.UserName, null);
                    MMSLoginPSW = string.Empty;
                    return true;
                }
                catch (LogonException)
                {
                    // Not a site user signing in by account: ask.
                }
            }

            while (true)
            {
                string userName;
                string password;
                if (!SignInDialog.Prompt(Properties.Settings.Default.ApplicationName, out userName, out password))
                {
                    throw new AuthenticationCancelException();
                }

                try
                {
                    SAADesktopAPI.Logon(userName, password);
                    MMSLoginPSW = password;
                    return true;
                }
                catch (LogonException ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, Properties.Settings.Default.ApplicationName,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Connects one of the user's companies: the only one without asking, else the one the
        /// user picks, the given company being offered first. False when the user has none or
        /// cancels.
        /// </summary>
        public bool ChangeCompany(int companyNumber)
        {
            List<Company> companies = SAAClientAPI.CompaniesGetAll();
            if (companies.Count == 0)
            {
                return false;
            }

            Company company = companies.Count == 1
                ? companies[0]
                : SignInDialog.ChooseCompany(Properties.Settings.Default.ApplicationName, companies, companyNumber);
            return company != null && SAAClientAPI.ConnectCompany(company.Number);
        }

        /// <summary>
        /// Renews the session cookie that the web workspaces are opened with; throws when there is
        /// no session.
        /// </summary>
        public void RefreshWebWorkspacesCookie()
        {
            if (string.IsNullOrEmpty(SessionContextValues.SessionID))
            {
                throw new AuthenticationException("There is no signed-in session.");
            }
            string cookie = SHARED_SESSIONID_KEY + "=" + SessionContextValues.SessionID + ";expires=" + DateTime.Now.AddMonths(1).ToString("R");
            SessionContext.Context.SetData(WEB_WORKSPACES_COOKIE, cookie);
        }

        /// <summary>
        /// Ends the web session: the cookie is dropped and the user signed out.
        /// </summary>
        public void WebLogoff()
        {
            SessionContext.Context.SetData(WEB_WORKSPACES_COOKIE, null);
            SAADesktopAPI.Logoff();
        }
    }
}
