/*
 * Builds a printable FixedDocument for the FPS information screen, placing its cells through
 * ReportPrinter. GetPrintDocument takes the view model from DataContext and writes a summary block
 * of submission and company details. It then writes column headers and one row per employee. When
 * a row does not fit, the page is finished, a new page starts with the headers repeated, and the
 * row is written again. Labels and styles are looked up as resources of this control.
 */
using ESubs.Model.Interfaces;
using ESubs.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

namespace ESubs.View
{
    /// <summary>
    /// Interaction logic for InformationSFPSView.xaml
    /// </summary>
    public partial class InformationSFPSView : UserControl, ICustomPrintDocument
    {
        /// <summary>
        /// Set at the start of each GetPrintDocument call and read by the helper methods, so those
        /// methods only work after that point.
        /// </summary>
        private InformationSFPSViewModel _viewModel;

        public InformationSFPSView()
        {
            InitializeComponent();
        }

        public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
        {
            // Any DataContext other than an InformationSFPSViewModel leaves this null, and the
            // next member access throws.
            this._viewModel = DataContext as InformationSFPSViewModel;

            // Each array sums to 100 and has one entry per column: four for the summary grid and
            // eight for the details table, matching column indexes 0 to 3 and 0 to 7 below.
            int[] gridColumnDefinitions = new int[] { 23, 30, 30, 17 };
            int[] detailsColumnDefinitions = new int[] { 19, 19, 12, 11, 11, 8, 10, 10 };
            var printer = new ReportPrinter(printableWidth, printableHeight, gridColumnDefinitions, detailsColumnDefinitions);
            printer.CreateNewPage();

            FillHeaderGrid(printer);
            AddMainGridHeaders(printer);

            foreach (FPSEmployeeLogDetails data in this._viewModel.EmployeeData)
            {
                // A false result from FinishRow is taken to mean the page is full, so the same
                // employee is written again on the next page.
                if (!AddDataRow(printer, data))
                {
                    printer.FinishCurrentPage();
                    printer.CreateNewPage();
                    AddMainGridHeaders(printer);
                    AddDataRow(printer, data);
                }
            }

            // The last page is closed here: its grid goes onto the page, which is then wrapped in
            // a PageContent and appended to the document.
            printer.Page.Children.Add(printer.Grid);
            var fixedPage = new PageContent();
            ((IAddChild)fixedPage).AddChild(printer.Page);
            printer.Document.Pages.Add(fixedPage);

            return printer.Document;
        }

        private void FillHeaderGrid(ReportPrinter printer)
        {
            printer.AddMainHeader(GetString("HeaderInformation"), GetStyle("HeaderFontStyle"));
            printer.AddInformation(GetString("FPSInformationInfo2"));
            printer.AddInformation(GetString("ConfirmInformationInfo"));

            printer.AddSummaryGridHeader(string.Format("Date of Submission: {0}", this._viewModel.SubmissionDate.ToLongDateString()));
            printer.AddRow();
            // Thickness is left, top, right, bottom. Only column 0 draws a left edge and the other
            // cells draw top and right, so neighbouring cells share a single line.
            printer.AddSummaryRowHeader(GetString("CompanyName"), new Thickness(1, 1, 1, 0), 0);
            printer.AddSummaryRowData(this._viewModel.CompanyName, new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("AccountsOfficeReference"), new Thickness(0, 1, 1, 0), 2);
            printer.AddSummaryRowData(this._viewModel.AORef, new Thickness(0, 1, 1, 0), 3, TextAlignment.Left);

            printer.AddRow();
            printer.AddSummaryRowHeader(GetString("TaxDistrictRef"), new Thickness(1, 1, 1, 0), 0);
            // For example, district 123 and reference AB456 print as 123/AB456.
            printer.AddSummaryRowData(string.Format("{0}/{1}", this._viewModel.TaxDistrict, this._viewModel.TaxReference), new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("TotalEmployees"), new Thickness(0, 1, 1, 0), 2);
            printer.AddSummaryRowData(this._viewModel.EmployeeCount.ToString(), new Thickness(0, 1, 1, 0), 3, TextAlignment.Left);

            printer.AddRow();
            // The blank cells draw only a top edge under the row above, while the last two cells
            // of this row add a bottom edge that closes the box.
            printer.AddSummaryRowData("", new Thickness(0, 1, 0, 0), 0, TextAlignment.Left);
            printer.AddSummaryRowData("", new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("TotalLiabilityAdjustment"), new Thickness(0, 1, 1, 1), 2);
            printer.AddSummaryRowData(this._viewModel.TotalLiability, new Thickness(0, 1, 1, 1), 3, TextAlignment.Left);
        }

        private void AddMainGridHeaders(ReportPrinter printer)
        {
            printer.AddDetailsHeaderRow();
            printer.AddDetailsHeaderData(GetString("Forename"), 0, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Surname"), 1, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("NINumber"), 2, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Starter"), 3, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Leaver"), 4, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Irregular"), 5, TextAlignment.Center);
            printer.AddDetailsHeaderData(GetString("FPSPeriod"), 6, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("EmployeeLiabilityAdjustment"), 7, TextAlignment.Left);
        }

        private bool AddDataRow(ReportPrinter printer, FPSEmployeeLogDetails data)
        {
            // Rows at odd list positions (the second, fourth and so on) are shaded. The position
            // comes from EmployeeData rather than the page, so the pattern continues across page
            // breaks.
            bool highlight = this._viewModel.EmployeeData.IndexOf(data) % 2 != 0;

            printer.AddDetailsDataRow();
            printer.AddDetailsData(data.Forenames, 0, highlight, TextAlignment.Left);
            printer.AddDetailsData(data.Surname, 1, highlight, TextAlignment.Left);
            printer.AddDetailsData(data.NINumber, 2, highlight, TextAlignment.Left);
            printer.AddDetailsData(data.StartDate, 3, highlight, TextAlignment.Left);
            printer.AddDetailsData(data.LeaveDate, 4, highlight, TextAlignment.Left);
            printer.AddDetailsData(Converter.Convert(data.Irregular), 5, highlight, TextAlignment.Center);
            printer.AddDetailsData(data.TaxPeriod, 6, highlight, TextAlignment.Left);
            printer.AddDetailsData(data.TotalLiability, 7, highlight, TextAlignment.Right);
            return printer.FinishRow();
        }

        private Style GetStyle(string resourceName)
        {
            // TryFindResource returns null for a missing key instead of throwing, so a missing
            // label or style comes back as null.
            return (Style)TryFindResource(resourceName);
        }

        private string GetString(string resourceName)
        {
            return (string)TryFindResource(resourceName);
        }
    }
}
