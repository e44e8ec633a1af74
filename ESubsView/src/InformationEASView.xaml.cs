/*
 * Builds the printable EAS information report from the InformationEASViewModel held in the
 * DataContext. The first page carries a heading, notes and a two-row summary box, followed by a
 * six-column employee table that continues over as many pages as ReportPrinter's height check
 * requires. GetPrintDocument drives the flow and sets _viewModel, which every helper reads
 * afterwards, so the helpers must not run before it. Pages after the first repeat only the column
 * headings.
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
    /// Interaction logic for InformationEASView.xaml
    /// </summary>
    public partial class InformationEASView : UserControl, ICustomPrintDocument
    {
        public InformationEASView()
        {
            InitializeComponent();
        }

        public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
        {
            // A DataContext of any other type leaves _viewModel null, and the first read of it
            // below throws a NullReferenceException.
            _viewModel = DataContext as InformationEASViewModel;

            // Both sets are star widths that sum to 100. The summary set gives four equal columns
            // for label/value pairs, and the details set gives six columns, one per employee cell.
            // On a 720-wide grid the first details column gets 13/100 × 720 = 93.6.
            var printer = new ReportPrinter(printableWidth, printableHeight, new[]
            {
                25, 25, 25, 25
            }, new[]
            {
                13, 25, 25, 17, 10, 10
            });

            // The constructor has already started an empty page; this replaces it with another
            // empty one before anything is added, so nothing is lost.
            printer.CreateNewPage();

            FillHeaderGrid(printer, true);
            AddMainGridHeadings(printer);

            // Each employee row is built onto the current page and then measured. If the page
            // overflows, FinishRow removes the row, the page is closed, and a fresh page gets the
            // headings and the same employee again.
            foreach (var data in _viewModel.EmployeeData)
            {
                if (!AddDataRow(printer, data))
                {
                    printer.FinishCurrentPage();
                    printer.CreateNewPage();
                    // With false this adds nothing, so continuation pages open straight with the
                    // column headings.
                    FillHeaderGrid(printer, false);
                    AddMainGridHeadings(printer);
                    AddDataRow(printer, data);
                }
            }

            // The loop never closes the last page, so these steps do what FinishCurrentPage does.
            // Without them the final page, or the only page when the list is empty, would be
            // missing from the document.
            printer.Page.Children.Add(printer.Grid);

            var pageContent = new PageContent();
            ((IAddChild) pageContent).AddChild(printer.Page);
            printer.Document.Pages.Add(pageContent);

            return printer.Document;
        }

        private InformationEASViewModel _viewModel;

        private void FillHeaderGrid(ReportPrinter printer, bool includeInfo)
        {
            // Thickness runs left, top, right, bottom. Only column 0 draws a left edge and only
            // the second row draws bottom edges, so neighbouring cells share one line instead of
            // drawing two.
            if (includeInfo)
            {
                printer.AddMainHeader(GetString("HeaderInformation"), GetStyle("HeaderFontStyle"));
                printer.AddInformation(GetString("EASInformationInfo1"));
                printer.AddInformation(GetString("ConfirmInformationInfo"));
                printer.AddSummaryGridHeader($"Tax Year {_viewModel.TaxYearLower}/{_viewModel.TaxYearUpper}");
                printer.AddRow();
                printer.AddSummaryRowHeader(GetString("CompanyName"), new Thickness(1, 1, 1, 0), 0);
                printer.AddSummaryRowData(_viewModel.CompanyName, new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
                printer.AddSummaryRowHeader(GetString("AccountsOfficeReference"), new Thickness(0, 1, 1, 0), 2);
                printer.AddSummaryRowData(_viewModel.AORef, new Thickness(0, 1, 1, 0), 3, TextAlignment.Left);
                printer.AddRow();
                printer.AddSummaryRowHeader(GetString("TaxDistrictRef"), new Thickness(1, 1, 1, 1), 0);
                // District and reference are joined with a slash into one cell.
                printer.AddSummaryRowData($"{_viewModel.TaxDistrict}/{_viewModel.TaxReference}", new Thickness(0, 1, 1, 1), 1, TextAlignment.Left);
                printer.AddSummaryRowHeader(GetString("TotalEmployees"), new Thickness(0, 1, 1, 1), 2);
                printer.AddSummaryRowData(_viewModel.EmployeeCount.ToString(), new Thickness(0, 1, 1, 1), 3, TextAlignment.Left);
            }
        }

        private bool AddDataRow(ReportPrinter printer, EASEmployeeLogDetails data)
        {
            // Odd list positions are shaded, so the second, fourth and later alternate employees
            // get the tint. The index comes from the list, not from the page, so a row rebuilt
            // after a page break keeps its shading. IndexOf returns the first equal item, so an
            // item equal to an earlier one takes that earlier index.
            var shaded = _viewModel.EmployeeData.IndexOf(data) % 2 != 0;
            printer.AddDetailsDataRow();
            printer.AddDetailsData(data.WorksNumber, 0, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.Forenames, 1, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.Surname, 2, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.NINumber, 3, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.StartDate, 4, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.LeaveDate, 5, shaded, TextAlignment.Left);
            // FinishRow measures the whole page grid, so the header block and headings count
            // toward the height this row must fit in.
            return printer.FinishRow();
        }

        private void AddMainGridHeadings(ReportPrinter printer)
        {
            // Column indexes 0–5 here must match those used in AddDataRow, and the details width
            // set has exactly six entries.
            printer.AddDetailsHeaderRow();
            printer.AddDetailsHeaderData(GetString("WorksNo"), 0, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Forename"), 1, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("Surname"), 2, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("NINumber"), 3, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("StartDate"), 4, TextAlignment.Left);
            printer.AddDetailsHeaderData(GetString("LeaveDate"), 5, TextAlignment.Left);
        }

        private Style GetStyle(string resourceName)
        {
            // TryFindResource searches the element tree and application resources and returns null
            // for a missing key; a resource of another type makes the cast throw.
            return (Style) TryFindResource(resourceName);
        }

        private string GetString(string resourceName)
        {
            return (string) TryFindResource(resourceName);
        }
    }
}
