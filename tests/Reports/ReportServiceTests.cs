/*
 * Checks the report service against a SQL Server data source registered with a new temp folder as
 * its data folder. Reports stored with TransferFile land under that folder at the descriptor's
 * path. Export, ExportTemp and ExportHtml render reports with the descriptor's attributes,
 * criteria and aliases. The tests also show how unknown sources, missing files, unhandled export
 * types and paths leading out of the folder are ignored or rejected.
 */
using System;
using System.IO;
using System.Text;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.SqlServer;
using Sage.Reporting.Engine.Integration;
using Xunit;

namespace Tests
{
    public class ReportServiceTests
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "report-service-" + Guid.NewGuid().ToString("N"));
        private readonly string _source = "Accounts-" + Guid.NewGuid().ToString("N");
        private readonly ReportService _service = new ReportService();

        public ReportServiceTests()
        {
            Directory.CreateDirectory(_folder);
            // The configuration's Data Folder is where TransferFile places definitions for this
            // source.
            DataSourceRegistry.Current.Register(_source, typeof(SqlServerDataProvider).FullName, typeof(SqlServerDataProvider).Assembly.Location, "Data Folder=" + _folder);
        }

        /// <summary>
        /// The DataSource name is a parameter, so a definition can name an alias instead of the
        /// registered source.
        /// </summary>
        private static byte[] Definition(string dataSource) => Encoding.UTF8.GetBytes(
            $"<Report Name='Balances' DataSource='{dataSource}'><Field Name='Code'/><Field Name='Region'/>"
            + "<Row Code='C001' Region='North'/><Row Code='C002' Region='South'/></Report>");

        /// <summary>
        /// The default path has a subfolder, and the transfer test checks that this subfolder is
        /// created under the data folder.
        /// </summary>
        private ReportDescriptor Descriptor(string path = "Sales/Balances.xml") =>
            new ReportDescriptor { DataSource = new DataSource { Name = _source }, Path = path };

        /// <summary>
        /// Stores the definition first, for the tests that export an already stored report.
        /// </summary>
        private ReportDescriptor Stored()
        {
            ReportDescriptor descriptor = Descriptor();
            _service.TransferFile(descriptor, Definition(_source));
            return descriptor;
        }

        [Fact]
        public void TransferFileStoresDefinitionInDataSourceFolder()
        {
            _service.TransferFile(Descriptor(), Definition(_source));

            Assert.Equal(Definition(_source), File.ReadAllBytes(Path.Combine(_folder, "Sales", "Balances.xml")));
        }

        [Fact]
        public void ExportWritesStoredReportInAskedTypeWithAttributes()
        {
            ReportDescriptor descriptor = Stored();
            // The Name attribute replaces the report's own title in the output.
            descriptor.Attributes = new[] { new ReportDescriptor.KeyValue { Key = "Name", Value = "Regional balances" } };

            string pdf = Encoding.ASCII.GetString(_service.Export(descriptor, ExportType.ReportAcrobat));

            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("(Regional balances)", pdf);
            Assert.Contains("C002  South", pdf);
        }

        [Fact]
        public void ExportTempExportsSentDefinitionWithCriteriaAndAliases()
        {
            ReportDescriptor descriptor = Descriptor();
            // A criterion may hold several values; with North or West, only C001 passes.
            descriptor.Criteria = new[] { new ReportDescriptor.KeyValue { Key = "Region", Value = new[] { "North", "West" } } };
            // Maps the name Ledger, used by the sent definition, to the registered source.
            descriptor.Aliases = new[] { new ReportDescriptor.KeyValue { Key = "Ledger", Value = _source } };

            // ExportTemp renders the bytes it is given, with no stored file.
            string html = Encoding.UTF8.GetString(_service.ExportTemp(descriptor, ExportType.Html, Definition("Ledger")));

            Assert.Contains("<td>C001</td><td>North</td>", html);
            Assert.DoesNotContain("C002", html);
        }

        [Fact]
        public void ExportHtmlReturnsPageAsNamedFile()
        {
            // The HTML export returns exactly one named file.
            NamedFileArray.NamedFile page = Assert.Single(_service.ExportHtml(Stored()));

            Assert.Equal("Report.htm", page.Name);
            Assert.Equal("text/html", page.MimeType);
            Assert.Contains("<td>C002</td><td>South</td>", Encoding.UTF8.GetString(page.Contents));
        }

        [Fact]
        public void UnknownDataSourceIsIgnoredByTransferAndRejectedByExports()
        {
            ReportDescriptor descriptor = Descriptor();
            descriptor.DataSource.Name = "Unknown";

            // With no such source, the transfer writes nothing without throwing, while both
            // exports throw with the source's name in the message.
            _service.TransferFile(descriptor, Definition(_source));
            Assert.False(File.Exists(Path.Combine(_folder, "Sales", "Balances.xml")));
            Assert.Equal("Report;DataSource [Unknown] does not exist", Assert.Throws<ArgumentOutOfRangeException>(() => _service.Export(descriptor, ExportType.Html)).Message);
            Assert.Equal("Report;DataSource [Unknown] does not exist", Assert.Throws<ArgumentOutOfRangeException>(() => _service.ExportHtml(descriptor)).Message);
        }

        [Fact]
        public void MissingReportFileIsRejected()
        {
            // A path with no stored file behind it makes both exports throw FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => _service.Export(Descriptor("Missing.xml"), ExportType.Html));
            Assert.Throws<FileNotFoundException>(() => _service.ExportHtml(Descriptor("Missing.xml")));
        }

        [Fact]
        public void BadExportTypeIsRejected()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => _service.Export(Stored(), (ExportType)99));
        }

        [Fact]
        public void PathOutsideDataSourceFolderIsRejected()
        {
            // A path that climbs out of the data folder makes TransferFile throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => _service.TransferFile(Descriptor(Path.Combine("..", "Outside.xml")), Definition(_source)));
        }
    }
}
