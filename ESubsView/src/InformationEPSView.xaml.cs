/*
 * Builds the single-page EPS information printout: a heading and notes, then a four-row summary
 * box filled from the InformationEPSViewModel in the DataContext. GetPrintDocument sets _viewModel
 * before the helpers read it, adds everything to one page, and closes that page once. No row is
 * measured, so the content is never split across pages.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// Interaction logic for InformationEPSView.xaml
    /// </summary>
    public partial class InformationEPSView : UserControl, ICustomPrintDocument
    {
        public InformationEPSView()
        {
            InitializeComponent();
        }

        public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
        {
            // A DataContext of another type leaves _viewModel null, and the first read in
            // AddSummaryGrid throws.
            _viewModel = DataContext as InformationEPSViewModel;
            // With the single-set constructor, the same star widths (28/28/28/16 of 100) serve
            // both summary and details cells; only summary cells are added here.
            var printer = new ReportPrinter(printableWidth, printableHeight, new[]
            {
                28, 28, 28, 16
            });
            printer.CreateNewPage();
            FillHeaderGrid(printer);
            AddSummaryGrid(printer);
            // This is the one call that puts the page into the document; without it the returned
            // document would have no pages.
            printer.FinishCurrentPage();
            return printer.Document;
        }

        private InformationEPSViewModel _viewModel;

        private void FillHeaderGrid(ReportPrinter printer)
        {
            printer.AddMainHeader(GetString("HeaderInformation"), GetStyle("HeaderFontStyle"));
            printer.AddInformation(GetString("EPSInformationInfo1"));
            printer.AddInformation(GetString("ConfirmInformationInfo"));
        }

        private void AddSummaryGrid(ReportPrinter printer)
        {
            // Cells alternate label (columns 0 and 2) and value (columns 1 and 3). Thickness is
            // left, top, right, bottom, so only column 0 draws a left edge and only the fourth row
            // draws bottom edges, keeping shared lines single.
            printer.AddSummaryGridHeader($"Tax Year {_viewModel.TaxYearLower}/{_viewModel.TaxYearUpper}");
            printer.AddRow();
            printer.AddSummaryRowHeader(GetString("CompanyName"), new Thickness(1,1,1,0), 0);
            printer.AddSummaryRowData(_viewModel.CompanyName, new Thickness(0,1,1,0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("AccountsOfficeReference"), new Thickness(0,1,1,0), 2);
            printer.AddSummaryRowData(_viewModel.AORef, new Thickness(0,1,1,0), 3, TextAlignment.Left);
            printer.AddRow();
            printer.AddSummaryRowHeader(GetString("TaxDistrictRef"), new Thickness(1,1,1,0), 0);
            // District and reference are joined with a slash into one cell.
            printer.AddSummaryRowData($"{_viewModel.TaxDistrict}/{_viewModel.TaxReference}", new Thickness(0,1,1,0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("IncludesPaymentForPeriod"), new Thickness(0, 1, 1, 0), 2);
            printer.AddSummaryRowData(_viewModel.PaymentForPeriod, new Thickness(0, 1, 1, 0), 3, TextAlignment.Left);
            printer.AddRow();
            printer.AddSummaryRowHeader(GetString("FinalSubmissionForYear"), new Thickness(1, 1, 1, 0), 0);
            printer.AddSummaryRowData(_viewModel.FinalSubmissionForYear, new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("FinalSubmissionSchemeCeased"), new Thickness(0, 1, 1, 0), 2);
            printer.AddSummaryRowData(_viewModel.FinalSubmissionSchemeCeased, new Thickness(0, 1, 1, 0), 3, TextAlignment.Left);
            printer.AddRow();
            printer.AddSummaryRowHeader(GetString("EmploymentAllowanceIndicator"), new Thickness(1, 1, 1, 1), 0);
            printer.AddSummaryRowData(_viewModel.EmploymentAllowanceIndicator, new Thickness(0, 1, 1, 1), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("ApprenticeshipLevyYTD"), new Thickness(0, 1, 1, 1), 2);
            printer.AddSummaryRowData(_viewModel.ApprenticeshipLevyYTD, new Thickness(0, 1, 1, 1), 3, TextAlignment.Left);
        }

        private Style GetStyle(string resourceName)
        {
            // TryFindResource returns null for a missing key; a resource of another type makes the
            // cast throw.
            return (Style) TryFindResource(resourceName);
        }

        private string GetString(string resourceName)
        {
            // This uses the same lookup as GetStyle, for text resources stored as strings.
            return (string)TryFindResource(resourceName);
        }
    }
}
