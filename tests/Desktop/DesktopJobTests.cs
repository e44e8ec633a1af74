/*
 * Runs the standard desktop's menu items, buttons and launch actions through a DesktopSession,
 * which prepares a site and opens MainDesktopForm. Each test checks what its job leaves behind: a
 * LaunchedForm naming the form, a fake program's marker file, saved settings or site data, or the
 * text of the dialogs the session answered. Clicks go by handler name through
 * DesktopSession.Click, and private controls are read by field name through DesktopSession.Field.
 * Tests set Permit and Site data before OpenDesktop, and Responder answers each dialog with a
 * result or with null after queueing a click of its own. The Desktop collection runs these tests
 * one at a time, since they share Application.OpenForms, Settings.Default, the clipboard and the
 * current directory.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sage.Accounting.Common;
using Sage.Accounting.Common.Forms;
using Sage.Common.Contexts;
using Sage.Common.Contracts;
using Sage.Common.UI;
using Sage.MMS.Controls;
using Sage.MMS.Desktop.Common;
using Sage.MMS.Desktop.NetLauncher;
using Sage.MMS.SAA.Client;
using Sage.MMSAdmin.Licensing.Common;
using StandardDesktop;
using StandardDesktop.Properties;
using Xunit;

namespace Tests.Desktop
{
    // The desktop's jobs, run from its main window as a user runs them.
    [Collection("Desktop")]
    public class DesktopJobTests
    {
        /// <summary>
        /// Each test that launches this form permits it for the session first.
        /// </summary>
        private const string LoginStatusForm = "Sage.MMS.Security.UserTransactionalIntegrityForm";

        /// <summary>
        /// The header label shows what is on view: the home page, a workspace's name, the settings
        /// hub or a process map's caption.
        /// </summary>
        private static string Header(MainDesktopForm desktop) => DesktopSession.Field<Label>(desktop, "labelHeaderTitle").Text;

        // The framework's window standing for the form, which names it.
        private static LaunchedForm Launched(string formName) =>
            Application.OpenForms.OfType<LaunchedForm>().LastOrDefault(f => f.Controls[0].Text.StartsWith("Form launched: " + formName + Environment.NewLine));

        [Fact]
        public void DesktopOpensOnTheHomePageOfTheCompany()
        {
            using (DesktopSession session = new DesktopSession())
            {
                // This is set before opening so the status bar has an earlier logon to show. 09:00
                // UTC on 3 February 2001 falls on 2 or 3 February 2001 in any time zone, so
                // checking only the year holds everywhere.
                session.Site.Users[0].LastLogonTime = new DateTime(2001, 2, 3, 9, 0, 0, DateTimeKind.Utc);
                MainDesktopForm desktop = session.OpenDesktop();

                Assert.True(desktop.Visible);
                Assert.StartsWith("Test Company - ", desktop.Text);
                Assert.Equal("Sage 200 Home", Header(desktop));
                // Opening the desktop raised no dialog for the session to answer.
                Assert.Empty(session.Dialogs);
                // The status bar names the logon before this one.
                Assert.Contains("2001", DesktopSession.Field<Label>(DesktopSession.Field<RecentlyUsedList>(desktop, "recentlyUsedList"), "_loginDetails").Text);
            }
        }

        [Fact]
        public void ReportOutputModeMenuLaunchesItsForm()
        {
            using (DesktopSession session = new DesktopSession())
            {
                MainDesktopForm desktop = session.OpenDesktop();

                // Click calls the named handler on the desktop, as choosing the menu item would.
                DesktopSession.Click(desktop, "chooseReportOutputModeToolStripMenuItem_Click");

                // The form to launch comes from the settings, so the test looks for the launched
                // window under that same setting.
                Assert.NotNull(Launched(Settings.Default.ChooseReportOutputModeForm));
            }
        }

        [Fact]
        public void SpoolerOpensThePrintReportForm()
        {
            using (DesktopSession session = new DesktopSession())
            {
                MainDesktopForm desktop = session.OpenDesktop();

                DesktopSession.Click(desktop, "buttonSpooler_Click");

                Assert.NotNull(Launched(Settings.Default.PrintReportForm));
            }
        }

        [Fact]
        public void PreferencesSaveTheChosenTheme()
        {
            // The theme is read first and written back after the session, because the preferences
            // dialog saves Settings.Default beyond this test.
            string theme = Settings.Default.ActiveThemeFile;
            using (DesktopSession session = new DesktopSession())
            {
                MainDesktopForm desktop = session.OpenDesktop();
                session.Responder = (form, text) =>
                {
                    DesktopPreferencesForm preferences = form as DesktopPreferencesForm;
                    if (preferences == null)
                    {
                        return DialogResult.OK;
                    }
                    // The click on OK is queued with BeginInvoke so it runs after the responder
                    // returns, with the dialog already showing. Any other dialog, such as the note
                    // about the theme, is answered OK.
                    DesktopSession.Field<ComboBox>(preferences, "comboBoxTheme").SelectedIndex = 1;
                    preferences.BeginInvoke(new Action(DesktopSession.Field<Button>(preferences, "buttonOK").PerformClick));
                    return null;
                };

                DesktopSession.Click(desktop, "preferencesToolStripMenuItem_Click");

                // Index 1 of the theme list maps to this file, which the dialog saves as the
                // active theme.
                Assert.Equal("SGSchemeSage200_Light.xml", Settings.Default.ActiveThemeFile);
                Assert.Contains(session.Dialogs, d => d.Contains("theme will take effect"));
            }
            Settings.Default.ActiveThemeFile = theme;
            Settings.Default.Save();
        }

        [Fact]
        public void ReportDesignerStartsFromTheDesktopFolder()
        {
            string folder = Path.GetDirectoryName(typeof(MainDesktopForm).Assembly.Location);
            // FakeProgram puts a program with the setting's name in the desktop's own folder and
            // returns the path of the file it writes when run. Both files are deleted after the
            // session.
            string started = DesktopSession.FakeProgram(folder, Settings.Default.ReportDesignerExecutable);
            using (DesktopSession session = new DesktopSession())
            {
                MainDesktopForm desktop = session.OpenDesktop();

                DesktopSession.Click(desktop, "runSageReportDesignerToolStripMenuItem_Click");

                // The program runs in a process of its own, so the test polls with WaitFor instead
                // of checking at once.
                Assert.True(DesktopSession.WaitFor(() => File.Exists(started)));
            }
            File.Delete(Path.Combine(folder, Settings.Default.ReportDesignerExecutable));
            File.Delete(started);
        }

        [Fact]
        public void WorkspaceDesignerStartsFromTheCurrentFolder()
        {
            using (DesktopSession session = new DesktopSession())
            {
                string started = DesktopSession.FakeProgram(session.Root, "SyreFen.exe");
                MainDesktopForm desktop = session.OpenDesktop();
                string current = Environment.CurrentDirectory;
                // The designer is looked for in the current directory, so that directory is the
                // site root only for the click and is put back before the wait.
                Environment.CurrentDirectory = session.Root;

                DesktopSession.Click(desktop, "runWorkspaceDesignerToolStripMenuItem_Click");

                Environment.CurrentDirectory = current;
                Assert.True(DesktopSession.WaitFor(() => File.Exists(started)));
            }
        }

        [Fact]
        public void UserLoginStatusLaunchesItsForm()
        {
            using (DesktopSession session = new DesktopSession())
            {
                session.Permit(TargetType.Form, LoginStatusForm);
                MainDesktopForm desktop = session.OpenDesktop();

                DesktopSession.Click(desktop, "userLoginStatusToolStripMenuItem_Click");

                Assert.NotNull(Launched(LoginStatusForm));
            }
        }

        [Fact]
        public void ChangeCompanyToAnUnconfiguredOneRunsTheConfigurationAssistant()
        {
            using (DesktopSession session = new DesktopSession())
            {
                // An unconfigured second company, plus the configuration assistant feature on the
                // first role, makes changing to that company run the assistant.
                session.Site.Companies.Add(new Company { Number = 2, Name = "New Company", ConfiguredForUse = false });
                session.Site.Roles[0].Features.Add(DesktopSession.ConfigurationAssistantFeature);
                // The responder reads chosen when each dialog appears: company 1 while the desktop
                // opens, and company 2 once the test changes company.
                int chosen = 1;
                session.Responder = (form, text) =>
                {
                    // The company picker is found by its combo box named company, whose items are
                    // Company objects.
                    ComboBox companies = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Name == "company");
                    if (companies != null)
                    {
                        companies.SelectedItem = companies.Items.Cast<Company>().First(c => c.Number == chosen);
                        return DialogResult.OK;
                    }
                    // Otherwise the 'Set-up complete' button is looked for one level down, inside
                    // the form's child controls, and clicked through BeginInvoke. A dialog with
                    // neither is answered OK.
                    Button complete = form.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Set-up complete");
                    if (complete == null)
                    {
                        return DialogResult.OK;
                    }
                    form.BeginInvoke(new Action(complete.PerformClick));
                    return null;
                };
                MainDesktopForm desktop = session.OpenDesktop();
                chosen = 2;

                DesktopSession.Click(desktop, "changeCompanyToolStripMenuItem_Click");

                // After the change the session is on company 2, that company is marked configured
                // in the site data, and the desktop stays open showing it.
                Assert.Equal(2, SessionContextValues.CompanyNumber);
                Assert.StartsWith("New Company - ", desktop.Text);
                Assert.True(DesktopSession.Field<CombinedNavigationCentreForm>(desktop, "navigationCentreForm").Visible);
                Assert.True(SiteData.Current.Companies.Single(c => c.Number == 2).ConfiguredForUse);
                Assert.False(desktop.ExitRequested);
            }
        }

        [Fact]
        public void InstallEBankingRunsTheSiteInstaller()
        {
            using (DesktopSession session = new DesktopSession())
            {
                // The installer is expected under the site root, in Installers\Sage 200 eBanking.
                string started = DesktopSession.FakeProgram(Path.Combine(session.Root, "Installers", "Sage 200 eBanking"), "Setup.exe");
                MainDesktopForm desktop = session.OpenDesktop();

                DesktopSession.Click(desktop, "installEBankingComponentsToolStripMenuItem_Click");

                Assert.True(DesktopSession.WaitFor(() => File.Exists(started)));
            }
        }

        [Fact]
        public void OperationTimesCommandIsCopied()
        {
            using (DesktopSession session = new DesktopSession())
            {
                MainDesktopForm desktop = session.OpenDesktop();

                DesktopSession.Click(desktop, "runOperationTimesToolStripMenuItem_Click");

                // The job copies a command line ending in the operation-times program to the
                // clipboard instead of running it, and tells the user so in a dialog.
                Assert.EndsWith(Settings.Default.OperationTimesExecutable, Clipboard.GetText());
                Assert.Contains(session.Dialogs, d => d.Contains("copied to the clipboard"));
            }
        }

        [Fact]
        public void FavouritesMenuSwitchesTheNavigationCentre()
        {
            using (DesktopSession session = new DesktopSession())
            {
                MainDesktopForm desktop = session.OpenDesktop();
                CombinedNavigationControl navigation = DesktopSession.Field<CombinedNavigationControl>(desktop, "navigationCentre");

                DesktopSession.Click(desktop, "favouritesToolStripMenuItem_Click");

                // The menu item switches the navigation centre to its favourites view.
                Assert.Equal(CombinedNavigationControl.View.Favourites, navigation.CurrentView);
            }
        }

        [Fact]
        public void WorkspaceShownInTheDesktopIsAddedToAndRemovedFromFavourites()
        {
            using (DesktopSession session = new DesktopSession())
            {
                // The workspace is permitted by its file name with .xml, while the launch action
                // names it without the extension.
                session.Permit(TargetType.Workspace, "sales/customers.xml");
                MainDesktopForm desktop = session.OpenDesktop();
                // With true the workspace shows inside the desktop, and Pump lets the queued work
                // run before the checks.
                desktop.LaunchAction(new LaunchAction("Customers", "sales/customers", ActionType.Workspace), true);
                DesktopSession.Pump();
                // The header and the recent list show the last part of the action's path, not the
                // caption Customers.
                Assert.Equal("customers", Header(desktop));
                RecentlyUsedList recent = DesktopSession.Field<RecentlyUsedList>(desktop, "recentlyUsedList");
                Assert.Contains(recent.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<LinkLabel>(), l => l.Text == "customers");

                // One button toggles: the first click adds the workspace to the site's favourites,
                // and the second removes it.
                DesktopSession.Click(desktop, "buttonAddRemoveFavourite_Click");
                Assert.Contains(SiteData.Current.Favourites, f => f.Action == "sales/customers");

                DesktopSession.Click(desktop, "buttonAddRemoveFavourite_Click");
                Assert.DoesNotContain(SiteData.Current.Favourites, f => f.Action == "sales/customers");
            }
        }

        [Fact]
        public void NavigationItemRenamedBeforeASearchIsSaved()
        {
            using (DesktopSession session = new DesktopSession())
            {
                // A folder item for user 1 with ActionType.None goes into the site data before
                // opening, so the navigation centre loads it.
                session.Site.NavigationItems.Add(new NavigationItem { NavigationItemID = Guid.NewGuid(), UserNumber = 1, Title = "Reports", ActionType = ActionType.None });
                session.OpenDesktop();
                NavigationCentreProvider provider = (NavigationCentreProvider)NavigationCentre.Provider;
                // renamed in the navigation centre, which marks the item for saving
                NavigationItem folder = provider.NavigationItems.Single(i => i.Title == "Reports");
                folder.Title = "Month end";
                folder.Dirty = true;

                // The search runs between the rename and the save, the order this test checks, and
                // the new title must still reach the file.
                provider.PopulateSearchTags(); // the user searches the navigation centre
                provider.SaveItems();

                Assert.Contains("Month end", File.ReadAllText(SiteData.FilePath));
            }
        }

        [Fact]
        public void SettingsHubLaunchesItsForms()
        {
            const string CompanyDetails = "Sage.MMS.SystemManager.CompanyDetailsForm";
            using (DesktopSession session = new DesktopSession())
            {
                session.Permit(TargetType.Form, CompanyDetails);
                MainDesktopForm desktop = session.OpenDesktop();

                // The hub opens through the navigation centre's provider, and its company-details
                // handler is then called on the hub form.
                NavigationCentre.Provider.ShowSettingsHub();
                Assert.Equal("Settings Hub", Header(desktop));
                DesktopSession.Click(DesktopSession.Field<SettingsForm>(desktop, "_settingsHubForm"), "companyDetailsButton_Click");

                Assert.NotNull(Launched(CompanyDetails));
            }
        }

        [Fact]
        public void CloseIsRefusedWhileALaunchedWindowIsOpen()
        {
            using (DesktopSession session = new DesktopSession())
            {
                session.Permit(TargetType.Form, LoginStatusForm);
                MainDesktopForm desktop = session.OpenDesktop();
                DesktopSession.Click(desktop, "userLoginStatusToolStripMenuItem_Click");

                // With the login status window open, closing is refused with a dialog and the
                // desktop stays visible.
                DesktopSession.Click(desktop, "closeToolStripMenuItem_Click");
                Assert.Contains(session.Dialogs, d => d.Contains("at least one window still open"));
                Assert.True(desktop.Visible);

                // After that window closes and Pump handles the close, the same command hides the
                // desktop and leaves company 1 active in the settings.
                Launched(LoginStatusForm).Close();
                DesktopSession.Pump();
                DesktopSession.Click(desktop, "closeToolStripMenuItem_Click");
                Assert.False(desktop.Visible);
                Assert.Equal(1, Settings.Default.ActiveCompany);
            }
        }

        [Fact]
        public void AboutShowsTheLicensedModules()
        {
            using (DesktopSession session = new DesktopSession())
            {
                // Only SalesLedger is licensed, and the About tree lists each module as Enabled or
                // Disabled.
                session.Site.SoftwareEntitlement = new SoftwareEntitlement { Modules = { "SalesLedger" } };
                MainDesktopForm desktop = session.OpenDesktop();
                string[] lines = null;
                session.Responder = (form, text) =>
                {
                    TreeView tree = form.Controls.Find("treeView", true).OfType<TreeView>().FirstOrDefault();
                    // A dialog with a tree view gives the texts of its second-level nodes, and one
                    // without a tree keeps the lines already read. Every dialog is then cancelled.
                    lines = tree?.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray() ?? lines;
                    return DialogResult.Cancel;
                };

                DesktopSession.Click(desktop, "aboutSage200StandardEditionToolStripMenuItem_Click");

                Assert.Contains("Sales:     Enabled", lines);
                Assert.Contains("Purchase:     Disabled", lines);
            }
        }

        [Fact]
        public void ReportLaunchRunsTheReport()
        {
            using (DesktopSession session = new DesktopSession())
            {
                session.Permit(TargetType.ReportPage, "Reports/AgedDebtors.report");
                MainDesktopForm desktop = session.OpenDesktop();

                // Launched with false, the permitted report opens in a window of its own titled
                // with its path, not inside the desktop.
                desktop.LaunchAction(new LaunchAction("Aged Debtors", "Reports/AgedDebtors.report", ActionType.Report), false);
                DesktopSession.Pump();

                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Report - Reports/AgedDebtors.report");
            }
        }

        [Fact]
        public void ProcessMapIsShownInTheDesktop()
        {
            using (DesktopSession session = new DesktopSession())
            {
                session.Permit(TargetType.ProcessMap, "processmaps/orders");
                MainDesktopForm desktop = session.OpenDesktop();

                desktop.LaunchAction(new LaunchAction("Orders", "processmaps/orders", ActionType.ProcessMap), true);
                DesktopSession.Pump();

                // The process map becomes the desktop's current launch action, and its caption
                // heads the page.
                Assert.Equal(ActionType.ProcessMap, desktop.DesktopWindowManager.CurrentLaunchAction.ActionType);
                Assert.Equal("Orders", Header(desktop));
            }
        }

        [Fact]
        public void CommandRelativeToTheSiteRootIsRun()
        {
            using (DesktopSession session = new DesktopSession())
            {
                string started = DesktopSession.FakeProgram(Path.Combine(session.Root, "Tools"), "run.exe");
                // A leading # makes the command relative to the site root, so #Tools/run.exe runs
                // Tools\run.exe under session.Root, and the permission names it with the # kept.
                session.Permit(TargetType.Task, "#Tools/run.exe");
                MainDesktopForm desktop = session.OpenDesktop();

                desktop.LaunchAction(new LaunchAction("Run", "#Tools/run.exe", ActionType.Command), false);

                Assert.True(DesktopSession.WaitFor(() => File.Exists(started)));
            }
        }

        [Fact]
        public void SummaryPageLinkOpensTheWorkspaceDrillDown()
        {
            using (DesktopSession session = new DesktopSession())
            {
                session.Permit(TargetType.Workspace, "/sales/summary.xml");
                MainDesktopForm desktop = session.OpenDesktop();

                // A summary-page link given as a /uri= argument opens the workspace at its path,
                // which is permitted as /sales/summary.xml, in a drill-down window.
                desktop.ProcessArguments(new[] { "/uri=SummaryPage://host/sales/summary.xml?customer=7" });
                DesktopSession.Pump();

                Assert.NotNull(DesktopSession.OpenForm<WorkspaceDrilldownForm>());
            }
        }

        [Fact]
        public void LinkHandedToTheRunningDesktopIsLaunched()
        {
            using (DesktopSession session = new DesktopSession())
            {
                session.Permit(TargetType.Form, LoginStatusForm);
                MainDesktopForm desktop = session.OpenDesktop();

                // The link comes in as a Windows string message and is handled on the desktop's
                // message loop, so the test waits for the launched window.
                MessageManager.SendWindowsStringMessage(0, 0, "/uri=s200:" + LoginStatusForm + "?type=form");

                Assert.True(DesktopSession.WaitFor(() => Launched(LoginStatusForm) != null));
            }
        }
    }
}
