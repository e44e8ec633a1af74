// Calls the report web service class (CyreRia) directly, as a web-service client's requests would:
// registers the data source "Accounts", stores a report definition beside it, exports it as PDF
// and as HTML files, and exports a definition sent with the request, filtered by a criterion.
// Everything goes to the folder given as the first argument (default: report-service-output).
using System;
using System.Data.Common;
using System.IO;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.SqlServer;
using Sage.Reporting.Engine.Integration;

namespace ReportServiceExample
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string output = Path.GetFullPath(args.Length > 0 ? args[0] : "report-service-output");
            string data = Path.Combine(output, "Data");
            Directory.CreateDirectory(data);
            DataSourceRegistry.Current.Register("Accounts", typeof(SqlServerDataProvider).FullName, typeof(SqlServerDataProvider).Assembly.Location,
                new DbConnectionStringBuilder { ["Data Folder"] = data }.ConnectionString);

            ReportService service = new ReportService();
            ReportDescriptor descriptor = new ReportDescriptor { DataSource = new DataSource { Name = "Accounts" }, Path = Path.Combine("Sales", "CustomerBalances.xml") };
            byte[] definition = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomerBalances.xml"));

            service.TransferFile(descriptor, definition);
            Console.WriteLine("Transferred: " + Path.Combine(data, descriptor.Path));

            string pdf = Path.Combine(output, "CustomerBalances.pdf");
            File.WriteAllBytes(pdf, service.Export(descriptor, ExportType.ReportAcrobat));
            Console.WriteLine("Exported: " + pdf);

            foreach (NamedFileArray.NamedFile file in service.ExportHtml(descriptor))
            {
                File.WriteAllBytes(Path.Combine(output, file.Name), file.Contents);
                Console.WriteLine($"Exported: {Path.Combine(output, file.Name)} ({file.MimeType})");
            }

            descriptor.Criteria = new[] { new ReportDescriptor.KeyValue { Key = "Region", Value = "North" } };
            string north = Path.Combine(output, "North.htm");
            File.WriteAllBytes(north, service.ExportTemp(descriptor, ExportType.Html, definition));
            Console.WriteLine("Exported: " + north);
        }
    }
}
