/*
 * Supplies the cell controls and the ReportPrinter page builder that the information views use to
 * turn view-model data into a FixedDocument. Each line or row a view adds becomes an Auto-height
 * row of the current page's outer Grid, and each row is itself a Grid whose star columns come from
 * the summary or details width set. Pages join the document only when FinishCurrentPage, or a
 * view's equivalent steps, runs, and FinishRow's height check decides where pages break. The
 * TextBox subclasses fix the look of the cells, and Support turns FontSizes values into WPF font
 * sizes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// Details table cell with wrapped text and a thin light border. It gets a tinted background
    /// only when shaded is true; unshaded cells keep the default TextBox background.
    /// </summary>
    public class DetailsDataTextBox : TextBox
    {
        public DetailsDataTextBox(string text, bool shaded)
        {
            Text = text;
            if (shaded)
                Background = new SolidColorBrush(Colors.GhostWhite);
            BorderThickness = new Thickness(1);
            BorderBrush = new SolidColorBrush(Colors.LightGray);
            TextWrapping = TextWrapping.Wrap;
        }
    }

    public class DetailsHeaderTextBox : TextBox
    {
        /// <summary>
        /// The argument is cast to string, so a non-string value throws InvalidCastException. The
        /// 10-unit top margin leaves a gap above the heading row on each page.
        /// </summary>
        public DetailsHeaderTextBox(object resourceName)
        {
            var converter = new BrushConverter();
            // BrushConverter parses the hex ARGB string into a brush.
            Background = (Brush)converter.ConvertFrom("#FFE8E8E8");
            BorderThickness = new Thickness(1);
            BorderBrush = new SolidColorBrush(Colors.LightGray);
            Margin = new Thickness(0,10,0,0);
            Text = (string)resourceName;
            TextWrapping = TextWrapping.Wrap;
        }
    }

    /// <summary>
    /// Summary value cell. Border thickness is not set here because callers pass the edges for each
    /// cell.
    /// </summary>
    public class SummaryDataTextBox : TextBox
    {
        public SummaryDataTextBox(string text)
        {
            Text = text;
            BorderBrush = new SolidColorBrush(Colors.Black);
            Padding = new Thickness(2);
            HorizontalAlignment = HorizontalAlignment.Right;
            // The later HorizontalAlignment assignment is the one that holds, so the box fills its
            // column.
            HorizontalAlignment = HorizontalAlignment.Stretch;
            HorizontalContentAlignment = HorizontalAlignment.Right;
        }
    }

    public static class Support
    {
        public static double GetFontSize(this FontSizes scale)
        {
            // The enum's integer value is treated as points and scaled by 96/72 into WPF's
            // 1/96-inch units, so a value of 12 gives 16.
            return (int)scale * (96.0 / 72.0);
        }
    }

    /// <summary>
    /// Lays printed pages out for the views' GetPrintDocument: full-width lines (headers,
    /// information) and rows of cells, each row a grid whose columns are the percentages given,
    /// the summary set for the summary cells and the details set for the others. Rows go onto the
    /// current page as they are added; FinishRow takes the last row off again when the page has
    /// no room for it, and the caller starts a new page and adds the row there.
    /// </summary>
    public class ReportPrinter
    {
        /// <summary>
        /// Blank space kept on all four sides of every page, in WPF units.
        /// </summary>
        private const double PageMargin = 48;
        private readonly double _pageWidth;
        private readonly double _pageHeight;
        private readonly int[] _summaryColumns;
        private readonly int[] _detailsColumns;
        /// <summary>
        /// The row that cells are currently added to. It is null after CreateNewPage until AddRow
        /// runs.
        /// </summary>
        private Grid _row;

        public ReportPrinter(double printableWidth, double printableHeight, int[] columns)
            : this(printableWidth, printableHeight, columns, columns)
        {
        }

        /// <summary>
        /// The column arrays are kept by reference, and a row's column count is the length of the
        /// set chosen by its first cell.
        /// </summary>
        public ReportPrinter(double printableWidth, double printableHeight, int[] summaryColumns, int[] detailsColumns)
        {
            _pageWidth = printableWidth;
            _pageHeight = printableHeight;
            _summaryColumns = summaryColumns;
            _detailsColumns = detailsColumns;
            Document = new FixedDocument();
            // The paginator reports the printable area as the page size.
            Document.DocumentPaginator.PageSize = new Size(printableWidth, printableHeight);
            // Leaves the printer ready for content, so a caller can start adding without calling
            // CreateNewPage first.
            CreateNewPage();
        }

        public FixedDocument Document { get; private set; }

        public FixedPage Page { get; private set; }

        /// <summary>
        /// The content of the current page, one line or row a grid row.
        /// </summary>
        public Grid Grid { get; private set; }

        /// <summary>
        /// Shows the window's printout in the print preview, laid out for the default printer's
        /// printable area; the preview prints it.
        /// </summary>
        public static void Print(Window window, string title)
        {
            var printDialog = new PrintDialog();
            // The window must implement ICustomPrintDocument or the cast throws. The PrintDialog
            // is used here only for its printable area; it is never shown.
            var document = ((ICustomPrintDocument)window).GetPrintDocument(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            new PrintPreview { Owner = window, Title = title, Document = document }.ShowDialog();
        }

        /// <summary>
        /// Starts an empty page; the page before is not added to the document here.
        /// </summary>
        public void CreateNewPage()
        {
            // The grid width is the page width less both margins, so an 816-wide page gives a
            // 720-wide grid.
            Page = new FixedPage { Width = _pageWidth, Height = _pageHeight };
            Grid = new Grid { Margin = new Thickness(PageMargin), Width = _pageWidth - 2 * PageMargin };
            // Clearing _row means a fresh AddRow is needed before any cell on the new page.
            _row = null;
        }

        public void FinishCurrentPage()
        {
            // A page joins the document only here; a page that is never finished is not printed.
            Page.Children.Add(Grid);
            var content = new PageContent();
            ((IAddChild)content).AddChild(Page);
            Document.Pages.Add(content);
        }

        public void AddMainHeader(string text, Style style)
        {
            // A 10-unit bottom margin separates the heading from the lines below it.
            Add(new TextBlock { Text = text, Style = style, Margin = new Thickness(0, 0, 0, 10) });
        }

        public void AddMainHeader(Image image, string text, Style style)
        {
            Add(Line(image, new TextBlock { Text = text, Style = style, VerticalAlignment = VerticalAlignment.Center }));
        }

        public void AddInformation(string text)
        {
            Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 2, 0, 2) });
        }

        public void AddInformation(string label, string text)
        {
            var line = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 2, 0, 2) };
            // The bold label is followed by a space, then the text in normal weight, all in one
            // wrapping line.
            line.Inlines.Add(new Run(label + " ") { FontWeight = FontWeights.Bold });
            line.Inlines.Add(new Run(text));
            Add(line);
        }

        public void AddInformation(Image image, string text)
        {
            Add(Line(image, new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center }));
        }

        public void AddBoldInformation(string text, FontSizes? size = null)
        {
            var line = new TextBlock { Text = text, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 8, 0, 2) };
            // Without a size the line keeps the inherited font size.
            if (size.HasValue)
                line.FontSize = size.Value.GetFontSize();
            Add(line);
        }

        public void AddSummaryGridHeader(string text)
        {
            Add(new SummaryHeaderTextBox(text) { FontWeight = FontWeights.Bold, Margin = new Thickness(0, 10, 0, 0) });
        }

        public void AddVerticalSpacer(int height)
        {
            // An empty Border of the given height takes up its own Auto row as blank space.
            Add(new Border { Height = height });
        }

        public ReportPrinter AddRow()
        {
            // The row grid goes onto the page immediately, so it counts in any later FinishRow
            // measurement even before cells are added. The method returns this so cell calls can
            // be chained.
            _row = new Grid();
            Add(_row);
            return this;
        }

        public void AddDetailsHeaderRow()
        {
            // Header and data rows are plain rows; the width set is chosen later by their first
            // cell.
            AddRow();
        }

        public void AddDetailsDataRow()
        {
            AddRow();
        }

        public ReportPrinter AddDetailsHeaderData(string text, int column, TextAlignment alignment = TextAlignment.Left)
        {
            // Header and data cells take the details widths and span one column.
            return AddCell(new DetailsHeaderTextBox(text) { TextAlignment = alignment }, column, 1, _detailsColumns);
        }

        public ReportPrinter AddDetailsData(string text, int column, bool shaded = false, TextAlignment alignment = TextAlignment.Left)
        {
            return AddCell(new DetailsDataTextBox(text, shaded) { TextAlignment = alignment }, column, 1, _detailsColumns);
        }

        public ReportPrinter AddSummaryRowHeader(string text, Thickness borders, int column)
        {
            // Summary cells take the summary widths, with the edges supplied by the caller.
            return AddCell(new SummaryHeaderTextBox(text) { BorderThickness = borders }, column, 1, _summaryColumns);
        }

        public ReportPrinter AddSummaryRowData(string text, Thickness borders, int column, TextAlignment alignment)
        {
            return AddCell(new SummaryDataTextBox(text) { BorderThickness = borders, TextAlignment = alignment }, column, 1, _summaryColumns);
        }

        public ReportPrinter AddSummaryRowData(bool value, Thickness borders, int column, TextAlignment alignment)
        {
            // Turns the bool into text with Converter.Convert and reuses the string overload.
            return AddSummaryRowData(Converter.Convert(value), borders, column, alignment);
        }

        public ReportPrinter AddTextBlock(string text, int column, int columnSpan, FontSizes size, TextWrapping wrapping, TextAlignment alignment)
        {
            return AddTextBlock(text, column, columnSpan, size, wrapping, alignment, FontWeights.Normal);
        }

        public ReportPrinter AddTextBlock(string text, int column, int columnSpan, FontSizes size, TextWrapping wrapping, TextAlignment alignment, FontWeight weight)
        {
            // The font size comes from GetFontSize. The block uses the details widths and may span
            // several columns.
            var block = new TextBlock { Text = text, FontSize = size.GetFontSize(), TextWrapping = wrapping, TextAlignment = alignment, FontWeight = weight };
            return AddCell(block, column, columnSpan, _detailsColumns);
        }

        /// <summary>
        /// True when the page still has room for the row last added. Otherwise the row is taken
        /// off the page and false is returned.
        /// </summary>
        public bool FinishRow()
        {
            // Measuring at the page width with unlimited height gives the height the content
            // wants. DesiredSize includes the grid's 48-unit margins, so on a 1056-high page the
            // content itself must fit in 960.
            Grid.Measure(new Size(_pageWidth, double.PositiveInfinity));
            if (Grid.DesiredSize.Height <= _pageHeight)
                return true;

            Grid.Children.Remove(_row);
            // Removing the last row definition is correct only when _row was the last element
            // added to the page, which the views' build-then-check order ensures. _row still
            // refers to the removed row afterwards.
            Grid.RowDefinitions.RemoveAt(Grid.RowDefinitions.Count - 1);
            return false;
        }

        /// <summary>
        /// Moves the row last added onto a new page when the current page has no room for it.
        /// </summary>
        public void FinishRowOrBreakPage()
        {
            // The row is saved here because CreateNewPage clears _row.
            var row = _row;
            if (FinishRow())
                return;

            FinishCurrentPage();
            CreateNewPage();
            // FinishRow has already detached the row from the old grid, which lets it be added to
            // the new grid. Unlike the views' loop, no headings are repeated here.
            Add(row);
            // Restoring _row lets later cells and checks apply to the moved row.
            _row = row;
        }

        private void Add(UIElement element)
        {
            // Each element gets its own Auto-height row at the bottom, so page content stacks from
            // top to bottom in call order.
            Grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(element, Grid.RowDefinitions.Count - 1);
            Grid.Children.Add(element);
        }

        private ReportPrinter AddCell(UIElement cell, int column, int columnSpan, int[] columns)
        {
            // A row takes its columns from the first cell put into it.
            if (_row.ColumnDefinitions.Count == 0)
            {
                // Star widths work as proportions. With 25,25,25,25 each column takes a quarter of
                // the row; with 13,25,25,17,10,10 on a 720 grid the first column is 93.6 wide.
                foreach (var percent in columns)
                    _row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(percent, GridUnitType.Star) });
            }
            // If no AddRow has run on the page, _row is null at the check above and this method
            // throws.
            Grid.SetColumn(cell, column);
            Grid.SetColumnSpan(cell, columnSpan);
            _row.Children.Add(cell);
            return this;
        }

        private static StackPanel Line(Image image, TextBlock text)
        {
            var line = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 2, 0, 2) };
            // Leaves a 6-unit gap between the image and the text.
            text.Margin = new Thickness(6, 0, 0, 0);
            line.Children.Add(image);
            line.Children.Add(text);
            return line;
        }
    }

}
