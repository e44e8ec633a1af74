/*
 * Checks three refusals: a restricted site blocking the company change, a form launch with no
 * permission for it, and a logon under a restricted role. Each test relies on the session's
 * default OK answer to message boxes. Each reads what was shown from session.Dialogs, where each
 * entry is the caption, a colon and the text.
 */
using System.Linq;
using Sage.Accounting.Common.Forms;
using Sage.Common.Contexts;
using Sage.Common.Contracts;
using Sage.Common.UI;
using Sage.MMS.Desktop.NetLauncher;
using Sage.MMS.SAA.Client;
using StandardDesktop;
using Xunit;

namespace Tests.Desktop
{
    // The permission and restricted-mode checks that the desktop's launches and company change
    // rest on.
    [Collection("Desktop")]
    public class PermissionTests
    {
        [Fact]
        public void RestrictedModeStopsTheCompanyChange()
        {
            using (DesktopSession session = new DesktopSession())
            {
                session.Site.Companies.Add(new Company { Number = 2, Name = "Other Company" });
                MainDesktopForm desktop = session.OpenDesktop();
                // Restricted mode is set after the desktop opens so the logon still succeeds; the
                // site is saved again so the change is stored before the menu handler runs.
                session.Site.RestrictedMode = true;
                session.Site.Save();

                DesktopSession.Click(desktop, "changeCompanyToolStripMenuItem_Click");

                Assert.Contains(session.Dialogs, d => d.StartsWith("System disabled:"));
                // Company 1 is the session's only company at logon; still being on it shows the
                // change to company 2 did not happen.
                Assert.Equal(1, SessionContextValues.CompanyNumber);
            }
        }

        [Fact]
        public void FormLaunchIsRefusedWithoutPermission()
        {
            using (DesktopSession session = new DesktopSession())
            {
                MainDesktopForm desktop = session.OpenDesktop();

                // This session called Permit for no target, so the user has permission for no
                // form.
                desktop.LaunchAction(new LaunchAction("Secret", "Sage.MMS.Secret.SecretForm", ActionType.Form), false);
                DesktopSession.Pump();

                Assert.Contains(session.Dialogs, d => d.Contains("You do not have the necessary permissions"));
                Assert.Null(DesktopSession.OpenForm<LaunchedForm>());
            }
        }

        [Fact]
        public void RestrictedRoleCannotLogOn()
        {
            using (DesktopSession session = new DesktopSession())
            {
                // Set before OpenDesktop so the saved site carries it at logon; ExitRequested then
                // stops OpenDesktop from showing the window.
                session.Site.Roles[0].Restricted = true;
                MainDesktopForm desktop = session.OpenDesktop();

                Assert.True(desktop.ExitRequested);
                Assert.Contains(session.Dialogs, d => d.Contains("restricted role"));
            }
        }
    }
}
