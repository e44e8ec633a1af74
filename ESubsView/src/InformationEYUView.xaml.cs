/*
 * Builds the EYU information printout from the InformationEYUViewModel in the DataContext. The
 * first page has a heading, notes and a three-row summary box, followed by an eight-column
 * employee table that ReportPrinter's height check breaks over further pages. GetPrintDocument
 * sets _viewModel, which every helper reads, and drives the page loop; later pages repeat only the
 * column headings. The last page is closed inside GetPrintDocument itself rather than through
 * FinishCurrentPage.
 */
using System;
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
    /// Interaction logic for InformationEYUView.xaml
    /// </summary>
    public partial class InformationEYUView : UserControl, ICustomPrintDocument
    {
        public InformationEYUView()
        {
            InitializeComponent();
        }

        public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
        {
            // Any other DataContext type leaves _viewModel null, and the first read of it throws.
            _viewModel = DataContext as InformationEYUViewModel;
            // Despite its name, this array fills the constructor's summary slot and sizes the four
            // summary columns; the eight widths below size the details table. Both sum to 100, so
            // on a 720-wide grid a width of 19 becomes 136.8.
            var detailsColumns = new[]
            {
                23, 30, 30, 17
            };
            var detailsColumnsTrimmed = new[]
            {
                19, 19, 12, 11, 11, 8, 10, 10
            };
            var printer = new ReportPrinter(printableWidth, printableHeight, detailsColumns, detailsColumnsTrimmed);
            // This replaces the empty page the constructor already started; nothing has been added
            // yet.
            printer.CreateNewPage();
            FillHeaderGrid(printer);
            AddMainGridHeaders(printer);

            // FinishRow removes a row that overflows the page. The page is then closed, and the
            // same employee is rebuilt on a fresh page under new headings.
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

            // Closes the last page by hand with the same steps as FinishCurrentPage. Without them
            // the final page, or the only one when the list is empty, would be absent.
            printer.Page.Children.Add(printer.Grid);

            var pageContent = new PageContent();
            ((IAddChild)pageContent).AddChild(printer.Page);
            printer.Document.Pages.Add(pageContent);

            return printer.Document;
        }

        private InformationEYUViewModel _viewModel;

        private void FillHeaderGrid(ReportPrinter printer)
        {
            printer.AddMainHeader(GetString("HeaderInformation"), GetStyle("HeaderFontStyle"));
            printer.AddInformation(GetString("EYUInformationInfo1"));
            printer.AddInformation(GetString("ConfirmInformationInfo"));
            // ToLongDateString formats the date with the current culture's long date pattern.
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
            // The blank cells' top edges close off the row above, which has no bottom edges. Only
            // columns 2 and 3 get a bottom edge, so the total pair is boxed while the blank left
            // half stays open below.
            printer.AddSummaryRowData("", new Thickness(0, 1, 0, 0), 0, TextAlignment.Left);
            printer.AddSummaryRowData("", new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
            printer.AddSummaryRowHeader(GetString("TotalLiabilityAdjustment"), new Thickness(0, 1, 1, 1), 2);
            printer.AddSummaryRowData(_viewModel.TotalLiability, new Thickness(0, 1, 1, 1), 3, TextAlignment.Left);
        }

        private void AddMainGridHeaders(ReportPrinter printer)
        {
            // Column indexes 0–7 must line up with AddDataRow, and the details width set has
            // exactly eight entries.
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

        private bool AddDataRow(ReportPrinter printer, EYUEmployeeLogDetails data)
        {
            // Odd list positions are shaded. The index comes from the list rather than the page,
            // so the alternation carries on across page breaks. IndexOf returns the first equal
            // item.
            var shaded = _viewModel.EmployeeData.IndexOf(data) % 2 != 0;
            printer.AddDetailsDataRow();
            printer.AddDetailsData(data.Forenames, 0, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.Surname, 1, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.NINumber, 2, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.StartDate, 3, shaded, TextAlignment.Left);
            printer.AddDetailsData(data.LeaveDate, 4, shaded, TextAlignment.Left);
            // Converter.Convert turns the boolean into cell text, the same way AddSummaryRowData's
            // bool overload does.
            printer.AddDetailsData(Converter.Convert(data.Irregular), 5, shaded, TextAlignment.Center);
            printer.AddDetailsData(data.TaxPeriod, 6, shaded, TextAlignment.Left);
            // Liability values are right-aligned, while their heading is centred.
            printer.AddDetailsData(data.TotalLiability, 7, shaded, TextAlignment.Right);
            // FinishRow measures the whole page grid, including the summary block on the first
            // page, against the printable height.
            return printer.FinishRow();
        }

        private Style GetStyle(string resourceName)
        {
            // TryFindResource returns null for a missing key; a resource of another type makes the
            // cast throw.
            return (Style)TryFindResource(resourceName);
        }

        private string GetString(string resourceName)
        {
            return (string)TryFindResource(resourceName);
        }
    }
}
