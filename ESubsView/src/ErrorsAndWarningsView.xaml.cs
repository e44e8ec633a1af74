/*
 * Builds the on-screen behaviour and the printable form of a report that lists errors and
 * warnings. On load, the control picks which tab to show and may resize both lists. For printing,
 * GetPrintDocument lays out all errors and then all warnings, each section on its own run of fixed
 * pages. Each page holds a grid from CreateErrorGrid, which supplies a title, an explanatory line
 * and column headings, and AddErrorRow appends one striped row per item. Page breaks are estimated
 * from line counts times a fixed row height rather than by measuring each row.
 */
using ESubs.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ESubs.View
{
  public partial class ErrorsAndWarningsView : UserControl, ICustomPrintDocument
  {
    /// <summary>
    /// Height taken for one printed text line, in the same units as the printable height; the free
    /// space under a page's headings divided by this gives how many lines fit.
    /// </summary>
    const int DataRowHeight = 11;
    /// <summary>
    /// Length handed to PrintUtilities.SplitLine when counting how many lines a location or
    /// description is taken to need in print.
    /// </summary>
    const int MaxDescriptionLength = 345;
    /// <summary>
    /// Captured by GetPrintDocument so that every rebuilt page grid is measured against the same
    /// bounds.
    /// </summary>
    double PrintableHeight;
    double PrintableWidth;
    /// <summary>
    /// Refreshed from DataContext both on load and at print time, so printing uses whatever view
    /// model is bound at that moment.
    /// </summary>
    ErrorsAndWarningsViewModel viewModel;

    public ErrorsAndWarningsView()
    {
      InitializeComponent();
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      var vm = DataContext as ErrorsAndWarningsViewModel;

      // The warnings tab gets focus only when there are warnings and no errors, so the view opens
      // on the tab that has content.
      if (vm.HasErrors == false && vm.HasWarnings == true)
      {
        tabWarnings.Focus();
      }

      viewModel = DataContext as ErrorsAndWarningsViewModel;
      // When the wizard's Tas flag is set, both lists are given a fixed height of 145.
      if (viewModel.WizardViewModel.Tas)
      {
        ErrorsListView.Height = WarningsListView.Height = 145;
      }
    }

    #region ICustomPrintDocument Members

    /// <summary>
    /// Always returns at least two pages: the errors section is committed even when Errors is
    /// empty, and the last warnings grid is committed as the final page. Both sections use the same
    /// loop: an item's line count is added to a running row count, and if the total would pass
    /// rowsPerPage, the current grid is put on its page, a fresh page and grid are started, and the
    /// item goes onto the new grid.
    /// </summary>
    public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
    {
      viewModel = DataContext as ErrorsAndWarningsViewModel;

      PrintableHeight = printableHeight;
      PrintableWidth = printableWidth;

      FixedDocument document = new FixedDocument();
      // Every FixedPage below copies this size, so all pages match the printable area passed in.
      document.DocumentPaginator.PageSize = new Size(PrintableWidth, PrintableHeight);

      FixedPage page = new FixedPage() { Width = document.DocumentPaginator.PageSize.Width, Height = document.DocumentPaginator.PageSize.Height };

      Grid errorGrid = CreateErrorGrid(true);
      // Measure has to run before DesiredSize is read; without it DesiredSize stays zero and the
      // whole page height would count as free for rows.
      errorGrid.Measure(new Size(PrintableWidth, PrintableHeight));
      errorGrid.Arrange(new Rect(new Point(0, 0), errorGrid.DesiredSize));

      // The cast truncates the free height before the integer division. For example, a page 1056
      // high with headings measuring 156 leaves 900, and 900 / 11 gives 81 lines per page.
      int rowsPerPage = (int)(PrintableHeight - errorGrid.DesiredSize.Height) / DataRowHeight;
      // Counting starts at 1, so with 81 lines per page an item fits only while its lines plus the
      // running count stay at or under 81.
      int currentRow = 1;

      foreach (var item in viewModel.Errors)
      {
        int descriptionLines = PrintUtilities.SplitLine(item.Description, MaxDescriptionLength).Count;
        int locationLines = PrintUtilities.SplitLine(item.Location, MaxDescriptionLength).Count;

        // An error's height is the larger of its description and location line counts, because
        // both columns wrap within the same row.
        if (locationLines > descriptionLines)
          descriptionLines = locationLines;

        // An item taller than a whole page is still placed whole on the new page; it is never
        // split.
        if ((descriptionLines + currentRow) > rowsPerPage)
        {
          // The filled grid is attached before the page is wrapped in PageContent, so the page is
          // complete when it joins the document.
          page.Children.Add(errorGrid);

          PageContent pageContent = new PageContent();
          (pageContent as IAddChild).AddChild(page);

          document.Pages.Add(pageContent);

          page = new FixedPage() { Width = document.DocumentPaginator.PageSize.Width, Height = document.DocumentPaginator.PageSize.Height };
          errorGrid = CreateErrorGrid(true);
          errorGrid.Measure(new Size(PrintableWidth, PrintableHeight));
          errorGrid.Arrange(new Rect(new Point(0, 0), errorGrid.DesiredSize));

          rowsPerPage = (int)(PrintableHeight - errorGrid.DesiredSize.Height) / DataRowHeight;
          currentRow = 1;

          AddErrorRow(errorGrid, item, descriptionLines);
          currentRow += descriptionLines;
        }
        else
        {
          AddErrorRow(errorGrid, item, descriptionLines);
          currentRow += descriptionLines;
        }
      }

      // Runs unconditionally, so an empty Errors list still yields a page that shows only the
      // headings.
      page.Children.Add(errorGrid);

      PageContent errorPageContent = new PageContent();
      (errorPageContent as IAddChild).AddChild(page);
      document.Pages.Add(errorPageContent);

      page = new FixedPage() { Width = document.DocumentPaginator.PageSize.Width, Height = document.DocumentPaginator.PageSize.Height };
      // Warnings start on a new page with the warnings icon, title and wording, chosen by passing
      // false.
      errorGrid = CreateErrorGrid(false);
      errorGrid.Measure(new Size(PrintableWidth, PrintableHeight));
      errorGrid.Arrange(new Rect(new Point(0, 0), errorGrid.DesiredSize));

      rowsPerPage = (int)(PrintableHeight - errorGrid.DesiredSize.Height) / DataRowHeight;
      currentRow = 1;

      foreach (var item in viewModel.Warnings)
      {
        // For warnings, only the description's line count sets the row height; the location is not
        // counted.
        int descriptionLines = PrintUtilities.SplitLine(item.Description, MaxDescriptionLength).Count;

        if ((descriptionLines + currentRow) > rowsPerPage)
        {
          page.Children.Add(errorGrid);

          PageContent pageContent = new PageContent();
          (pageContent as IAddChild).AddChild(page);

          document.Pages.Add(pageContent);

          page = new FixedPage() { Width = document.DocumentPaginator.PageSize.Width, Height = document.DocumentPaginator.PageSize.Height };
          errorGrid = CreateErrorGrid(false);
          errorGrid.Measure(new Size(PrintableWidth, PrintableHeight));
          errorGrid.Arrange(new Rect(new Point(0, 0), errorGrid.DesiredSize));

          rowsPerPage = (int)(PrintableHeight - errorGrid.DesiredSize.Height) / DataRowHeight;
          currentRow = 1;

          AddErrorRow(errorGrid, item, descriptionLines);
          currentRow += descriptionLines;
        }
        else
        {
          AddErrorRow(errorGrid, item, descriptionLines);
          currentRow += descriptionLines;
        }
      }

      // The last warnings grid goes onto a newly created FixedPage and is committed
      // unconditionally, so an empty Warnings list still prints a page of headings only.
      FixedPage errorPage = new FixedPage() { Width = document.DocumentPaginator.PageSize.Width, Height = document.DocumentPaginator.PageSize.Height };
      errorPage.Children.Add(errorGrid);

      PageContent errorsPageContent = new PageContent();
      (errorsPageContent as IAddChild).AddChild(errorPage);
      document.Pages.Add(errorsPageContent);

      return document;
    }

    /// <summary>
    /// Builds a three-column grid (75, 225 and 400 wide, 700 in total) inside a 48 margin on every
    /// side, with three header rows: icon and title across all columns in row 0, explanatory text
    /// in row 1, and the Reference, Location and Description headings in row 2. AddErrorRow depends
    /// on this leaving exactly three row definitions.
    /// </summary>
    private Grid CreateErrorGrid(bool isErrors)
    {
      BrushConverter bc = new BrushConverter();

      int rowNumber = 0;

      Grid errorGrid = new Grid() { Margin = new Thickness(48) };

      ColumnDefinition columnDef1 = new ColumnDefinition();
      ColumnDefinition columnDef2 = new ColumnDefinition();
      ColumnDefinition columnDef3 = new ColumnDefinition();
      columnDef1.Width = new GridLength(75);
      columnDef2.Width = new GridLength(225);
      columnDef3.Width = new GridLength(400);

      errorGrid.ColumnDefinitions.Add(columnDef1);
      errorGrid.ColumnDefinitions.Add(columnDef2);
      errorGrid.ColumnDefinitions.Add(columnDef3);
      errorGrid.RowDefinitions.Add(new RowDefinition());

      StackPanel header = new StackPanel() { Orientation = Orientation.Horizontal };

      BitmapImage bitMap = new BitmapImage();

      bitMap.BeginInit();
      bitMap.UriSource = isErrors ? new Uri("pack://application:,,,/ESubs.View;component/Images/Error.png") : new Uri("pack://application:,,,/ESubs.View;component/Images/Info.png");
      bitMap.EndInit();

      Image image = new Image() { Source = bitMap, Margin = new Thickness(5, 5, 0, 0) };

      TextBlock headerTxt = new TextBlock()
      {
        Text = isErrors ? "Errors" : "Warnings",
        FontWeight = FontWeights.Bold,
        Margin = new Thickness(5, 5, 0, 0),
        VerticalAlignment = VerticalAlignment.Center
      };

      header.Children.Add(image);
      header.Children.Add(headerTxt);
      header.Background = (Brush)bc.ConvertFrom("#FFE8E8E8");

      Grid.SetColumnSpan(header, 3);
      // The post-increment puts the header in row 0 and moves the counter to 1 for the body text.
      Grid.SetRow(header, rowNumber++);
      errorGrid.Children.Add(header);
      // Row definitions are kept one step ahead of rowNumber: row 0 was added before the header,
      // this one serves the body text, and the next serves the column headings.
      errorGrid.RowDefinitions.Add(new RowDefinition());

      TextBlock bodyTxt = new TextBlock();

      if (isErrors)
      {
        Run headerRun1 = new Run() { Text = "The following errors " };
        Run headerRun2 = new Run() { FontWeight = FontWeights.Bold, Text = "will result in the failure of your submission. " };
        Run headerRun3 = new Run() { Text = "They must be addressed before you continue." };

        bodyTxt.Inlines.Add(headerRun1);
        bodyTxt.Inlines.Add(headerRun2);
        bodyTxt.Inlines.Add(headerRun3);
      }
      else
      {
        bodyTxt.Text = "The following errors have been automatically repaired.";
      }

      bodyTxt.Background = (Brush)bc.ConvertFrom("#FFE8E8E8");
      bodyTxt.Padding = new Thickness(7, 2, 2, 2);
      bodyTxt.VerticalAlignment = VerticalAlignment.Center;

      Grid.SetRow(bodyTxt, rowNumber++);
      Grid.SetColumnSpan(bodyTxt, 3);
      errorGrid.Children.Add(bodyTxt);
      errorGrid.RowDefinitions.Add(new RowDefinition());

      // The three headings all sit in row 2, so rowNumber is not advanced between them.
      TextBox refNumTxt = new TextBox() { Background = (Brush)bc.ConvertFrom("#FFE8E8E8"), BorderBrush = new SolidColorBrush(Colors.LightGray), BorderThickness = new Thickness(1), Text = "Reference" };
      Grid.SetRow(refNumTxt, rowNumber);
      errorGrid.Children.Add(refNumTxt);

      TextBox locationTxt = new TextBox() { Background = (Brush)bc.ConvertFrom("#FFE8E8E8"), BorderBrush = new SolidColorBrush(Colors.LightGray), BorderThickness = new Thickness(1), Text = "Location" };
      Grid.SetRow(locationTxt, rowNumber);
      Grid.SetColumn(locationTxt, 1);
      errorGrid.Children.Add(locationTxt);

      TextBox descTxt = new TextBox() { Background = (Brush)bc.ConvertFrom("#FFE8E8E8"), BorderBrush = new SolidColorBrush(Colors.LightGray), BorderThickness = new Thickness(1), Text = "Description" };
      Grid.SetRow(descTxt, rowNumber);
      Grid.SetColumn(descTxt, 2);
      errorGrid.Children.Add(descTxt);

      return errorGrid;
    }

    private void AddErrorRow(Grid errorgrid, Model.Interfaces.ValidationResult error, int rowCount)
    {
      // The new row's index equals the current row count, e.g. 3 for the first item after the
      // three header rows and 4 for the next.
      int rowIndex = errorgrid.RowDefinitions.Count;
      // Even indices are shaded, so the first data row (index 3) is plain and the second (index 4)
      // is GhostWhite; striping restarts on each page's new grid.
      bool alternate = rowIndex % 2 == 0;
      RowDefinition rowDef = new RowDefinition();
      errorgrid.RowDefinitions.Add(rowDef);

      TextBox refNumTxt = new TextBox();

      if (alternate)
      {
        refNumTxt.Background = new SolidColorBrush(Colors.GhostWhite);
      }

      refNumTxt.BorderBrush = new SolidColorBrush(Colors.LightGray);
      refNumTxt.BorderThickness = new Thickness(1);
      // The reference is not set to wrap, unlike location and description, so a long reference
      // stays on one line.
      refNumTxt.Text = error.Reference;
      Grid.SetColumn(refNumTxt, 0);
      Grid.SetRow(refNumTxt, rowIndex);
      errorgrid.Children.Add(refNumTxt);

      TextBox locationTxt = new TextBox();

      if (alternate)
      {
        locationTxt.Background = new SolidColorBrush(Colors.GhostWhite);
      }

      locationTxt.BorderBrush = new SolidColorBrush(Colors.LightGray);
      locationTxt.BorderThickness = new Thickness(1);
      locationTxt.Text = error.Location;
      // Wrapping lets the row grow to hold long text; the page-break check in GetPrintDocument
      // counts each such line as DataRowHeight tall.
      locationTxt.TextWrapping = TextWrapping.Wrap;
      Grid.SetColumn(locationTxt, 1);
      Grid.SetRow(locationTxt, rowIndex);
      errorgrid.Children.Add(locationTxt);

      TextBox descTxt = new TextBox();

      if (alternate)
      {
        descTxt.Background = new SolidColorBrush(Colors.GhostWhite);
      }

      descTxt.BorderBrush = new SolidColorBrush(Colors.LightGray);
      descTxt.BorderThickness = new Thickness(1);
      descTxt.Text = error.Description;
      descTxt.TextWrapping = TextWrapping.Wrap;
      Grid.SetColumn(descTxt, 2);
      Grid.SetRow(descTxt, rowIndex);
      errorgrid.Children.Add(descTxt);
    }
    #endregion
    
  }


}
