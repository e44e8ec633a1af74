/*
 * Drives five parts of the desktop through a DesktopSession, which saves the site, opens the main
 * window, answers modal dialogs on a timer and closes everything on dispose. Most tests call
 * OpenDesktop first, so the site is saved and the user is signed in before the part under test is
 * built. The benchmark test alone builds its form without a session. Private handlers and fields
 * are reached by reflection through DesktopSession.Click and Field, and each click pumps the
 * message loop before the asserts run. The Desktop collection stops these tests from running in
 * parallel, because they share Application.OpenForms and the DESKTOP_ROOT environment variable.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Common.Configuration;
using Sage.Common.Contracts;
using Sage.Common.Controls;
using Sage.Desktop.Lists;
using Sage.Desktop.Lists.FilterExpressions;
using Sage.MMS.Desktop.NetLauncher;
using Sage.MMS.SAA.Client;
using Sage.MMSAdmin.Licensing.Common;
using sgLaunchpad;
using StandardDesktop;
using StandardDesktop.Managers;
using StandardDesktop.Models;
using Xunit;

namespace Tests.Desktop
{
    // The desktop's parts that its main window reaches through the framework: the launchpad's
    // client handlers, the saved form state, the system information, and the launcher and
    // benchmark forms.
    [Collection("Desktop")]
    public class DesktopPartsTests
    {
        /// <summary>
        /// A list form with one column and two filter expressions, with the first one selected, so
        /// a saved state can differ from a fresh form in bounds, width and selected expression.
        /// </summary>
        private class StateListForm : BaseDesktopListForm
        {
            public StateListForm()
            {
                // Width 80 is the fresh value; the state test sets 123 on the saved form, so
                // reading 123 on a new form shows the width came from the saved state.
                List.Columns.Add(new ListColumn { SavedMementoName = "name", Width = 80 });
                Expressions.Add(new Expression("All"));
                Expressions.Add(new Expression("Open"));
                // A fresh form starts on All, so finding Open on the loaded form can only come
                // from the saved state.
                SelectExpression(Expressions[0]);
            }
        }

        [Fact]
        public void LaunchpadShowWindowHandlerShowsTheWindow()
        {
            using (DesktopSession session = new DesktopSession())
            {
                MainDesktopForm desktop = session.OpenDesktop();
                ClientProxy page = new ClientProxy();
                // The launchpad is built here rather than taken from the desktop, with its own
                // configuration, server and host-window managers, and the page as the client it
                // answers.
                LaunchpadManager launchpad = new LaunchpadManager(page, new AccountsLaunchPadConfigManager(), new ServerManager(), new HostWindowManager(), true, true);
                launchpad.RegisterHandler(new ShowWindowClientHandler(launchpad, desktop.Handle, 1));

                // Sends ShowWindow with an empty payload, as the page would; the pump lets posted
                // window work run before Visible is read.
                page.Handle("ShowWindow", string.Empty);
                DesktopSession.Pump();

                Assert.True(launchpad.Window.Visible);
            }
        }

        [Fact]
        public void FormAndListStateAreSavedAndLoaded()
        {
            using (DesktopSession session = new DesktopSession())
            {
                session.OpenDesktop();
                // A Manual start position keeps the given bounds from being moved by the default
                // placement, so the saved bounds are exactly these.
                StateListForm saved = new StateListForm { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 30, 420, 320) };
                saved.List.Columns[0].Width = 123;
                saved.SelectExpression(saved.Expressions[1]);
                FormStateData.SaveState(saved, false);

                // A new form of the same type: its bounds, width 80 and All expression change only
                // if LoadState finds what SaveState wrote.
                StateListForm loaded = new StateListForm();
                FormStateData.LoadState(loaded, false);

                Assert.Equal(new Rectangle(40, 30, 420, 320), loaded.Bounds);
                Assert.Equal(123, loaded.List.Columns[0].Width);
                Assert.Equal("Open", loaded.CurrentExpression.Name);
            }
        }

        [Fact]
        public void SystemInformationReadsTheLicenceAndTheCompany()
        {
            using (DesktopSession session = new DesktopSession())
            {
                // Entitlements and company information are set before OpenDesktop because
                // OpenDesktop saves the site; a later change needs another Site.Save, as the
                // restricted-mode test shows.
                session.Site.SoftwareEntitlement = new SoftwareEntitlement { SoftwareSerialNumber = "SN-1", TotalNumberOfConcurrentUser = 5 };
                session.Site.CustomerEntitlement = new CustomerEntitlement { CustomerIdentifier = "C-1" };
                session.Site.Companies[0].Information.Add(new CompanyInfo { Name = "Financial Year Start", Value = "2024-01-01" });
                session.Site.Companies[0].Information.Add(new CompanyInfo { Name = "Financial Year End", Value = "2024-12-31" });
                session.Site.Companies[0].Information.Add(new CompanyInfo { Name = "Customer Records", Value = "12" });
                session.OpenDesktop();
                RegistryHelper.CreateSage200DesktopDefaults(() => { });
                GroupManager groups = new GroupManager();

                // Groups are read by index: index 0 must be General and carry the serial number
                // from the software entitlement, and index 3 must hold the company's Customer
                // Records value.
                SysInfoGroup general = groups.GetSysInfoGroupData(0);
                SysInfoGroup records = groups.GetSysInfoGroupData(3);

                Assert.Equal("General", general.Name);
                Assert.Contains(general.SystemInfos, i => i.PropertyName == "Serial Number" && i.PropertyValue == "SN-1");
                Assert.Contains(records.SystemInfos, i => i.PropertyName == "Customer Records" && i.PropertyValue == "12");
            }
        }

        [Fact]
        public void LauncherFormFindsAndLaunchesTheUsersForms()
        {
            const string Customers = "Sage.MMS.SalesLedger.CustomerListForm";
            using (DesktopSession session = new DesktopSession())
            {
                // Two Person targets put two forms in the list. Only the customer form also gets a
                // Form target.
                session.Permit(TargetType.Person, Customers);
                session.Permit(TargetType.Person, "Sage.MMS.PurchaseLedger.SupplierListForm");
                session.Permit(TargetType.Form, Customers);
                session.OpenDesktop();
                using (LauncherForm launcher = new LauncherForm())
                {
                    launcher.Show();
                    // Show has already filled listForms, so the first count of 2 needs no search.
                    List forms = DesktopSession.Field<List>(launcher, "listForms");
                    Assert.Equal(2, forms.Items.Count);

                    // Setting the text does not filter by itself; the private search handler
                    // applies it and leaves only the customer form, which is then selected and
                    // launched.
                    DesktopSession.Field<TextBox>(launcher, "searchTextBox").Text = "customer";
                    DesktopSession.Click(launcher, "searchTextBox_SearchButtonClicked");
                    forms.Items[0].Selected = true;
                    DesktopSession.Click(launcher, "buttonLaunch_Click");

                    Assert.Single(forms.Items);
                    // The launched window's first control must show the form name followed by a
                    // line break.
                    Assert.Contains(Application.OpenForms.OfType<LaunchedForm>(), f => f.Controls[0].Text.StartsWith("Form launched: " + Customers + Environment.NewLine));
                }
            }
        }

        [Fact]
        public void BenchmarkRunsEveryPackageSize()
        {
            // Built without a DesktopSession, so no site is set up and no dialogs are answered.
            using (AboutBenchmarkForm benchmark = new AboutBenchmarkForm())
            {
                DesktopSession.Click(benchmark, "buttonRunBenchmark_Click");

                ListBox results = DesktopSession.Field<ListBox>(benchmark, "benchmarkList");
                // Eight Creating package lines are expected, one per package size. The last line
                // must read Benchmark finished, which shows the run was over before Click's pump
                // returned.
                Assert.Equal(8, results.Items.Cast<string>().Count(item => item == "  Creating package..."));
                Assert.Equal("Benchmark finished.", results.Items[results.Items.Count - 1]);
            }
        }
    }
}
