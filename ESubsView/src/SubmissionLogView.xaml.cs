/*
 * Hosts a two-tab log window, with submissions on tab 0 and applied mail on the other, driven by
 * its view model through events for detail dialogs, delete confirmations and error messages. List
 * selections are copied into the view model, and double-clicks run its view commands. Printing
 * reads which tab is selected and builds a fixed document with a header, a timestamp and a filter
 * summary. It then writes the visible list's items as four-column rows and repeats the column
 * headers on each new page.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;

namespace ESubs.View
{
	public partial class SubmissionLogView : Window, ICustomPrintDocument
	{
		/// <summary>
		/// Prefix for the delete confirmation; the delete handlers append "entry?" or "entries?".
		/// </summary>
		private const string DeleteItemsText = "Are you sure you want to delete the selected log ";
		private const string ConfirmDelete = "Confirm Delete";
		
		public SubmissionLogView(SubmissionLogViewModel viewModel)
		{
			InitializeComponent();
			
			// The view model raises these events to have this window show dialogs and message
			// boxes.
			viewModel.SubmissionLogDetailsInvoked += viewModel_SubmissionLogDetailsInvoked;
			viewModel.MailLogDetailsInvoked += viewModel_MailLogDetailsInvoked;
			viewModel.DeleteSubmissionRequested += viewModel_DeleteSubmissionRequested;
			viewModel.DeleteMailRequested += viewModel_DeleteMailRequested;
			viewModel.DeleteItemsFailed += viewModel_DeleteItemsFailed;
			viewModel.UnableToReconnect += viewModel_UnableToReconnect;
			
			DataContext = viewModel;
		}
		
		public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
		{
			var headerText = GetHeaderText();
			var filters = GetCurrentFilterDescription();
			var widthPercents = GetColumnWidthPercentages();
			
			var printer = new ReportPrinter(printableWidth, printableHeight, widthPercents);
			
			printer.AddMainHeader(headerText, GetStyle("HeaderFontStyle"));
			printer.AddInformation(DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
			printer.AddInformation(filters);
			
			CreateGridHeaders(printer);
			AddGridRows(printer);
			
			printer.FinishCurrentPage();
			return printer.Document;
		}
		
		private SubmissionLogViewModel ViewModel
		{
			get { return DataContext as SubmissionLogViewModel; }
		}
		
		private Style GetStyle(string resourceName)
		{
			return (Style)TryFindResource(resourceName);
		}
		
		private void Window_Closed(object sender, EventArgs e)
		{
			// Detaches these handlers once the window has closed, so the view model no longer
			// calls into it for them.
			ViewModel.SubmissionLogDetailsInvoked -= viewModel_SubmissionLogDetailsInvoked;
			ViewModel.MailLogDetailsInvoked -= viewModel_MailLogDetailsInvoked;
			ViewModel.DeleteItemsFailed -= viewModel_DeleteItemsFailed;
			ViewModel.UnableToReconnect -= viewModel_UnableToReconnect;
		}
		
		/// <summary>
		/// Percentages of the printable width for the four printed columns; each set adds up to
		/// 100, and the order matches the header and row cells for the selected tab.
		/// </summary>
		private int[] GetColumnWidthPercentages()
		{
			if (SubmissionsVisible)
				return new[] {27, 27, 33, 13};
			
			return new[] {13, 20, 48, 19};
		}
		
		private string GetHeaderText()
		{
			return (SubmissionsVisible ? "Submissions Log - " : "Applied Mail Log - ") + ViewModel.CompanyName;
		}

		private void AddGridRows(ReportPrinter printer)
		{
			// Rows come from the list controls' Items, so the printout follows what each list
			// currently holds.
			if (SubmissionsVisible)
			{
				foreach (SubmissionStateData item in submissionList.Items)
				{
					// A false result is treated as the row not fitting: the page is closed, the
					// new page gets its own column headers, and the same entry is added again.
					if (!AddSubmissionDetailsRow(printer, item))
					{
						printer.FinishCurrentPage();
						printer.CreateNewPage();
						CreateGridHeaders(printer);
						AddSubmissionDetailsRow(printer, item);
					}
				}
			}
			else 
			{
				foreach (MailLogEntry item in mailList.Items)
				{
					if (!AddMailDetailsRow(printer, item))
					{
						printer.FinishCurrentPage();
						printer.CreateNewPage();
						CreateGridHeaders(printer);
						AddMailDetailsRow(printer, item);
					}
				}
			}
		}
		
		private bool SubmissionsVisible
		{
			// Tab index 0 is the submissions tab, and every other index counts as the mail tab in
			// the print helpers.
			get { return ctrlTab.SelectedIndex == 0; }
		}
		
		private void CreateGridHeaders(ReportPrinter printer)
		{
			printer.AddDetailsHeaderRow();
			if (SubmissionsVisible)
			{
				// Header text is read from the on-screen grid columns, so the printed headers
				// follow whatever the grid shows; the casts require string headers.
				printer.AddDetailsHeaderData((string)submissionGrid.Columns[0].Header, 0);
				printer.AddDetailsHeaderData((string)submissionGrid.Columns[1].Header, 1);
				printer.AddDetailsHeaderData((string)submissionGrid.Columns[2].Header, 2);
				printer.AddDetailsHeaderData((string)submissionGrid.Columns[3].Header, 3);
			}
			else
			{
				printer.AddDetailsHeaderData((string)mailGrid.Columns[0].Header, 0);
				printer.AddDetailsHeaderData((string)mailGrid.Columns[1].Header, 1);
				printer.AddDetailsHeaderData((string)mailGrid.Columns[2].Header, 2);
				printer.AddDetailsHeaderData((string)mailGrid.Columns[3].Header, 3);
			}
		}
		
		private void submissionListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// The double-click runs the details command, with no parameter, only when its
			// CanExecute allows it.
			ICommand command = ViewModel.ViewSubmissionDetailsCommand;
			if (command.CanExecute(null))
				command.Execute(null);
		}
		
		private void viewModel_SubmissionLogDetailsInvoked(object sender, SubmissionLogArgs<SubmissionLogDetailsViewModel> e)
		{
			// Owning the dialog keeps it above this window, and ShowDialog blocks until the dialog
			// closes.
			new SubmissionLogDetailsView(e.ViewModel) { Owner = this }.ShowDialog();
		}

		private void submissionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Clearing and then re-adding the whole selection keeps the view model's list an exact
			// copy of the control's, including after rows are deselected.
			ViewModel.SelectedSubmissions.Clear();
			foreach (SubmissionStateData submission in submissionList.SelectedItems)
				ViewModel.SelectedSubmissions.Add(submission);
		}

		private void viewModel_UnableToReconnect(object sender, EventArgs e)
		{
			// Shown when the view model reports it cannot reconnect to find a submission's status.
			MessageBoxEx.Show(this,
                              "HMRC only hold submission summary records for a period of 30 days after they were made. As this submission is older than 30 days, its status can not be determined.",
                              "Submission Status",
                              MessageBoxButton.OK,
                              MessageBoxImage.Information);
		}

		private void printSubmissionsButton_Click(object sender, RoutedEventArgs e)
		{
			ReportPrinter.Print(this, "RTI Submission Log");
		}

		private void viewModel_DeleteSubmissionRequested(object sender, EventArgs e)
		{
			// With one or zero selected rows the sentence ends in "entry?", and with two or more
			// in "entries?".
			var message = DeleteItemsText + (submissionList.SelectedItems.Count > 1 ? "entries?" : "entry?");
			// Deletion runs only after a Yes answer; No leaves everything as it was.
			if (MessageBoxEx.Show(this, message, ConfirmDelete, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
				ViewModel.DoDeleteSubmission();
		}

		private void viewModel_DeleteItemsFailed(object sender, EventArgs e)
		{
			MessageBoxEx.Show(this, "An error occurred when deleting the selected items.", "Delete", MessageBoxButton.OK, MessageBoxImage.Error);
		}

		private string GetCurrentFilterDescription()
		{
			// The sentence is built from the string forms of the view model's current filter
			// choices and becomes the printout's second information line.
			if (SubmissionsVisible)
				return "Showing " + ViewModel.SelectedSubmissionTypeFilter + " from " + ViewModel.SelectedSubmissionDateFilter + " with " + ViewModel.SelectedSubmissionStatusFilter + " status.";

			return "Showing " + ViewModel.SelectedMailTypeFilter + " mail items applied " + ViewModel.SelectedMailAppliedDateFilter +
				   " relating to " + ViewModel.SelectedMailTaxYearFilter + " tax year.";
		}
		
		private static bool AddSubmissionDetailsRow(ReportPrinter printer, SubmissionStateData logEntry)
		{
			printer.AddDetailsDataRow();
			printer.AddDetailsData(logEntry.FormTypeString, 0);
			// Dates print day first with a 24-hour time, matching the report timestamp.
			printer.AddDetailsData(logEntry.Date.ToString("dd/MM/yyyy HH:mm"), 1);
			printer.AddDetailsData(logEntry.CorrelationID, 2);
			printer.AddDetailsData(Converter.Convert(logEntry.Status), 3);
			return printer.FinishRow();
		}
		
		private bool AddMailDetailsRow(ReportPrinter printer, MailLogEntry logEntry)
		{
			printer.AddDetailsDataRow();
			printer.AddDetailsData(Converter.Convert(logEntry.Category), 0);
			printer.AddDetailsData(logEntry.TaxYearEnd, 1);
			printer.AddDetailsData(logEntry.Fullname, 2);
			printer.AddDetailsData(logEntry.AppliedDate.ToString("dd/MM/yyyy HH:mm"), 3);
			return printer.FinishRow();
		}
		
		private void maiListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			ICommand command = ViewModel.ViewMailDetailsCommand;
			if (command.CanExecute(null))
				command.Execute(null);
		}
		
		private void viewModel_MailLogDetailsInvoked(object sender, SubmissionLogArgs<MailLogDetailsViewModel> e)
		{
			new MailLogDetailsView(e.ViewModel) {Owner = this}.ShowDialog();
		}
		
		private void mailList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Uses the same clear-and-refill copy as the submission list, applied to the mail
			// selection.
			ViewModel.SelectedMailItems.Clear();
			foreach (MailLogEntry mailItem in mailList.SelectedItems)
				ViewModel.SelectedMailItems.Add(mailItem);
		}

		private void viewModel_DeleteMailRequested(object sender, EventArgs e)
		{
			var message = DeleteItemsText + (mailList.SelectedItems.Count > 1 ? "entries?" : "entry?");
			if (MessageBoxEx.Show(this, message, ConfirmDelete, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
				ViewModel.DoDeleteMail();
		}

		private void printMailButton_Click(object sender, RoutedEventArgs e)
		{
			ReportPrinter.Print(this, "RTI Mail Log");
		}

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Invoking an empty delegate at Background priority makes the call wait until
                // queued dispatcher work of higher priority, such as layout and rendering, has
                // run; any exception from this is ignored.
                Dispatcher.Invoke(delegate
                    {
                    }, System.Windows.Threading.DispatcherPriority.Background);
            }
            catch (Exception) { }
        }
	}
}
