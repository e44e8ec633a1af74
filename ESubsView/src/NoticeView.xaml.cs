/*
 * Shows a mailbox notice in a window and ties its routed commands to a NoticeViewModel. Delete and
 * apply ask the user to confirm, then run the view model's command. The window closes only when
 * the view model raises Deleted or Applied: first it shows a message or a results dialog, then it
 * detaches its handlers. Print builds one FixedPage by hand inside a margin-padded container grid,
 * adding rows in order: the header, an optional summary, a table of items, then reminder, notice
 * or RTI blocks. Most of these blocks take their row index from the container's current row count,
 * so each builder relies on the earlier ones having already added their rows.
 */
using FormCategory1 = ESubs.Model.Interfaces.Mailbox.FormCategory;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.ViewModel;

namespace ESubs.View
{
    public partial class NoticeView : Window
    {
        /// <summary>
        /// Column span given to the reminder, notice and RTI text blocks inside their own inner
        /// grids.
        /// </summary>
        private const int UnderlyingColumnCount = 9;

        /// <summary>
        /// Subscribes to the view model's completion events. This needs DataContext to hold a
        /// NoticeViewModel once InitializeComponent has run, because ViewModel is an 'as' cast that
        /// yields null for any other object.
        /// </summary>
        public NoticeView()
        {
            InitializeComponent();
            // Both handlers stay attached until CleanupAndClose removes them, and every Close call
            // in this class goes through that method.
            ViewModel.Deleted += noticeVM_Deleted;
            ViewModel.Applied += noticeVM_Applied;
        }

        /// <summary>
        /// Reads DataContext on each access rather than caching it, so it always reflects the
        /// current DataContext and is null when that is not a NoticeViewModel.
        /// </summary>
        private NoticeViewModel ViewModel
        {
            get { return DataContext as NoticeViewModel; }
        }

        /// <summary>
        /// Detaches the handlers before closing, so the view model keeps no reference back to the
        /// closed window. It must see the same view model instance that the constructor subscribed
        /// to, or the unsubscriptions do nothing.
        /// </summary>
        private void CleanupAndClose()
        {
            ViewModel.Deleted -= noticeVM_Deleted;
            ViewModel.Applied -= noticeVM_Applied;
            this.Close();
        }

        private void HelpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Help is handed to the view model's Mailbox object; this window adds nothing to it.
            ViewModel.Mailbox.LaunchHelp();
        }

        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            CleanupAndClose();
        }

        private void DeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The delete runs only on an explicit Yes; any other result leaves the messages
            // untouched. The window does not close here but in noticeVM_Deleted, once the view
            // model reports the delete.
            if (MessageBoxEx.Show(this, "Are you sure you would like to delete the selected message(s)?", "Delete Messages", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                ViewModel.DeleteCommand.Execute(null);
        }

        private void noticeVM_Deleted(object sender, EventArgs e)
        {
            // Runs after the view model has finished the delete. The success message is shown
            // modally first, and the window closes only after the user dismisses it.
            MessageBoxEx.Show(this, "The selected message(s) have been successfully deleted", "Delete Messages", MessageBoxButton.OK, MessageBoxImage.Information);
            CleanupAndClose();
        }

        private void ApplyExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Same pattern as delete: apply runs only on Yes, and closing is left to
            // noticeVM_Applied.
            if (MessageBoxEx.Show(this, "You have selected to apply changes to your employees as detailed in this notice.\r\n\r\nAre you sure you want to continue?", "Important", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                ViewModel.ApplyCommand.Execute(null);
        }

        private void noticeVM_Applied(object sender, MailboxAppliedEventArgs e)
        {
            // The results dialog gets the apply results from the event and the same Mailbox as
            // this window. Owner is set before ShowDialog so the dialog belongs to this window.
            var resultsView = new ApplyResultsView();
            resultsView.ViewModel.Results = e.Results;
            resultsView.Owner = this;
            resultsView.ViewModel.Mailbox = ViewModel.Mailbox;
            // ShowDialog blocks until the results dialog closes, so this window stays open behind
            // it and closes only afterwards.
            resultsView.ShowDialog();
            CleanupAndClose();
        }

        private void PrintExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Nothing is built or printed if the user cancels the print dialog, because ShowDialog
            // then returns false or null.
            PrintDialog dlg = new PrintDialog();
            if (dlg.ShowDialog() == true)
            {
                FixedDocument doc = new FixedDocument();
                // The page size comes from the chosen printer's printable area, so the layout
                // depends on the printer and paper the user picked.
                doc.DocumentPaginator.PageSize = new Size(dlg.PrintableAreaWidth, dlg.PrintableAreaHeight);

                // The build order fixes the layout rows. The header is in row 0, the optional
                // summary in row 1, and the content after them. CreateContentSection places the
                // table in the last row added, so the order of these calls matters.
                Grid pageContainerGrid = CreateContainerGrid(dlg);
                // Row 0: the auto-height header.
                CreateHeaderGrid(pageContainerGrid);
                // Row 1, but only for some categories; see CreateContentSummary.
                CreateContentSummary(pageContainerGrid);
                // The content row, then any reminder, notice or RTI rows below it.
                CreateContentSection(pageContainerGrid);

                // All content goes onto this single FixedPage, sized to match the paginator's page
                // size.
                FixedPage page = new FixedPage
                {
                    Width = doc.DocumentPaginator.PageSize.Width,
                    Height = doc.DocumentPaginator.PageSize.Height
                };
                page.Children.Add(pageContainerGrid);
                // PageContent takes its FixedPage through IAddChild, the usual way to attach a
                // page that is built in code.
                PageContent pc = new PageContent();
                ((System.Windows.Markup.IAddChild)pc).AddChild(page);
                doc.Pages.Add(pc);
                // The second argument is the job description shown in the print queue.
                dlg.PrintDocument(doc.DocumentPaginator, "QUASALIX Notification");
            }
        }

        /// <summary>
        /// Narrows the container by the margin on both sides. For example, a printable width of 816
        /// gives 816 − 48 − 48 = 720 units of content width, where 48 device-independent units are
        /// half an inch. No height is set, so the grid sizes itself to its rows.
        /// </summary>
        private static Grid CreateContainerGrid(PrintDialog dlg)
        {
            Grid pageContainerGrid = new Grid { Margin = new Thickness(48.0) };
            pageContainerGrid.Width = dlg.PrintableAreaWidth - pageContainerGrid.Margin.Left - pageContainerGrid.Margin.Right;
            return pageContainerGrid;
        }

        /// <summary>
        /// Adds the auto-height first row and places the header grid without setting its row, so
        /// the header lands in row 0. That is correct only while this is the first row added to the
        /// container.
        /// </summary>
        private void CreateHeaderGrid(Grid container)
        {
            RowDefinition headerRow = new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) };
            container.RowDefinitions.Add(headerRow);
            Grid headerGrid = CreateHeaderGrid();
            container.Children.Add(headerGrid);
        }

        /// <summary>
        /// A 2×2 grid: From and To fill the left column, Date and Subject the right. The star
        /// widths of 1 and 2 give the right column two thirds of the width; in a 720-unit
        /// container, that is 240 units on the left and 480 on the right.
        /// </summary>
        private Grid CreateHeaderGrid()
        {
            // This grey matches the background of the table header cells in CreateHeaderTextBox.
            BrushConverter bc = new BrushConverter();
            Grid headerGrid = new Grid
            {
                Background = (Brush)bc.ConvertFrom("#FFE8E8E8"),
            };
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            headerGrid.RowDefinitions.Add(new RowDefinition());
            headerGrid.RowDefinitions.Add(new RowDefinition());
            var from = new TextBlock { Margin = new Thickness(3) };
            from.Inlines.Add(new Run { FontWeight = FontWeights.Bold, Text = "From: " });
            from.Inlines.Add(new Run { Text = "QUASALIX" });
            Grid.SetColumn(from, 0);
            Grid.SetRow(from, 0);
            headerGrid.Children.Add(from);

            var to = new TextBlock { Margin = new Thickness(3) };
            to.Inlines.Add(new Run { FontWeight = FontWeights.Bold, Text = "To: " });
            to.Inlines.Add(new Run { Text = this.ViewModel.CompanyName });
            Grid.SetColumn(to, 0);
            Grid.SetRow(to, 1);
            headerGrid.Children.Add(to);

            var date = new TextBlock { Margin = new Thickness(3) };
            date.Inlines.Add(new Run { FontWeight = FontWeights.Bold, Text = "Date: " });
            date.Inlines.Add(new Run { Text = string.Format(this.ViewModel.Date, "dd/MM/yyyy") });
            Grid.SetColumn(date, 1);
            Grid.SetRow(date, 0);
            headerGrid.Children.Add(date);

            var subject = new TextBlock { Margin = new Thickness(3) };
            subject.Inlines.Add(new Run { FontWeight = FontWeights.Bold, Text = "Subject: " });
            subject.Inlines.Add(new Run { Text = this.ViewModel.Subject });
            // Subject is the only header cell that wraps, so a long subject makes row 1 taller
            // rather than being cut off.
            subject.TextWrapping = TextWrapping.Wrap;
            Grid.SetColumn(subject, 1);
            Grid.SetRow(subject, 1);
            headerGrid.Children.Add(subject);
            return headerGrid;
        }

        /// <summary>
        /// Adds the summary for every category except Reminder and Notification, and adds it for
        /// PSA only when ShowRTIAction is true. For example, a PSA notice with ShowRTIAction false
        /// adds nothing, so the content row becomes row 1. With ShowRTIAction true, the same notice
        /// gets a summary row holding the description and the RTI action note.
        /// </summary>
        private void CreateContentSummary(Grid container)
        {
            var category = this.ViewModel.Category;
            if (category != FormCategory1.Reminder && category != FormCategory1.Notification && !(category == FormCategory1.PSA && !this.ViewModel.ShowRTIAction))
            {
                // This row is star-sized by default, unlike the auto-sized header and content
                // rows.
                container.RowDefinitions.Add(new RowDefinition());
                var descContainer = new Grid();
                descContainer.ColumnDefinitions.Add(new ColumnDefinition());
                descContainer.RowDefinitions.Add(new RowDefinition());
                var desc = new TextBlock
                           {
                               Text = this.ViewModel.Description,
                               TextWrapping = TextWrapping.Wrap,
                               Margin = new Thickness(0, 10, 0, 10)
                           };
                Grid.SetRow(desc, 0);
                descContainer.Children.Add(desc);

                // The action note goes in a second inner row, under the description. The same flag
                // also decides whether a PSA gets a summary at all.
                if (this.ViewModel.ShowRTIAction)
                {
                    descContainer.RowDefinitions.Add(new RowDefinition());
                    var action = new TextBlock
                                 {
                                     Text = this.ViewModel.RTIActionNote,
                                     TextWrapping = TextWrapping.Wrap,
                                     Margin = new Thickness(0, 10, 0, 10)
                                 };
                    Grid.SetRow(action, 1);
                    descContainer.Children.Add(action);
                }

                // Row 1 is hard-coded. It matches the row just added only because the header has
                // already taken row 0.
                Grid.SetRow(descContainer, 1);
                container.Children.Add(descContainer);
            }
        }

        /// <summary>
        /// Adds the auto-height content row, fills the table with one row per incoming item, then
        /// appends the blocks for the category below it. The table is always added to the
        /// container, even when it is collapsed, so its row still exists but takes no height.
        /// </summary>
        private void CreateContentSection(Grid container)
        {
            var category = this.ViewModel.Category;
            var contentSection = new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) };
            container.RowDefinitions.Add(contentSection);

            Grid dataGrid = CreateContentGridAndHeaders();
            // The table goes in the content row just added, which is the container's last row so
            // far, directly below the header or the summary.
            Grid.SetRow(dataGrid, container.RowDefinitions.Count - 1);
            dataGrid.HorizontalAlignment = HorizontalAlignment.Center;
            container.Children.Add(dataGrid);

            // Items whose print data comes back null add no table row; see CreateDataRow.
            foreach (var mailItem in this.ViewModel.IncomingData)
            {
                CreateDataRow(dataGrid, mailItem);
            }

            // Each handler checks its own condition. A category is Reminder or Notification, never
            // both, so at most one of the first two adds rows. The RTI block depends on
            // ShowRTINotice alone.
            HandleReminders(category, container);
            HandleNotifications(category, container);
            HandleRTINotifications(category, container);
        }

        /// <summary>
        /// Builds a table with twelve columns and one header row. The first two widths are fixed
        /// and the rest come from the view model, so a width of zero there gives that column no
        /// space. Header n goes in column n, and CreateDataRow uses the same column order, so
        /// moving a column means changing both methods.
        /// </summary>
        private Grid CreateContentGridAndHeaders()
        {
            BrushConverter bc = new BrushConverter();
            var dataGrid = new Grid { Margin = new Thickness(0, 10, 0, 10) };
            // When ShowTable is false the table is collapsed, but it is still built and still
            // filled with data rows.
            dataGrid.Visibility = this.ViewModel.ShowTable ? Visibility.Visible : Visibility.Collapsed;

            var columnDefinitionName = new ColumnDefinition();
            var columnDefinitionNINumber = new ColumnDefinition();
            var columnDefinitionTaxCode = new ColumnDefinition();
            var columnDefinitionPrevPay = new ColumnDefinition();
            var columnDefinitionPrevTax = new ColumnDefinition();
            var columnDefinitionEffFrom = new ColumnDefinition();
            var columnDefinitionStartDate = new ColumnDefinition();
            var columnDefinitionStopDate = new ColumnDefinition();
            var columnDefinitionWeek1Month1 = new ColumnDefinition();
            var columnDefinitionTaxRegime = new ColumnDefinition();
            var columnDefinitionPlanType = new ColumnDefinition();
            var columnDefinitionPayrollID = new ColumnDefinition();
            columnDefinitionName.Width = new GridLength(150);
            columnDefinitionNINumber.Width = new GridLength(100);
            columnDefinitionTaxCode.Width = new GridLength(this.ViewModel.TaxCodeWidth);
            columnDefinitionPrevPay.Width = new GridLength(this.ViewModel.PrevPayAndTaxWidth);
            columnDefinitionPrevTax.Width = new GridLength(this.ViewModel.PrevPayAndTaxWidth);
            columnDefinitionEffFrom.Width = new GridLength(this.ViewModel.EffectiveFromWidth);
            columnDefinitionStartDate.Width = new GridLength(this.ViewModel.StartDateWidth);
            columnDefinitionStopDate.Width = new GridLength(this.ViewModel.StopDateWidth);
            columnDefinitionWeek1Month1.Width = new GridLength(this.ViewModel.Week1Month1Width);
            columnDefinitionTaxRegime.Width = new GridLength(this.ViewModel.TaxRegimeWidth);
            columnDefinitionPlanType.Width = new GridLength(this.ViewModel.PlanTypeWidth);
            columnDefinitionPayrollID.Width = new GridLength(this.ViewModel.PayrollIDWidth);
            dataGrid.ColumnDefinitions.Add(columnDefinitionName);
            dataGrid.ColumnDefinitions.Add(columnDefinitionNINumber);
            dataGrid.ColumnDefinitions.Add(columnDefinitionTaxCode);
            dataGrid.ColumnDefinitions.Add(columnDefinitionPrevPay);
            dataGrid.ColumnDefinitions.Add(columnDefinitionPrevTax);
            dataGrid.ColumnDefinitions.Add(columnDefinitionEffFrom);
            dataGrid.ColumnDefinitions.Add(columnDefinitionStartDate);
            dataGrid.ColumnDefinitions.Add(columnDefinitionStopDate);
            dataGrid.ColumnDefinitions.Add(columnDefinitionWeek1Month1);
            dataGrid.ColumnDefinitions.Add(columnDefinitionTaxRegime);
            dataGrid.ColumnDefinitions.Add(columnDefinitionPlanType);
            dataGrid.ColumnDefinitions.Add(columnDefinitionPayrollID);
            // This first row belongs to the headers. Data rows are appended after it, so the first
            // data row is row 1.
            dataGrid.RowDefinitions.Add(new RowDefinition());
            TextBox nameHeader = CreateHeaderTextBox(bc);
            nameHeader.Text = "Employee's Name";
            Grid.SetColumn(nameHeader, 0);
            dataGrid.Children.Add(nameHeader);
            TextBox niNumberHeader = CreateHeaderTextBox(bc);
            niNumberHeader.Text = "NI Number";
            Grid.SetColumn(niNumberHeader, 1);
            dataGrid.Children.Add(niNumberHeader);
            TextBox taxCodeHeader = CreateHeaderTextBox(bc);
            taxCodeHeader.Text = "Tax Code";
            Grid.SetColumn(taxCodeHeader, 2);
            dataGrid.Children.Add(taxCodeHeader);
            TextBox prevPayHeader = CreateHeaderTextBox(bc);
            prevPayHeader.Text = "Previous Pay";
            Grid.SetColumn(prevPayHeader, 3);
            dataGrid.Children.Add(prevPayHeader);
            TextBox prevTaxHeader = CreateHeaderTextBox(bc);
            prevTaxHeader.Text = "Previous Tax";
            Grid.SetColumn(prevTaxHeader, 4);
            dataGrid.Children.Add(prevTaxHeader);
            TextBox effFromHeader = CreateHeaderTextBox(bc);
            effFromHeader.Text = "Effective From";
            Grid.SetColumn(effFromHeader, 5);
            dataGrid.Children.Add(effFromHeader);
            TextBox startDateHeader = CreateHeaderTextBox(bc);
            startDateHeader.Text = "Start Date";
            Grid.SetColumn(startDateHeader, 6);
            dataGrid.Children.Add(startDateHeader);
            TextBox stopDateHeader = CreateHeaderTextBox(bc);
            stopDateHeader.Text = "Stop Date";
            Grid.SetColumn(stopDateHeader, 7);
            dataGrid.Children.Add(stopDateHeader);
            TextBox week1Month1Header = CreateHeaderTextBox(bc);
            week1Month1Header.Text = "W1/M1";
            Grid.SetColumn(week1Month1Header, 8);
            dataGrid.Children.Add(week1Month1Header);
            TextBox taxRegimeHeader = CreateHeaderTextBox(bc);
            taxRegimeHeader.Text = "Tax Regime";
            Grid.SetColumn(taxRegimeHeader, 9);
            dataGrid.Children.Add(taxRegimeHeader);
            TextBox planTypeHeader = CreateHeaderTextBox(bc);
            planTypeHeader.Text = "Plan Type";
            Grid.SetColumn(planTypeHeader, 10);
            dataGrid.Children.Add(planTypeHeader);
            TextBox payrollIDHeader = CreateHeaderTextBox(bc);
            payrollIDHeader.Text = "Payroll ID";
            Grid.SetColumn(payrollIDHeader, 11);
            dataGrid.Children.Add(payrollIDHeader);
            return dataGrid;
        }

        /// <summary>
        /// Header cells are TextBoxes with the header grey and a light border. Each goes in row 0,
        /// and the caller sets its column and text.
        /// </summary>
        private static TextBox CreateHeaderTextBox(BrushConverter bc)
        {
            var headerTextBox = new TextBox
                                {
                                    Background = (Brush)bc.ConvertFrom("#FFE8E8E8"),
                                    BorderThickness = new Thickness(1),
                                    BorderBrush = new SolidColorBrush(Colors.LightGray),
                                };
            Grid.SetRow(headerTextBox, 0);
            return headerTextBox;
        }

        /// <summary>
        /// Runs only for Reminder and adds one reminder block per incoming item, each in a new row
        /// below the previous one. It assumes every item is a ReminderMailItem, because the
        /// explicit cast throws InvalidCastException for any other type.
        /// </summary>
        private void HandleReminders(FormCategory1 category, Grid container)
        {
            if (category == FormCategory1.Reminder)
            {
                foreach (var mailItem in this.ViewModel.IncomingData)
                {
                    var reminder = CreateReminder((ReminderMailItem)mailItem);
                    // Each reminder gets its own new row, appended after the content row.
                    container.RowDefinitions.Add(new RowDefinition());
                    Grid.SetRow(reminder, container.RowDefinitions.Count - 1);
                    container.Children.Add(reminder);
                }
            }
        }

        /// <summary>
        /// Runs only for Notification and adds one notice block per item. Here the row is added
        /// before the block is built, the reverse of HandleReminders. Either order places the block
        /// correctly, because the row index is read after the row is added.
        /// </summary>
        private void HandleNotifications(FormCategory1 category, Grid container)
        {
            if (category == FormCategory1.Notification)
            {
                foreach (var mailItem in this.ViewModel.IncomingData)
                {
                    container.RowDefinitions.Add(new RowDefinition());
                    var notification = CreateNotice(mailItem);
                    Grid.SetRow(notification, container.RowDefinitions.Count - 1);
                    container.Children.Add(notification);
                }
            }
        }

        /// <summary>
        /// Adds one two-line RTI block in a new last row whenever ShowRTINotice is true, whatever
        /// the category.
        /// </summary>
        private void HandleRTINotifications(FormCategory1 category, Grid container)
        {
            if (this.ViewModel.ShowRTINotice)
            {
                Grid grid = new Grid { Margin = new Thickness(0, 10, 0, 10) };
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());
                // The title text is a resource looked up from this window. TryFindResource returns
                // null when the key is not found, and the title is then empty.
                var title = new TextBlock
                {
                    Text = (string)TryFindResource("NotificationFromQUASALIX"),
                    Margin = new Thickness(2, 15, 0, 0),
                    FontWeight = FontWeights.Bold
                };
                Grid.SetColumnSpan(title, UnderlyingColumnCount);
                Grid.SetRow(title, 0);
                grid.Children.Add(title);
                TextBlock notice = new TextBlock
                {
                    Text = this.ViewModel.RTINoticeText,
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2, 5, 0, 0)
                };
                Grid.SetColumnSpan(notice, UnderlyingColumnCount);
                Grid.SetRow(notice, 1);
                grid.Children.Add(notice);
                // The RTI block gets its own new row, appended after any other content.
                container.RowDefinitions.Add(new RowDefinition());
                Grid.SetRow(grid, container.RowDefinitions.Count - 1);
                container.Children.Add(grid);
            }
        }

        /// <summary>
        /// Appends one table row for an item if the view model returns print data for it; a null
        /// result skips the item without adding a row. The row index is the row count read before
        /// the new row is added, so when only the header row exists, the first item goes in row 1.
        /// </summary>
        private void CreateDataRow(Grid dataGrid, MailItem mailItem)
        {
            MailPrintData data = this.ViewModel.CreateMailPrintData(mailItem);
            if (data != null)
            {
                var currentRowNumber = dataGrid.RowDefinitions.Count;
                // Odd row indexes are shaded: rows 1, 3 and 5 get GhostWhite while 2 and 4 do not.
                // Skipped items add no row, so the stripes stay regular.
                var alternateRow = currentRowNumber % 2 != 0;

                dataGrid.RowDefinitions.Add(new RowDefinition());
                var name = CreateGridTextBox(alternateRow);
                name.Text = data.Name;
                // Only the name cell wraps; the other cells keep their text on one line.
                name.TextWrapping = TextWrapping.Wrap;
                Grid.SetColumn(name, 0);
                Grid.SetRow(name, currentRowNumber);
                dataGrid.Children.Add(name);
                var niNumber = CreateGridTextBox(alternateRow);
                niNumber.Text = data.NINumber;
                Grid.SetColumn(niNumber, 1);
                Grid.SetRow(niNumber, currentRowNumber);
                dataGrid.Children.Add(niNumber);
                var taxCode = CreateGridTextBox(alternateRow);
                taxCode.Text = data.NewTaxCode;
                Grid.SetColumn(taxCode, 2);
                Grid.SetRow(taxCode, currentRowNumber);
                dataGrid.Children.Add(taxCode);
                var prevPay = CreateGridTextBox(alternateRow);
                prevPay.Text = data.PrevPay;
                Grid.SetColumn(prevPay, 3);
                Grid.SetRow(prevPay, currentRowNumber);
                dataGrid.Children.Add(prevPay);
                var prevTax = CreateGridTextBox(alternateRow);
                prevTax.Text = data.PrevTax;
                Grid.SetColumn(prevTax, 4);
                Grid.SetRow(prevTax, currentRowNumber);
                dataGrid.Children.Add(prevTax);
                var effFrom = CreateGridTextBox(alternateRow);
                effFrom.Text = data.EffFrom;
                Grid.SetColumn(effFrom, 5);
                Grid.SetRow(effFrom, currentRowNumber);
                dataGrid.Children.Add(effFrom);
                var startDate = CreateGridTextBox(alternateRow);
                startDate.Text = data.StartDate;
                Grid.SetColumn(startDate, 6);
                Grid.SetRow(startDate, currentRowNumber);
                dataGrid.Children.Add(startDate);
                var stopDate = CreateGridTextBox(alternateRow);
                stopDate.Text = data.StopDate;
                Grid.SetColumn(stopDate, 7);
                Grid.SetRow(stopDate, currentRowNumber);
                dataGrid.Children.Add(stopDate);
                var week1Month1 = CreateGridTextBox(alternateRow);
                week1Month1.Text = data.W1M1;
                Grid.SetColumn(week1Month1, 8);
                Grid.SetRow(week1Month1, currentRowNumber);
                dataGrid.Children.Add(week1Month1);
                var taxRegime = CreateGridTextBox(alternateRow);
                taxRegime.Text = data.TaxRegime;
                Grid.SetColumn(taxRegime, 9);
                Grid.SetRow(taxRegime, currentRowNumber);
                dataGrid.Children.Add(taxRegime);
                var planType = CreateGridTextBox(alternateRow);
                planType.Text = data.PlanType;
                Grid.SetColumn(planType, 10);
                Grid.SetRow(planType, currentRowNumber);
                dataGrid.Children.Add(planType);
                var payrollID = CreateGridTextBox(alternateRow);
                payrollID.Text = data.PayrollID;
                Grid.SetColumn(payrollID, 11);
                Grid.SetRow(payrollID, currentRowNumber);
                dataGrid.Children.Add(payrollID);
            }
        }

        /// <summary>
        /// Data cells share the header cells' border. Only alternate rows get a fill, so the other
        /// rows keep the TextBox default background.
        /// </summary>
        private static TextBox CreateGridTextBox(bool isAlternate)
        {
            var gridTextBox = new TextBox();
            if (isAlternate)
            {
                gridTextBox.Background = new SolidColorBrush(Colors.GhostWhite);
            }
            gridTextBox.BorderThickness = new Thickness(1);
            gridTextBox.BorderBrush = new SolidColorBrush(Colors.LightGray);
            return gridTextBox;
        }

        /// <summary>
        /// Builds a two-row block: the due-date line in row 0, which is the default, and the
        /// liability form names in row 1. For example, liabilities "X" and "Y" give "Liability Type
        /// - X Y " with a trailing space.
        /// </summary>
        private Grid CreateReminder(ReminderMailItem mailItem)
        {
            Grid grid = new Grid { Margin = new Thickness(0, 10, 0, 10) };
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());
            var description = new TextBlock() { Text = "Employer reminder from QUASALIX. Due on " };
            // Day, month and four-digit year with leading zeros. The "/" in a custom .NET date
            // format is replaced by the current culture's date separator.
            description.Text += mailItem.DueDate.ToString("dd/MM/yyyy");
            description.Margin = new Thickness(2);
            Grid.SetColumnSpan(description, UnderlyingColumnCount);
            grid.Children.Add(description);
            var liabilityDetails = new TextBlock();
            StringBuilder formNames = new StringBuilder();
            // An empty Liability list leaves the text as just "Liability Type - ".
            foreach (string formName in mailItem.Liability)
            {
                formNames.Append(formName);
                formNames.Append(" ");
            }
            liabilityDetails.Text = string.Concat("Liability Type - ", formNames);
            liabilityDetails.TextWrapping = TextWrapping.Wrap;
            liabilityDetails.Margin = new Thickness(2, 15, 0, 0);
            Grid.SetColumnSpan(liabilityDetails, UnderlyingColumnCount);
            Grid.SetRow(liabilityDetails, 1);
            grid.Children.Add(liabilityDetails);
            return grid;
        }

        /// <summary>
        /// Builds a two-row block: a fixed heading, then details chosen by how the subject starts.
        /// Subjects starting with "Online Filing" get the incentive text with the item's amount,
        /// and those starting with "P35" get the P35 resource text. Any other subject gets an empty
        /// details line. StartsWith with a single string argument compares case-sensitively and by
        /// the current culture.
        /// </summary>
        private Grid CreateNotice(MailItem mailItem)
        {
            Grid grid = new Grid { Margin = new Thickness(0, 10, 0, 10) };
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());
            var description = new TextBlock() { Text = "Employer notice from QUASALIX.", Margin = new Thickness(2) };
            Grid.SetColumnSpan(description, UnderlyingColumnCount);
            grid.Children.Add(description);
            if (mailItem.Subject.StartsWith("Online Filing"))
            {
                var noticeDetails = new StackPanel() { Orientation = Orientation.Vertical };
                // This branch casts the item to NotificationMailItem to read IncentiveAmount, so
                // it assumes that type; the cast throws for any other.
                var noticeDetailsLine1 = new TextBlock
                {
                    Text = string.Format("Thank you for filing your Employers Annual Return online. We have credited £{0} to your PAYE payment record.", ((NotificationMailItem)mailItem).IncentiveAmount),
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2)
                };
                var noticeDetailsOption1Header = new TextBlock
                {
                    Text = "Option 1",
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2, 10, 2, 2),
                    FontWeight = FontWeights.Bold
                };
                var noticeDetailsLine2 = new TextBlock
                {
                    Text = "You can deduct it from your next PAYE payment, or",
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2)
                };
                var noticeDetailsOption2Header = new TextBlock
                {
                    Text = "Option 2",
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2, 20, 2, 2),
                    FontWeight = FontWeights.Bold
                };
                var noticeDetailsLine3 = new TextBlock
                {
                    Text = "We can send you a cheque now for the full amount. Please contact your tax office if you would like us to send you this payment.",
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2)
                };
                var noticeDetailsLine4 = new TextBlock
                {
                    Text = "This amount is not taxable. It should not be included in the taxable income for your business.",
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2, 10, 2, 2)
                };
                var footerHeader = new TextBlock
                {
                    Text = "For accounting and tax purposes",
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2, 20, 2, 2),
                    FontWeight = FontWeights.Bold
                };
                var footerDetailsLine1 = new TextBlock
                {
                    Text = "PAYE payments shown in the company accounts should not be reduced by this tax-free payment. The payments fall outside the scope of VAT and do not have to be included in the returns.",
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2, 10, 2, 2)
                };
                var footerDetailsLine2 = new TextBlock
                {
                    Text = "NOTE: If you stopped being an employer during this tax year then we can set this payment against anything that you owe us and arrange to repay any balance to you.",
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2, 10, 2, 2)
                };

                // The order of these Add calls sets the top-to-bottom order of the lines in the
                // vertical stack panel.
                noticeDetails.Children.Add(noticeDetailsLine1);
                noticeDetails.Children.Add(noticeDetailsOption1Header);
                noticeDetails.Children.Add(noticeDetailsLine2);
                noticeDetails.Children.Add(noticeDetailsOption2Header);
                noticeDetails.Children.Add(noticeDetailsLine3);
                noticeDetails.Children.Add(noticeDetailsLine4);
                noticeDetails.Children.Add(footerHeader);
                noticeDetails.Children.Add(footerDetailsLine1);
                noticeDetails.Children.Add(footerDetailsLine2);

                Grid.SetColumnSpan(noticeDetails, UnderlyingColumnCount);
                Grid.SetRow(noticeDetails, 1);
                grid.Children.Add(noticeDetails);
            }
            else
            {
                var details = new TextBlock();
                // Stays empty unless the subject starts with "P35", so other subjects still get a
                // details row, but it shows no text.
                string detailText = string.Empty;
                if (mailItem.Subject.StartsWith("P35"))
                {
                   detailText = Properties.Resources.P35NoticeText;
                }
                details.Text = detailText;
                details.TextWrapping = TextWrapping.Wrap;
                details.Margin = new Thickness(2, 15, 0, 0);
                Grid.SetColumnSpan(details, UnderlyingColumnCount);
                Grid.SetRow(details, 1);
                grid.Children.Add(details);
            }
            return grid;
        }

    }
}
