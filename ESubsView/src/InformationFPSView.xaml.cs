/*
 * Produces the FPS information printout from the InformationFPSViewModel in the DataContext. The
 * first page holds a heading, notes and a three-row summary box, and an eight-column employee
 * table then runs over as many pages as ReportPrinter's row check requires. GetPrintDocument sets
 * _viewModel for all helpers, adds each employee row, and on overflow closes the page and repeats
 * only the column headings on the next. It closes the final page itself with the same steps as
 * FinishCurrentPage.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// Interaction logic for InformationFPSView.xaml
    /// </summary>
    public partial class InformationFPSView : UserControl, ICustomPrintDocument
    {
        public InformationFPSView()
        {
            InitializeComponent();
        }

        //http://msdn.microsoft.com/en-gb/library/aa969767(v=vs.110).aspx

        public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
        {
            // If DataContext is not an InformationFPSViewModel, _viewModel is null and the first
            // read of it throws a NullReferenceException.
            _viewModel = DataContext as InformationFPSViewModel;
            // This array goes to the constructor's summary slot, so it sets the four summary
            // column widths; the trimmed array sets the eight table columns. Each sums to 100: on
            // a 720-wide grid, 23 gives 165.6.
            var detailsColumns = new[]
            {
                23, 30, 30, 17
            };
            var detailsColumnsTrimmed = new[]
            {
                19, 19, 12, 11, 11, 8, 10, 10
            };
            var printer = new ReportPrinter(printableWidth, printableHeight, detailsColumns, detailsColumnsTrimmed);
            // The constructor already opened an empty page; opening another here discards nothing.
            printer.CreateNewPage();
            FillHeaderGrid(printer);
            AddMainGridHeaders(printer);

            // FinishRow checks each row against the page height and removes one that does not fit.
            // The current page is then finished, a new one gets the headings, and the same
            // employee is added there.
            foreach (var data in _viewModel.EmployeeData)
            {
                if (!AddDataRow(printer, data))
                {
                    printer.FinishCurrentPage();
                    printer.CreateNewPage();
                    AddMainGridHeaders(printer);
                    AddDataRow(printer, data);
                }
            }

            // The loop leaves the last page open, so it is added to the document here. Skipping
            // this would drop the final page, including the only page when EmployeeData is empty.
            printer.Page.Children.Add(printer.Grid);

            var pageContent = new PageContent();
            ((IAddChild)pageContent).AddChild(printer.Page);
            printer.Document.Pages.Add(pageContent);

            return printer.Document;
        }

        private InformationFPSViewModel _viewModel;

        private void FillHeaderGrid(ReportPrinter printer)
        {
            printer.AddMainHeader(GetString("HeaderInformation"), GetStyle("HeaderFontStyle"));
            printer.AddInformation(GetString("FPSInformationInfo1"));
            printer.AddInformation(GetString("ConfirmInformationInfo"));
            // The long date string follows the current culture's pattern.
            printer.AddSummaryGridHeader($"Date of Submission: {_viewModel.SubmissionDate.ToLongDateString()}");
            printer.AddRow();
            printer.AddSummaryRowHeader(GetString("CompanyName"), new Thickness(1, 1, 1, 0), 0);
            printer.AddSummaryRowData(_viewModel.CompanyName, new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("AccountsOfficeReference"), new Thickness(0, 1, 1, 0), 2);
            printer.AddSummaryRowData(_viewModel.AORef, new Thickness(0, 1, 1, 0), 3, TextAlignment.Left);
            printer.AddRow();
            printer.AddSummaryRowHeader(GetString("TaxDistrictRef"), new Thickness(1, 1, 1, 0), 0);
            printer.AddSummaryRowData($"{_viewModel.TaxDistrict}/{_viewModel.TaxReference}", new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("TotalEmployees"), new Thickness(0, 1, 1, 0), 2);
            printer.AddSummaryRowData(_viewModel.EmployeeCount.ToString(), new Thickness(0, 1, 1, 0), 3, TextAlignment.Left);
            printer.AddRow();
            // Last summary row: every cell gets a bottom edge, closing the box; only column 0 has
            // a left edge, so vertical lines are not doubled.
            printer.AddSummaryRowHeader(GetString("FinalSubmissionForYear"), new Thickness(1, 1, 1, 1), 0);
            printer.AddSummaryRowData(_viewModel.FinalSubmissionForYear, new Thickness(0, 1, 1, 1), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("TotalLiability"), new Thickness(0, 1, 1, 1), 2);
            printer.AddSummaryRowData(_viewModel.TotalLiability, new Thickness(0, 1, 1, 1), 3, TextAlignment.Left);
        }

        private void AddMainGridHeaders(ReportPrinter printer)
        {
            // These headings must use the same column indexes 0–7 as the cells in AddDataRow; the
            // details width set holds eight entries.
            printer.AddDetailsHeaderRow();
            printer.AddDetailsHeaderData(GetString("Forename"), 0, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Surname"), 1, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("NINumber"), 2, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Starter"), 3, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Leaver"), 4, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Irregular"), 5, TextAlignment.Center);
            printer.AddDetailsHeaderData(GetString("FPSPeriod"), 6, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("EmployeeLiability"), 7, TextAlignment.Center);
        }

        private bool AddDataRow(ReportPrinter printer, FPSEmployeeLogDetails data)
        {
            // Rows at odd list indexes get the shaded background. Because the index is taken from
            // the list, a row rebuilt on a new page keeps its shade. IndexOf finds the first equal
            // item.
            var shaded = _viewModel.EmployeeData.IndexOf(data) % 2 != 0;
            printer.AddDetailsDataRow();
            printer.AddDetailsData(data.Forenames, 0, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.Surname, 1, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.NINumber, 2, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.StartDate, 3, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.LeaveDate, 4, shaded, TextAlignment.Left);
            // The boolean becomes cell text through Converter.Convert.
            printer.AddDetailsData(Converter.Convert(data.Irregular), 5, shaded, TextAlignment.Center);
            printer.AddDetailsData(data.TaxPeriod, 6, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.TotalLiability, 7, shaded, TextAlignment.Right);
            // The measurement covers the whole page grid, so the header block on page one reduces
            // the room left for rows.
            return printer.FinishRow();
        }

        private Style GetStyle(string resourceName)
        {
            // TryFindResource yields null when the key is missing; a resource of a different type
            // makes the cast throw.
            return (Style) TryFindResource(resourceName);
        }

        private string GetString(string resourceName)
        {
            return (string)TryFindResource(resourceName);
        }
    }
}
