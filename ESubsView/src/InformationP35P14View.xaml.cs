/*
 * Prints an employee information report: a main header, explanatory text and a two-row summary of
 * company, employee count, tax reference and amount payable, followed by a four-column table with
 * one row per employee. ReportPrinter handles layout and page breaks. This class supplies the
 * content and repeats the table headings on each new page. Text and styles are looked up as
 * resources by key.
 */
using ESubs.Model.Interfaces;
using ESubs.ViewModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;

namespace ESubs.View
{
  public partial class InformationP35P14View : ICustomPrintDocument
  {
    InformationP35P14ViewModel _viewModel;

    public InformationP35P14View()
    {
      InitializeComponent();
    }

    #region ICustomPrintDocument Members

    public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
    {
      _viewModel = DataContext as InformationP35P14ViewModel;

      // Four column widths, one for each column index 0 to 3 used below; they add up to 100.
      ReportPrinter printer = new ReportPrinter(printableWidth, printableHeight,
                                                    new int[] { 28, 28, 30, 14 });

      // Header
      printer.AddMainHeader(GetString("HeaderInformation"), GetStyle("HeaderFontStyle"));
      AddSummaryGrid(printer);
      AddGridHeaders(printer);

      // Information data
      foreach (EmployeeData data in _viewModel.EmployeeData)
      {
        // A false result from FinishRow means the row did not fit, so the page is finished, a new
        // one is started, the headings are repeated and the same employee is added again; the
        // second result is not checked.
        if (AddDataRow(printer, data) == false)
        {
          // Start new page
          printer.FinishCurrentPage();
          printer.CreateNewPage();

          AddGridHeaders(printer);
          AddDataRow(printer, data);
        }
      }

      // The last page is committed here by hand: the printer's grid is attached to its page and
      // wrapped in PageContent before the document is returned.
      printer.Page.Children.Add(printer.Grid);

      PageContent pageContent = new PageContent();
      (pageContent as IAddChild).AddChild(printer.Page);
      printer.Document.Pages.Add(pageContent);

      return printer.Document;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Each summary row has four cells: label, value, label, value. Only the first cell of a row
    /// gets a left border, and only the second row gets bottom borders, so neighbouring cells share
    /// single lines.
    /// </summary>
    void AddSummaryGrid(ReportPrinter printer)
    {
      printer.AddInformation(GetString("P35InformationInfo1"));
      printer.AddInformation(GetString("P35InformationInfo2"));
      printer.AddInformation(GetString("P35InformationInfo3"));

      printer.AddSummaryGridHeader(string.Format("Tax Year {0}/{1}", _viewModel.TaxYearLower, _viewModel.TaxYearUpper));

      printer.AddRow();
      printer.AddSummaryRowHeader(GetString("CompanyName"), new Thickness(1, 1, 1, 0), 0);
      printer.AddSummaryRowData(_viewModel.CompanyName, new Thickness(0, 1, 1, 0), 1, TextAlignment.Left);
      printer.AddSummaryRowHeader(GetString("TotalEmployees"), new Thickness(0, 1, 1, 0), 2);
      printer.AddSummaryRowData(_viewModel.EmployeeCount.ToString(), new Thickness(0, 1, 1, 0), 3, TextAlignment.Left);

      printer.AddRow();
      printer.AddSummaryRowHeader(GetString("TaxDistrictRef"), new Thickness(1, 1, 1, 1), 0);
      printer.AddSummaryRowData(_viewModel.TaxDistrict + "/" + _viewModel.TaxReference, new Thickness(0, 1, 1, 1), 1, TextAlignment.Left);
      printer.AddSummaryRowHeader(GetString("AmountPayable"), new Thickness(0, 1, 1, 1), 2);
      // F2 gives two decimals, e.g. 1234.5 prints as 1234.50.
      printer.AddSummaryRowData(string.Format("{0:F2}", _viewModel.AmountPayable), new Thickness(0, 1, 1, 1), 3, TextAlignment.Left);
    }

    void AddGridHeaders(ReportPrinter printer)
    {
      printer.AddRow();
      printer.AddDetailsHeaderData(GetString("WorksNo"), 0, TextAlignment.Left);
      printer.AddDetailsHeaderData(GetString("Forename"), 1, TextAlignment.Left);
      printer.AddDetailsHeaderData(GetString("Surname"), 2, TextAlignment.Left);
      printer.AddDetailsHeaderData(GetString("NINumber"), 3, TextAlignment.Left);
    }

    bool AddDataRow(ReportPrinter printer, EmployeeData data)
    {
      // Odd positions in the whole list (1, 3, ...) are shaded, so striping carries on across page
      // breaks; an item that appears twice takes the shading of its first position.
      bool alternate = (_viewModel.EmployeeData.IndexOf(data) % 2 != 0);

      printer.AddDetailsDataRow();
      printer.AddDetailsData(data.WorksNumber, 0, alternate, TextAlignment.Left);
      printer.AddDetailsData(data.Forenames, 1, alternate, TextAlignment.Left);
      printer.AddDetailsData(data.Surname, 2, alternate, TextAlignment.Left);
      printer.AddDetailsData(data.NINumber, 3, alternate, TextAlignment.Left);
      return printer.FinishRow();
    }

    Style GetStyle(string resourceName)
    {
      // TryFindResource gives null for a missing key, and the cast passes null through; a resource
      // of another type makes the cast throw.
      return (Style)TryFindResource(resourceName);
    }

    string GetString(string resourceName)
    {
      return (string)TryFindResource(resourceName);
    }

    #endregion

  }
}
