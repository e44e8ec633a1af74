/*
 * Builds trial sites whose customer entitlement has the identifier TRIAL and a chosen expiry,
 * opens the desktop, and checks which expiry message the session recorded, if any, and whether the
 * desktop kept running. The expired cases are 3 and 1 days past expiry plus an extra hour; the
 * running cases expire a whole number of days from today.
 */
using System;
using System.Windows.Forms;
using Sage.MMSAdmin.Licensing.Common;
using StandardDesktop;
using Xunit;

namespace Tests.Desktop
{
    // The trial-expiry check that runs after the first logon of the desktop.
    [Collection("Desktop")]
    public class TrialExpiryTests
    {
        private static DesktopSession TrialSite(DateTime expiry)
        {
            DesktopSession session = new DesktopSession();
            // Set before OpenDesktop, which saves the site; the caller must dispose the returned
            // session.
            session.Site.CustomerEntitlement = new CustomerEntitlement { CustomerIdentifier = "TRIAL", ExpiryDate = expiry };
            return session;
        }

        [Fact]
        public void ExpiredTrialPromptsEveryThirdDayAndNoCarriesOn()
        {
            // Three days and an hour past expiry falls on a prompting day; one day and an hour
            // past, in the next test, does not.
            using (DesktopSession session = TrialSite(DateTime.Now.AddDays(-3).AddHours(-1)))
            {
                // Answering No carries on with the trial, so the desktop stays open and its
                // caption keeps the expiry note.
                session.Responder = (form, text) => DialogResult.No;
                MainDesktopForm desktop = session.OpenDesktop();

                Assert.Contains(session.Dialogs, d => d.Contains("trial period has now expired"));
                Assert.False(desktop.ExitRequested);
                Assert.Contains("(Trial expires on", desktop.Text);
            }
        }

        [Fact]
        public void ExpiredTrialDoesNotPromptOnOtherDays()
        {
            using (DesktopSession session = TrialSite(DateTime.Now.AddDays(-1).AddHours(-1)))
            {
                MainDesktopForm desktop = session.OpenDesktop();

                Assert.DoesNotContain(session.Dialogs, d => d.Contains("trial"));
                Assert.False(desktop.ExitRequested);
            }
        }

        [Theory]
        [InlineData(7, "expire in 7 days")]
        [InlineData(3, "expire in 3 days")]
        [InlineData(1, "expire in 1 day.")]
        public void RunningTrialPromptsWithDaysLeft(int daysLeft, string expected)
        {
            // DateTime.Today keeps the count whole. With 1 day left the message reads "expire in 1
            // day." with a full stop, which the plural "days" would not match.
            using (DesktopSession session = TrialSite(DateTime.Today.AddDays(daysLeft)))
            {
                session.Responder = (form, text) => DialogResult.Yes;
                MainDesktopForm desktop = session.OpenDesktop();

                Assert.Contains(session.Dialogs, d => d.Contains(expected));
                Assert.False(desktop.ExitRequested);
            }
        }
    }
}
