/*
 * Prints the submission log. A passed submission produces labelled lines for correlation ID, time
 * stamp, message and log path. A failed one produces a three-column error table that breaks across
 * pages, followed by the log path. ReportPrinter does the layout and paging, and the closing
 * FinishCurrentPage commits the last page in both cases.
 */
using ESubs.Model.Interfaces;
using ESubs.ViewModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;

namespace ESubs.View
{
  public partial class LogView : ICustomPrintDocument
  {
    public LogView()
    {
      InitializeComponent();
    }

    #region ICustomPrintDocument Members

    public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
    {
      // Widths for the Number, Location and Description columns; they add up to 100.
      ReportPrinter printer = new ReportPrinter(printableWidth, printableHeight, new int[] { 15, 40, 45 });

      // Header
      printer.AddMainHeader(GetString("HeaderLog"), GetStyle("HeaderFontStyle"));

      printer.AddInformation("The following information regarding your submission was returned by the Government Gateway.");

      if (ViewModel.WizardViewModel.SubmissionPassed)
      {
        // Passed
        printer.AddBoldInformation("Correlation ID:");
        printer.AddInformation(ViewModel.CorrelationID);

        printer.AddBoldInformation("Submission Date/Time:");
        // Day/month/year with a 12-hour clock and an AM/PM designator, formatted with the current
        // culture.
        printer.AddInformation(ViewModel.TimeStamp.ToString("dd/MM/yyyy hh:mm tt"));

        printer.AddBoldInformation("Message from HMRC:");
        printer.AddInformation(ViewModel.Message);

        printer.AddBoldInformation("An encrypted version of the file submitted to the Government Gateway has been saved to:");
        printer.AddInformation(ViewModel.LogPath);
      }
      else
      {
        CreateErrorGridHeaders(printer);

        foreach (SubmissionError error in ViewModel.Errors)
        {
          // When a row does not fit, the page is finished, a new one is started with its own
          // headings, and the same error is added again.
          if (AddErrorRow(printer, error) == false)
          {
            // Start new page
            printer.FinishCurrentPage();
            printer.CreateNewPage();

            CreateErrorGridHeaders(printer);
            AddErrorRow(printer, error);
          }
        }

        printer.AddBoldInformation("An encrypted version of the file submitted to the Government Gateway has been saved to:");
        printer.AddInformation(ViewModel.LogPath);
      }

      // Last page hasn't been printed yet
      printer.FinishCurrentPage();

      return printer.Document;
    }

    #endregion

    #region Private Methods


    /// <summary>
    /// Re-reads DataContext on every access, so each use sees the current binding; the result is
    /// null if DataContext is not a LogViewModel.
    /// </summary>
    LogViewModel ViewModel
    {
      get
      {
        return DataContext as LogViewModel;
      }
    }

    bool AddErrorRow(ReportPrinter printer, SubmissionError error)
    {
      // Odd positions in the whole Errors list are shaded, so striping does not restart after a
      // page break.
      bool alternate = (ViewModel.Errors.IndexOf(error) % 2 != 0);

      printer.AddDetailsDataRow();
      printer.AddDetailsData(error.Number, 0, alternate, TextAlignment.Left);
      printer.AddDetailsData(error.Location, 1, alternate, TextAlignment.Left);
      printer.AddDetailsData(error.Description, 2, alternate, TextAlignment.Left);
      return printer.FinishRow();
    }

    /// <summary>
    /// Returns whether the header row fitted, but both callers ignore the result.
    /// </summary>
    static bool CreateErrorGridHeaders(ReportPrinter printer)
    {
      printer.AddDetailsHeaderRow();
      printer.AddDetailsHeaderData("Number", 0, TextAlignment.Left);
      printer.AddDetailsHeaderData("Location", 1, TextAlignment.Left);
      printer.AddDetailsHeaderData("Description", 2, TextAlignment.Left);
      return printer.FinishRow();
    }

    Style GetStyle(string resourceName)
    {
      return (Style)TryFindResource(resourceName);
    }

    string GetString(string resourceName)
    {
      return (string)TryFindResource(resourceName);
    }

    #endregion

  }
}
