/*
 * Shows one submission log entry in a window bound to a SubmissionLogDetailsViewModel through
 * DataContext, and builds a printable FixedDocument of the same data. The constructor subscribes
 * to two view-model events. A completed reconnection reselects the errors or message tab. A "more
 * details" request either opens a modal window chosen by the runtime type of the log details, or
 * shows a message box. GetPrintDocument lays out a header, the current time, a status icon and
 * text, and the entry fields, followed by either the rows of errorList, starting a new page when a
 * row does not fit, or the HMRC message. Every member reads the view model through the ViewModel
 * property, which casts DataContext on each call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;

namespace ESubs.View
{
    public partial class SubmissionLogDetailsView : Window, ICustomPrintDocument
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SubmissionLogDetailsView" /> class.
        /// </summary>
        public SubmissionLogDetailsView(SubmissionLogDetailsViewModel viewModel)
        {
            InitializeComponent();

            // DataContext must be set before SelectRelevantTab runs, because the ViewModel
            // property reads it and would return null otherwise.
            DataContext = viewModel;

            viewModel.ReconnectedSubmissionComplete += viewModel_ReconnectedSubmissionComplete;

            viewModel.SubmissionLogMoreDetailsInvoked += viewModel_SubmissionLogMoreDetailsInvoked;

            // Picks the starting tab from the entry's current status.
            SelectRelevantTab();
        }
        #endregion

        #region ICustomPrintDocument Members

        public System.Windows.Documents.FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
        {
            // The three widths add up to 100 percent; the indices 0, 1 and 2 passed to
            // AddDetailsData and AddDetailsHeaderData refer to these columns.
            var printer = new ReportPrinter(printableWidth, printableHeight, new[]
                        {15, 38, 47}); // define column widths (%)

            printer.AddMainHeader("Submission Details - " + ViewModel.CompanyName, GetStyle("HeaderFontStyle"));
            // This is the time of printing, not the submission date, which is printed further
            // down.
            printer.AddInformation(DateTime.Now.ToString("dd/MM/yyyy HH:mm"));

            var submissionStatusImage = CreateSubmissionStatusImage();
            string submissionStatus = CreateSubmissionStatusString();
            printer.AddInformation(submissionStatusImage, submissionStatus);

            printer.AddInformation("Submission Type:", ViewModel.LogEntry.FormTypeString);
            printer.AddInformation("CorrelationID:", ViewModel.LogEntry.CorrelationID);
            printer.AddInformation("SubmissionDate:", ViewModel.LogEntry.Date.ToString("dd/MM/yyyy HH:mm"));

            // Only a failed result prints the errors grid; passed, unknown and expired results all
            // print the HMRC message.
            if (ViewModel.SubmissionResultFailed)
            {
                printer.AddBoldInformation("HMRC Errors");
                AddSubmissionErrorsGrid(printer);
            }
            else
            {
                printer.AddBoldInformation("HMRC Message");
                printer.AddInformation(ViewModel.HMRCMessage);

            }
            // Attaches the current grid to the current page after all rows have been added,
            // including any rows that went onto a page started by AddSubmissionErrorsGrid.
            printer.Page.Children.Add(printer.Grid);

            // The page is wrapped in a PageContent through IAddChild before it can be appended to
            // the document's pages.
            var print = new System.Windows.Documents.PageContent();
            ((System.Windows.Markup.IAddChild)print).AddChild(printer.Page);
            printer.Document.Pages.Add(print);

            return printer.Document;
        }

        #endregion

        #region Event Handlers - SubmissionLogDetailsViewModel

        void viewModel_SubmissionLogMoreDetailsInvoked(object sender, SubmissionLogDetailsArgs e)
        {
            // Null details mean nothing could be shown, so the handler only reports why and
            // returns.
            if (e.LogDetails == null)
            {
                HandleMoreDetailsError(e);
                return;
            }
            Window submissionLogDetailsView = CreateMoreDetailsView(e);

            // Null when LogDetails is none of the five handled types, in which case nothing is
            // shown.
            if (submissionLogDetailsView != null)
            {
                (submissionLogDetailsView.DataContext as SubmissionLogMoreDetailsViewModel).SetData(e.CompanyName, e.SubmitDate, e.LogDetails);
                // Setting Owner ties the modal dialog to this window.
                submissionLogDetailsView.Owner = this;
                submissionLogDetailsView.ShowDialog();
            }
        }

        private static Window CreateMoreDetailsView(SubmissionLogDetailsArgs e)
        {
            Window submissionLogDetailsView = null;
            // The checks run in this order and the first match wins, so a type that matches more
            // than one check gets the view listed first.
            if (e.LogDetails is SFPSLogDetails)
            {
                submissionLogDetailsView = new SubmissionLogSFPSDetailsView();
            }
            else if (e.LogDetails is FPSLogDetails)
            {
                submissionLogDetailsView = new SubmissionLogFPSDetailsView();
            }
            else if (e.LogDetails is EASLogDetails)
            {
                submissionLogDetailsView = new SubmissionLogEASDetailsView();
            }
            else if (e.LogDetails is EPSLogDetails)
            {
                submissionLogDetailsView = new SubmissionLogEPSDetailsView();
            }
            else if (e.LogDetails is EYULogDetails)
            {
                submissionLogDetailsView = new SubmissionLogEYUDetailsView();
            }
            return submissionLogDetailsView;
        }

        private void HandleMoreDetailsError(SubmissionLogDetailsArgs e)
        {
            // An empty path means no details file exists. A path means a file was expected, so the
            // path is shown in the error text.
            if (string.IsNullOrEmpty(e.FilePath))
            {
                MessageBoxEx.Show(this, "There are no further details available for this submission.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            string errMessage = string.Format("Unable to read the submission details file :\n\n{0}", e.FilePath);
            MessageBoxEx.Show(this, errMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        void viewModel_ReconnectedSubmissionComplete(object sender, EventArgs e)
        {
            SelectRelevantTab();
        }

        void SelectRelevantTab()
        {
            // FindName looks up the named tab. Failed selects tabErrors and every other status
            // selects tabMessage.
            tabControl.SelectedValue = tabControl.FindName(ViewModel.LogEntry.Status == SubmissionResult.Failed ? "tabErrors" : "tabMessage");
        }

        private void printButton_Click(object sender, RoutedEventArgs e)
        {
            // This window is passed to the printer, and it implements ICustomPrintDocument through
            // GetPrintDocument.
            ReportPrinter.Print(this, "Submission Details");
        }
        #endregion

        #region Implementation

        private void AddSubmissionErrorsGrid(ReportPrinter printer)
        {
            printer.AddRow();
            AddGridHeaders(printer);
            // Prints the items held by the on-screen error list, so the printout matches what the
            // list holds.
            foreach (SubmissionError error in errorList.Items)
            {
                // A false return means the row did not fit. The page is finished, a new one is
                // started and the row is added again, and the result of that second attempt is not
                // checked. Column headers are not repeated on the new page.
                if (!AddErrorGridRow(printer, error))
                {
                    //finish current page
                    printer.FinishCurrentPage();
                    printer.CreateNewPage();
                    AddErrorGridRow(printer, error);
                }
            }
        }

        private static bool AddErrorGridRow(ReportPrinter printer, SubmissionError error)
        {
            printer.AddDetailsDataRow();
            printer.AddDetailsData(error.Number, 0, false, TextAlignment.Left);
            printer.AddDetailsData(error.Location, 1, false, TextAlignment.Left);
            printer.AddDetailsData(error.Description, 2, false, TextAlignment.Left);
            // The caller treats FinishRow's result as whether the row fitted on the current page.
            return printer.FinishRow();
        }

        string CreateSubmissionStatusString()
        {
            // The checks run in this order and the first true flag decides the text. If no flag is
            // set, the result is an empty string.
            if (ViewModel.SubmissionResultPassed)
                return "This submission was successful.";
            if (ViewModel.SubmissionResultFailed)
                return "This submission failed.";
            if (ViewModel.SubmissionResultUnknown)
                return "The status of this submission has not yet been retreived from HMRC.";
            if (ViewModel.SubmissionResultExpired)
                return "HMRC only hold submission summary records for a period of 30 days after they were made. As this submission is older than 30 days, its status can not be determined.";
            return string.Empty;
        }

        System.Windows.Controls.Image CreateSubmissionStatusImage()
        {
            // Any state other than passed or failed, expired included, gets the unknown icon.
            var image = new System.Windows.Controls.Image { Height = 32, Width = 32 };
            if (ViewModel.SubmissionResultPassed)
                image.Source = GetSubmissionSuccesStatusImage();
            else if (ViewModel.SubmissionResultFailed)
                image.Source = GetSubmissionFailedStatusImage();
            else
                image.Source = GetSubmissionUnknownStatusImage();
            return image;
        }

        System.Windows.Media.ImageSource GetSubmissionSuccesStatusImage()
        {
            // FindResource throws if the key cannot be found, unlike the TryFindResource used in
            // GetStyle.
            return (ImageSource)FindResource("Image_Tick");
        }

        System.Windows.Media.ImageSource GetSubmissionFailedStatusImage()
        {
            return (ImageSource)FindResource("Image_Cross");
        }

        private static System.Windows.Media.ImageSource GetSubmissionUnknownStatusImage()
        {
            var converter = new System.Windows.Media.ImageSourceConverter();
            // Loads the icon from the ESubs.View assembly through a pack URI instead of looking it
            // up in the resource dictionaries.
            var image = converter.ConvertFromString("pack://application:,,,/ESubs.View;component/Images/unknown.png") as System.Windows.Media.ImageSource;
            return image;
        }

        void AddGridHeaders(ReportPrinter printer)
        {
            printer.AddDetailsHeaderRow();
            // Header text is copied from the on-screen errorsGrid columns, which requires each
            // Header to be a string.
            printer.AddDetailsHeaderData((string)errorsGrid.Columns[0].Header, 0, TextAlignment.Left);
            printer.AddDetailsHeaderData((string)errorsGrid.Columns[1].Header, 1, TextAlignment.Left);
            printer.AddDetailsHeaderData((string)errorsGrid.Columns[2].Header, 2, TextAlignment.Left);
            printer.FinishRow();

        }

        private Style GetStyle(string resourceName)
        {
            // Returns null when the resource is missing, so the header is added with a null style
            // instead of throwing.
            return TryFindResource(resourceName) as Style;
        }
        #endregion

        #region Properties

        SubmissionLogDetailsViewModel ViewModel
        {
            // Returns null if DataContext holds anything other than a
            // SubmissionLogDetailsViewModel.
            get { return DataContext as SubmissionLogDetailsViewModel; }
        }
        #endregion

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
		        // Invokes an empty action at Background priority and waits for it, so work already
		        // queued at higher priorities runs first. Any exception raised is swallowed.
		        Dispatcher.Invoke(() => { }, DispatcherPriority.Background);
            }
            catch (Exception)
            {
                //anticiptaed that this code will not execute - need try catch to prevent 1st chance exceptions    
            }
        }
    }
}
