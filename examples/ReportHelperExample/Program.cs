// Uses the report helper's COM classes (SageManufacturingSrd2007Helper) as a COM client gets them: plain objects used through
// their COM interfaces, never activated through COM. Registers the data source "Accounts", reads
// the report's title, exports the report to PDF and, filtered by a criterion, to HTML, prints it,
// and shows its preview. The files go to the folder given as the first argument (default:
// report-helper-output); the printed copy goes to the report printer (see README).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sage.Manufacturing.Srd2007Helper;
using Sage.Reporting.Engine.Integration;

namespace ReportHelperExample
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string output = Path.GetFullPath(args.Length > 0 ? args[0] : "report-helper-output");
            Directory.CreateDirectory(output);
            string report = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomerBalances.xml");

            _DataSourceRegistration registration = new DataSourceRegistration();
            registration.Register("Accounts", "Database=Accounts");

            _GetInformation information = new GetInformation();
            Console.WriteLine($"Report: {information.GetReportTitle(report)} (data source {information.GetAttribute(report, "DataSource")})");

            _RunReport pdf = new RunReport(report);
            pdf.ExportReport(Path.Combine(output, "CustomerBalances.pdf"));
            Console.WriteLine("Exported: " + Path.Combine(output, "CustomerBalances.pdf"));

            _RunReport html = new RunReport(report);
            html.SetCriteria("Region", "North");
            html.ExportReport(ExportType.Html, Path.Combine(output, "North.htm"));
            Console.WriteLine("Exported: " + Path.Combine(output, "North.htm"));

            _RunReport print = new RunReport(report);
            print.PrintReport();
            Console.WriteLine("Printed");

            RunReport preview = new RunReport(report, "reports", "secret", true);
            Application.DoEvents();
            Console.WriteLine($"Preview \"{preview.Text}\":");
            Console.WriteLine(preview.Controls[0].Controls.OfType<TextBox>().Single().Text);
            preview.Close();
        }
    }
}
