/*
 * Builds a one-page printout of the results of applying incoming mail, and handles the window's
 * Close, Help and Print commands. PrintExecuted drives the layout. Once the print dialog is
 * accepted, it creates an outer Grid and fills it in order with a grey header block (sender,
 * company, date, subject), an optional summary panel, and a twelve-column table with one header
 * row and one row per result. All content is read from the ApplyResultsViewModel found in
 * DataContext. The finished grid becomes the only child of a single FixedPage in a FixedDocument,
 * which is sent to the chosen printer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Input;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.ViewModel;

namespace ESubs.View
{
	/// <summary>
	/// Shows and prints the results of applying incoming mail.
	/// </summary>
	public partial class ApplyResultsView
	{
        public ApplyResultsView()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Returns null when DataContext is not an ApplyResultsViewModel. The help and print paths
        /// use it directly, so DataContext must hold an ApplyResultsViewModel before those commands
        /// run.
        /// </summary>
        public ApplyResultsViewModel ViewModel
		{
			get
			{
				return this.DataContext as ApplyResultsViewModel;
			}
		}

        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Help is handed off to the mailbox held by the view model.
        /// </summary>
        private void HelpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModel.Mailbox.LaunchHelp();
        }

        /// <summary>
        /// Asks for a printer, then lays out the whole report as one page sized to the dialog's
        /// printable area and prints it. Nothing is built if the dialog is cancelled.
        /// </summary>
        private void PrintExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			PrintDialog dlg = new PrintDialog();

			// ShowDialog returns bool?, so comparing with true treats both false and null as a
			// cancel.
			if (dlg.ShowDialog() == true)
			{
				FixedDocument fixedDocument = new FixedDocument();

				// The page size follows the printer's printable area, so the page and the
				// container width computed below agree with it.
				fixedDocument.DocumentPaginator.PageSize = new Size(dlg.PrintableAreaWidth, dlg.PrintableAreaHeight);

				var container = CreateContainerGrid(dlg);

                // The three sections must be added in this order. Each one adds a RowDefinition to
                // the container: the header relies on the default row 0, the summary is pinned to
                // row 1 and the table to row 2.
                CreateHeaderGrid(container);

                CreateContentSummary(container);

                CreateContentSection(container);
                
                
                // The FixedPage takes the same size as the paginator. The container is its only
                // child, so everything prints on this one page.
                FixedPage page = new FixedPage
				{
					Width = fixedDocument.DocumentPaginator.PageSize.Width,
					Height = fixedDocument.DocumentPaginator.PageSize.Height
				};

				page.Children.Add(container);

				// The page is attached through PageContent's IAddChild implementation.
				PageContent content = new PageContent();
				((IAddChild)content).AddChild(page);

				fixedDocument.Pages.Add(content);

				// The second argument is the job description shown in the print queue.
				dlg.PrintDocument(fixedDocument.DocumentPaginator, "HMRC Notification");
			}
		}

        /// <summary>
        /// Creates the outer grid with a 48-unit margin on every side and sets its width to the
        /// printable width minus both side margins. For example, a printable width of 816 gives 816
        /// - 48 - 48 = 720.
        /// </summary>
        private static Grid CreateContainerGrid(PrintDialog dlg)
        {
            const int margin = 48;
            var container = new Grid()
            {
                Margin = new Thickness(margin)
            };
            container.Width = dlg.PrintableAreaWidth - container.Margin.Left - container.Margin.Right;
            return container;
        }

        /// <summary>
        /// Adds an auto-height first row to the container and puts the header block in it. No
        /// Grid.SetRow call is needed because row 0 is the default.
        /// </summary>
        private void CreateHeaderGrid(Grid container)
        {
            var rowDefinition = new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            };
            container.RowDefinitions.Add(rowDefinition);
            var headerGrid = CreateHeaderGrid();
            container.Children.Add(headerGrid);
        }

        /// <summary>
        /// Builds the grey two-by-two header. The left column holds From (fixed text) and To
        /// (company name), and the right column holds Date and Subject. Star widths of 1 and 2 give
        /// the left column one third of the width and the right column two thirds.
        /// </summary>
        private Grid CreateHeaderGrid()
        {
            var bc = new BrushConverter();
            var gridHeader = new Grid()
            {
                Background = (Brush)bc.ConvertFrom("#FFE8E8E8")
            };
            var col1 = new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Star)
            };
            var col2 = new ColumnDefinition()
            {
                Width = new GridLength(2, GridUnitType.Star)
            };
            gridHeader.ColumnDefinitions.Add(col1);
            gridHeader.ColumnDefinitions.Add(col2);
            // Two rows: From and Date go on the first, To and Subject on the second.
            gridHeader.RowDefinitions.Add(new RowDefinition());
            gridHeader.RowDefinitions.Add(new RowDefinition());
            var txtFrom = new TextBlock { Margin = new Thickness(3) };
            var txtFromLabel = new Run { Text = "From: ", FontWeight = FontWeights.Bold };
            var txtFromValue = new Run { Text = "HMRC" };
            txtFrom.Inlines.Add(txtFromLabel);
            txtFrom.Inlines.Add(txtFromValue);
            Grid.SetColumn(txtFrom, 0);
            Grid.SetRow(txtFrom, 0);
            gridHeader.Children.Add(txtFrom);
            var txtTo = new TextBlock { Margin = new Thickness(3) };
            var txtToLabel = new Run { Text = "To: ", FontWeight = FontWeights.Bold };
            var txtToValue = new Run { Text = ViewModel.CompanyName };
            txtTo.Inlines.Add(txtToLabel);
            txtTo.Inlines.Add(txtToValue);
            Grid.SetColumn(txtTo, 0);
            Grid.SetRow(txtTo, 1);
            gridHeader.Children.Add(txtTo);
            var txtDate = new TextBlock { Margin = new Thickness(3) };
            var txtDateLabel = new Run { Text = "Date: ", FontWeight = FontWeights.Bold };
            var txtDateValue = new Run { Text = string.Format(this.ViewModel.Date, @"dd/MM/yyyy") };
            txtDate.Inlines.Add(txtDateLabel);
            txtDate.Inlines.Add(txtDateValue);
            Grid.SetColumn(txtDate, 1);
            Grid.SetRow(txtDate, 0);
            gridHeader.Children.Add(txtDate);
            var txtSubject = new TextBlock { Margin = new Thickness(3) };
            var txtDateSubject = new Run { Text = "Subject: ", FontWeight = FontWeights.Bold };
            var txtSubjectValue = new Run { Text = ViewModel.Subject };
            txtSubject.Inlines.Add(txtDateSubject);
            txtSubject.Inlines.Add(txtSubjectValue);
            // The subject wraps within the wider right column, while the other header fields stay
            // on one line.
            txtSubject.TextWrapping = System.Windows.TextWrapping.Wrap;
            Grid.SetColumn(txtSubject, 1);
            Grid.SetRow(txtSubject, 1);
            gridHeader.Children.Add(txtSubject);
            return gridHeader;
        }

        /// <summary>
        /// Decides whether the summary panel appears. It never appears for P11D or P11DB, appears
        /// for RTI notifications only when ShowRTIAction is set, and always appears for any other
        /// category. When it is skipped, no second container row is added.
        /// </summary>
        private void CreateContentSummary(Grid container) 
		{
			// Do not show summary for P11D forms and RTI forms without Action
			switch (ViewModel.Category)
			{
				case FormCategory.P11D:
				case FormCategory.P11DB:
					break;
				case FormCategory.RTINotification:
					if (ViewModel.ShowRTIAction)
					{
                        CreateContentSummaryPanel(container);
					}
					break;
				default:
					CreateContentSummaryPanel(container);
                    break;
			}
		}

        /// <summary>
        /// Adds a container row and a one-column grid placed in container row 1. When ShowRTIAction
        /// is set, the RTI action note takes row 0 and the print summary moves to row 1. Otherwise
        /// the summary sits alone in row 0.
        /// </summary>
        private void CreateContentSummaryPanel(Grid container)
        {
            container.RowDefinitions.Add(new RowDefinition());
            var gridContent = new Grid();

            gridContent.ColumnDefinitions.Add(new ColumnDefinition());

            // summaryRow tracks the next free row, so the summary always lands under the note when
            // there is one.
            var summaryRow = 0;
            if (this.ViewModel.ShowRTIAction)
            {
                gridContent.RowDefinitions.Add(new RowDefinition());
                var pNotes = new TextBlock { Text = this.ViewModel.RTIActionNote, TextWrapping = System.Windows.TextWrapping.Wrap, Margin = new System.Windows.Thickness(0, 10, 0, 10) };
                Grid.SetRow(pNotes, 0);
                gridContent.Children.Add(pNotes);
                summaryRow++;
            }

            gridContent.RowDefinitions.Add(new RowDefinition());
            var txtSummary = new TextBlock { Text = this.ViewModel.PrintSummary, TextWrapping = System.Windows.TextWrapping.Wrap, Margin = new System.Windows.Thickness(0, 10, 0, 10) };
            Grid.SetRow(txtSummary, summaryRow);
            gridContent.Children.Add(txtSummary);
            Grid.SetRow(gridContent, 1);
            container.Children.Add(gridContent); 
        }

        /// <summary>
        /// Adds an auto-height row and places the results table in container row 2 at the
        /// container's full width. It then appends one data row per result, in the order
        /// ViewModel.Results yields them.
        /// </summary>
        private void CreateContentSection(Grid container)
        {
            var row = new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            };
            container.RowDefinitions.Add(row);
            var gridContent = CreateContentGridAndHeaders();
            Grid.SetRow(gridContent, 2);
            // Matching the container width lets the last star column stretch to fill whatever the
            // fixed, view-model and auto columns leave.
            gridContent.Width = container.Width;
            container.Children.Add(gridContent);

            // Generate grids for each announcement
            foreach (var res in this.ViewModel.Results)
            {
                // Each call appends a new RowDefinition, so table rows follow the result sequence.
                // An empty Results leaves only the header row.
                this.CreateDataRow(gridContent, res);
            }
        }

        /// <summary>
        /// Creates the twelve-column table and its header row. Columns 1 and 2 are fixed at 130 and
        /// 75 units, and columns 3 to 10 take widths supplied by the view model, with Prev Pay and
        /// Prev Tax sharing one width. Status sizes to its content and Reason takes the remaining
        /// space. The column indices used here must match those used in CreateDataRow.
        /// </summary>
        private Grid CreateContentGridAndHeaders()
        {
            var bc = new BrushConverter();

            // Initialise resulting data grid
            var dataGrid = new Grid
            {
                Margin = new Thickness(0, 10, 0, 10)
            };

            var cd1 = new ColumnDefinition();
            var cd2 = new ColumnDefinition();
            var cd3 = new ColumnDefinition();
            var cd4 = new ColumnDefinition();
            var cd5 = new ColumnDefinition();
            var cd6 = new ColumnDefinition();
            var cd7 = new ColumnDefinition();
            var cd8 = new ColumnDefinition();
            var cd9 = new ColumnDefinition();
            var cd10 = new ColumnDefinition();
            var cd11 = new ColumnDefinition();
            var cd12 = new ColumnDefinition();

            // Set the width to the panel size
            cd1.Width = new GridLength(130);
            cd2.Width = new GridLength(75);
            cd3.Width = new GridLength(ViewModel.TaxCodeWidth);
            cd4.Width = new GridLength(ViewModel.PrevPayAndTaxWidth);
            cd5.Width = new GridLength(ViewModel.PrevPayAndTaxWidth);
            cd6.Width = new GridLength(ViewModel.EffectiveDateWidth);
            cd7.Width = new GridLength(ViewModel.Week1Month1Width);
            cd8.Width = new GridLength(ViewModel.TaxRegimeWidth);
            cd9.Width = new GridLength(ViewModel.PlanTypeWidth);
            cd10.Width = new GridLength(ViewModel.PayrollIDWidth);
            // Status is Auto, so it fits its widest cell. Reason is the only star column and
            // absorbs what remains.
            cd11.Width = new GridLength(1, GridUnitType.Auto);
            cd12.Width = new GridLength(1, GridUnitType.Star);
            
            dataGrid.ColumnDefinitions.Add(cd1);
            dataGrid.ColumnDefinitions.Add(cd2);
            dataGrid.ColumnDefinitions.Add(cd3);
            dataGrid.ColumnDefinitions.Add(cd4);
            dataGrid.ColumnDefinitions.Add(cd5);
            dataGrid.ColumnDefinitions.Add(cd6);
            dataGrid.ColumnDefinitions.Add(cd7);
            dataGrid.ColumnDefinitions.Add(cd8);
            dataGrid.ColumnDefinitions.Add(cd9);
            dataGrid.ColumnDefinitions.Add(cd10);
            dataGrid.ColumnDefinitions.Add(cd11);
            dataGrid.ColumnDefinitions.Add(cd12);
            // Set up header
            dataGrid.RowDefinitions.Add(new RowDefinition());

            // Create headers
            var txtTitle = CreateHeaderTextBox(bc);
            txtTitle.Text = "Employee's Name";
            Grid.SetColumn(txtTitle, 0);
            dataGrid.Children.Add(txtTitle);

            var txtNINumber = CreateHeaderTextBox(bc);
            txtNINumber.Text = "NI Number";
            Grid.SetColumn(txtNINumber, 1);
            dataGrid.Children.Add(txtNINumber);

            var txtTaxCode = CreateHeaderTextBox(bc);
            txtTaxCode.Text = "Tax Code";
            Grid.SetColumn(txtTaxCode, 2);
            dataGrid.Children.Add(txtTaxCode);

            var txtPrevPay = CreateHeaderTextBox(bc);
            txtPrevPay.Text = "Prev Pay";
            Grid.SetColumn(txtPrevPay, 3);
            dataGrid.Children.Add(txtPrevPay);

            var txtPrevTax = CreateHeaderTextBox(bc);
            txtPrevTax.Text = "Prev Tax";
            Grid.SetColumn(txtPrevTax, 4);
            dataGrid.Children.Add(txtPrevTax);

            var txtEffectiveDate = CreateHeaderTextBox(bc);
            // The effective-date header text comes from the view model because this column holds
            // different dates per category: a tax code effective date, a loan start date or a loan
            // stop date.
            txtEffectiveDate.Text = this.ViewModel.EffectiveDateText;
            Grid.SetColumn(txtEffectiveDate, 5);
            dataGrid.Children.Add(txtEffectiveDate);

            var txtW1M1 = CreateHeaderTextBox(bc);
            txtW1M1.Text = "W1/M1";
            Grid.SetColumn(txtW1M1, 6);
            dataGrid.Children.Add(txtW1M1);

            var txtRegime = CreateHeaderTextBox(bc);
            txtRegime.Text = "Tax Regime";
            Grid.SetColumn(txtRegime, 7);
            dataGrid.Children.Add(txtRegime);

            var txtPlanType = CreateHeaderTextBox(bc);
            txtPlanType.Text = "Plan Type";
            Grid.SetColumn(txtPlanType, 8);
            dataGrid.Children.Add(txtPlanType);

            var txtPayrollID = CreateHeaderTextBox(bc);
            txtPayrollID.Text = "Payroll ID";
            Grid.SetColumn(txtPayrollID, 9);
            dataGrid.Children.Add(txtPayrollID);

            var txtSuccess = CreateHeaderTextBox(bc);
            txtSuccess.Text = "Status";
            Grid.SetColumn(txtSuccess, 10);
            dataGrid.Children.Add(txtSuccess);

            var txtDescription = CreateHeaderTextBox(bc);
            txtDescription.Text = "Reason";
            Grid.SetColumn(txtDescription, 11);
            dataGrid.Children.Add(txtDescription);

            return dataGrid;
        }

        /// <summary>
        /// Header cells are TextBoxes with the same grey as the top header and a light-grey border.
        /// Each one is placed in row 0, the table's header row.
        /// </summary>
        private static TextBox CreateHeaderTextBox(BrushConverter bc)
        {
            var header = new TextBox
            {
                Background = (Brush)bc.ConvertFrom("#FFE8E8E8"),
                BorderThickness = new Thickness(1),
                BorderBrush = new SolidColorBrush(Colors.LightGray)
            };
            Grid.SetRow(header, 0);
            return header;
        }

        /// <summary>
        /// Appends one table row for a result. Field values start empty and are filled only for the
        /// categories in the switch, so any other category prints a row with just the status and
        /// reason. The row index is the current RowDefinitions count, which includes the header
        /// row.
        /// </summary>
        private void CreateDataRow(Grid dataGrid, IMailActionResult result)
        {
            var mail = result.Mail;
            var category = mail.Category;
            var nextRow = dataGrid.RowDefinitions.Count;
            // The header occupies row 0, so the first result is row 1 and counts as odd. Rows 1, 3
            // and 5 get the alternate background, while rows 2 and 4 keep the default.
            var isOddRow = nextRow % 2 != 0;
            // Create row
            dataGrid.RowDefinitions.Add(new RowDefinition());
            var strName = string.Empty;
            var strNINumber = string.Empty;
            var strTaxCode = string.Empty;
            var strPrevPay = string.Empty;
            var strPrevTax = string.Empty;
            var strEffDate = string.Empty;
            var strW1M1 = string.Empty;
            var strRegime = string.Empty;
            var strPlanType = string.Empty;
            var strPayrollID = string.Empty;

            // Flatten out the top level interface, with no type checking (I don't like casting but it hopefully avoids run-time type exceptions)
            switch (category)
            {
                // Each case casts to the concrete mail type implied by Category. A mail object of
                // another type for that category throws InvalidCastException here.
                case FormCategory.P6:
                    var p6Mail = (P6MailItem)mail;
                    // Names print as title, first forename and surname separated by single spaces.
                    strName = string.Format("{0} {1} {2}", p6Mail.Title, p6Mail.Forename1, p6Mail.Surname);
                    strNINumber = p6Mail.NINumber;
                    strTaxCode = p6Mail.NewTaxCode;
                    strPrevPay = p6Mail.PreviousPayString;
                    strPrevTax = p6Mail.PreviousTaxString;
                    strEffDate = string.Format(p6Mail.EffectiveDate.ToShortDateString(), @"dd/MM/yyyy");
                    strW1M1 = p6Mail.NewTaxCodeW1M1 ? "Yes" : "No"; ;
                    strRegime = p6Mail.NewTaxRegimeString;
                    break;
                // P9 fills the same tax fields as P6, except previous pay and previous tax.
                case FormCategory.P9:
                    var p9Mail = (P9MailItem)mail;
                    strName = string.Format("{0} {1} {2}", p9Mail.Title, p9Mail.Forename1, p9Mail.Surname);
                    strNINumber = p9Mail.NINumber;
                    strTaxCode = p9Mail.NewTaxCode;
                    strEffDate = string.Format(p9Mail.EffectiveDate.ToShortDateString(), @"dd/MM/yyyy");
                    strW1M1 = p9Mail.NewTaxCodeW1M1 ? "Yes" : "No"; ;
                    strRegime = p9Mail.NewTaxRegimeString;
                    break;
                // For loan forms the effective-date column carries the loan start date (SL1, PGL1)
                // or the loan stop date (SL2, PGL2). Only SL1 sets a plan type.
                case FormCategory.SL1:
                    var sl1Mail = (SL1MailItem)mail;
                    strName = string.Format("{0} {1} {2}", sl1Mail.Title, sl1Mail.Forename1, sl1Mail.Surname);
                    strNINumber = sl1Mail.NINumber;
                    strEffDate = string.Format(sl1Mail.LoanStartDate.ToShortDateString(), @"dd/MM/yyyy");
                    strPlanType = sl1Mail.PlanTypeString;
                    break;
                case FormCategory.SL2:
                    var sl2Mail = (SL2MailItem)mail;
                    strName = string.Format("{0} {1} {2}", sl2Mail.Title, sl2Mail.Forename1, sl2Mail.Surname);
                    strNINumber = sl2Mail.NINumber;
                    strEffDate = string.Format(sl2Mail.LoanStopDate.ToShortDateString(), @"dd/MM/yyyy");
                    break;
                // RTI notifications fill only the name, NI number and payroll ID.
                case FormCategory.RTINotification:
                    var rtiMail = (RTINotifMailItem)mail;
                    strName = string.Format("{0} {1} {2}", rtiMail.Title, rtiMail.Forename1, rtiMail.Surname);
                    strNINumber = rtiMail.NINumber;
                    strPayrollID = rtiMail.PayrollID;
                    break;
                case FormCategory.PGL1:
                    var pgl1Mail = (PGL1MailItem)mail;
                    strName = string.Format("{0} {1} {2}", pgl1Mail.Title, pgl1Mail.Forename1, pgl1Mail.Surname);
                    strNINumber = pgl1Mail.NINumber;
                    strEffDate = string.Format(pgl1Mail.LoanStartDate.ToShortDateString(), @"dd/MM/yyyy");
                    break;
                case FormCategory.PGL2:
                    var pgl2Mail = (PGL2MailItem)mail;
                    strName = string.Format("{0} {1} {2}", pgl2Mail.Title, pgl2Mail.Forename1, pgl2Mail.Surname);
                    strNINumber = pgl2Mail.NINumber;
                    strEffDate = string.Format(pgl2Mail.LoanStopDate.ToShortDateString(), @"dd/MM/yyyy");
                    break;
            }

            // Create data textboxes for each cell
            var txtTitle = CreateGridTextBox(isOddRow);
            // Wrapping is turned on only for the name, payroll ID and reason cells. The other
            // cells stay on one line.
            txtTitle.Text = strName;
            txtTitle.TextWrapping = TextWrapping.Wrap;
            Grid.SetColumn(txtTitle, 0);
            Grid.SetRow(txtTitle, nextRow);
            dataGrid.Children.Add(txtTitle);

            var txtNINumber = CreateGridTextBox(isOddRow);
            txtNINumber.Text = strNINumber;
            Grid.SetColumn(txtNINumber, 1);
            Grid.SetRow(txtNINumber, nextRow);
            dataGrid.Children.Add(txtNINumber);

            var txtTaxCode = CreateGridTextBox(isOddRow);
            txtTaxCode.Text = strTaxCode;
            Grid.SetColumn(txtTaxCode, 2);
            Grid.SetRow(txtTaxCode, nextRow);
            dataGrid.Children.Add(txtTaxCode);

            var txtPrevPay = CreateGridTextBox(isOddRow);
            txtPrevPay.Text = strPrevPay;
            Grid.SetColumn(txtPrevPay, 3);
            Grid.SetRow(txtPrevPay, nextRow);
            dataGrid.Children.Add(txtPrevPay);

            var txtPrevTax = CreateGridTextBox(isOddRow);
            txtPrevTax.Text = strPrevTax;
            Grid.SetColumn(txtPrevTax, 4);
            Grid.SetRow(txtPrevTax, nextRow);
            dataGrid.Children.Add(txtPrevTax);

            var txtEffectiveDate = CreateGridTextBox(isOddRow);
            txtEffectiveDate.Text = strEffDate;
            Grid.SetColumn(txtEffectiveDate, 5);
            Grid.SetRow(txtEffectiveDate, nextRow);
            dataGrid.Children.Add(txtEffectiveDate);

            var txtW1M1 = CreateGridTextBox(isOddRow);
            txtW1M1.Text = strW1M1;
            Grid.SetColumn(txtW1M1, 6);
            Grid.SetRow(txtW1M1, nextRow);
            dataGrid.Children.Add(txtW1M1);

            var txtRegime = CreateGridTextBox(isOddRow);
            txtRegime.Text = strRegime;
            Grid.SetColumn(txtRegime, 7);
            Grid.SetRow(txtRegime, nextRow);
            dataGrid.Children.Add(txtRegime);

            var txtPlanType = CreateGridTextBox(isOddRow);
            txtPlanType.Text = strPlanType;
            Grid.SetColumn(txtPlanType, 8);
            Grid.SetRow(txtPlanType, nextRow);
            dataGrid.Children.Add(txtPlanType);

            var txtPayrollID = CreateGridTextBox(isOddRow);
            txtPayrollID.Text = strPayrollID;
            txtPayrollID.TextWrapping = TextWrapping.Wrap;
            Grid.SetColumn(txtPayrollID, 9);
            Grid.SetRow(txtPayrollID, nextRow);
            dataGrid.Children.Add(txtPayrollID);

            var txtSuccess = CreateGridTextBox(isOddRow);
            // Status is derived from result.Success, not from the mail.
            txtSuccess.Text = (result.Success) ? "Success" : "Failed";
            Grid.SetColumn(txtSuccess, 10);
            Grid.SetRow(txtSuccess, nextRow);
            dataGrid.Children.Add(txtSuccess);

            var txtDescription = CreateGridTextBox(isOddRow);
            // ErrorDescription fills the star-width Reason column.
            txtDescription.Text = result.ErrorDescription;
            txtDescription.TextWrapping = TextWrapping.Wrap;
            Grid.SetColumn(txtDescription, 11);
            Grid.SetRow(txtDescription, nextRow);
            dataGrid.Children.Add(txtDescription);
        }

        /// <summary>
        /// Cell factory. Alternate rows get a GhostWhite background, and every cell gets a one-unit
        /// light-grey border so adjacent cells form a ruled table.
        /// </summary>
        private static TextBox CreateGridTextBox(bool isAlternate)
        {
            var cellValue = new TextBox
            {
            };
            if (isAlternate)
            {
                cellValue.Background = new SolidColorBrush(Colors.GhostWhite);
            }
            cellValue.BorderThickness = new Thickness(1);
            cellValue.BorderBrush = new SolidColorBrush(Colors.LightGray);
            return cellValue;
        }
    }
}
