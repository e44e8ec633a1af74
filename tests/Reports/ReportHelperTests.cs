/*
 * Exercises the report helper's COM-facing classes against a two-row XML report. The report is
 * written to a new temp folder, and its data source is registered under a name unique to each
 * test. The tests cover data source registration, reading the title and attributes, export to PDF
 * and HTML with attributes and criteria, and printing to the printer's job folder. They also cover
 * a preview window and the message boxes shown for a missing report or an unhandled export type,
 * which MessageCaption closes and returns the caption of.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sage.Manufacturing.Srd2007Helper;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.SqlServer;
using Sage.Reporting.Engine.Integration;
using Xunit;

namespace Tests
{
    // The helper's classes are used as a COM client gets them: plain objects through their COM
    // interfaces.
    [Collection("WinForms")]
    public class ReportHelperTests
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "report-helper-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Unique per test, so registrations in the shared DataSourceRegistry.Current do not
        /// collide between tests.
        /// </summary>
        private readonly string _source = "Erp-" + Guid.NewGuid().ToString("N");
        private readonly string _report;

        public ReportHelperTests()
        {
            Directory.CreateDirectory(_folder);
            _report = Path.Combine(_folder, "Balances.xml");
            File.WriteAllText(_report, $"<Report Name='Balances' DataSource='{_source}'><Field Name='Code'/><Field Name='Region'/>"
                + "<Row Code='C001' Region='North'/><Row Code='C002' Region='South'/></Report>");
            // Registered under the same name that the report's DataSource attribute gives.
            new DataSourceRegistration().Register(_source, "Database=Erp");
        }

        private string Output(string name) => Path.Combine(_folder, name);

        // Runs the action, closing the message box it shows; returns the box's caption.
        private static string MessageCaption(Action action)
        {
            string caption = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                // A WinForms timer ticks only while a message loop runs; here that loop is the
                // modal box's own loop inside the action.
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    // A tick that finds no box keeps the caption already seen instead of clearing
                    // it.
                    caption = box?.Text ?? caption;
                    // Closing the box ends its modal loop, so the action can return.
                    box?.Close();
                };
                timer.Start();
                action();
            }
            // Null if the action showed no modal form.
            return caption;
        }

        [Fact]
        public void DataSourceRegistrationReplacesAndUnregistersSqlServerSource()
        {
            _DataSourceRegistration registration = new DataSourceRegistration();

            registration.Register(_source, "Database=Other");
            // Registering a name again replaces its configuration, and the entry is a
            // SqlServerDataProvider holding that configuration string.
            Assert.Equal("Database=Other", Assert.IsType<SqlServerDataProvider>(DataSourceRegistry.Current[_source]).Configuration);

            registration.Unregister(_source);
            // An unregistered name reads back as null, not as an exception.
            Assert.Null(DataSourceRegistry.Current[_source]);
        }

        [Fact]
        public void GetInformationReadsTitleAndAttributes()
        {
            _GetInformation information = new GetInformation();

            Assert.Equal("Balances", information.GetReportTitle(_report));
            Assert.Equal(_source, information.GetAttribute(_report, "DataSource"));
        }

        [Fact]
        public void ExportReportWritesPdf()
        {
            _RunReport run = new RunReport(_report);

            run.ExportReport(Output("Balances.pdf"));

            string pdf = File.ReadAllText(Output("Balances.pdf"));
            Assert.StartsWith("%PDF-", pdf);
            // Rows are written as PDF text strings, with the fields separated by two spaces.
            Assert.Contains("(C002  South)", pdf);
        }

        [Fact]
        public void ExportReportWritesHtmlWithAttributesAndCriteria()
        {
            _RunReport run = new RunReport(_report, "erp", "secret");
            run.SetAttribute("Name", "North balances");
            // Only rows whose Region is North are kept, so C002 is absent below.
            run.SetCriteria("Region", "North");

            run.ExportReport(ExportType.Html, Output("North.htm"), ExportFlags.None);

            string html = File.ReadAllText(Output("North.htm"));
            Assert.Contains("<h1>North balances</h1>", html);
            Assert.Contains("<td>C001</td>", html);
            Assert.DoesNotContain("C002", html);
        }

        [Fact]
        public void PrintReportPrintsRendering()
        {
            string title = "Printed " + Guid.NewGuid().ToString("N");
            _RunReport run = new RunReport(_report);
            run.SetAttribute("Name", title);

            run.PrintReport();

            // Printing leaves job files in a temp ReportPrinter folder; the unique title picks
            // this run's job out of any others there.
            string printed = Directory.GetFiles(Path.Combine(Path.GetTempPath(), "ReportPrinter")).Select(File.ReadAllText).Single(job => job.Contains(title));
            Assert.Contains("(C001  North)", printed);
        }

        [Fact]
        public void PreviewReportShowsRenderingInTitledWindow()
        {
            // The final true makes the constructor show the preview at once, titled with the
            // report's name.
            RunReport preview = new RunReport(_report, "erp", "secret", true);

            Assert.True(preview.Visible);
            Assert.Equal("Balances", preview.Text);
            // The rendering appears in a text box inside the window's first control.
            TextBox view = preview.Controls[0].Controls.OfType<TextBox>().Single();
            Assert.True(view.Visible);
            Assert.Contains("C002  South", view.Text);
            preview.Close();
        }

        [Fact]
        public void MissingReportShowsMessage()
        {
            string missing = Output("Missing.xml");
            RunReport preview = new RunReport(missing);

            // A missing file shows a box captioned "Preview Report" instead of opening the window.
            // GetReportTitle shows a box captioned "Report Information" and returns an empty
            // string.
            Assert.Equal("Preview Report", MessageCaption(preview.PreviewReport));
            Assert.False(preview.Visible);
            Assert.Equal("Report Information", MessageCaption(() => Assert.Equal("", new GetInformation().GetReportTitle(missing))));
        }

        [Fact]
        public void BadExportTypeShowsMessageAndWritesNothing()
        {
            _RunReport run = new RunReport(_report);

            // An export type outside those handled shows a message and creates no file, instead of
            // throwing.
            Assert.Equal("Export Report", MessageCaption(() => run.ExportReport((ExportType)99, Output("Bad.out"))));
            Assert.False(File.Exists(Output("Bad.out")));
        }
    }
}
