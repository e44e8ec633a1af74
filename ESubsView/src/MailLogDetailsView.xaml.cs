/*
 * Shows the details of one applied mail log entry in a window bound to its view model, and builds
 * a printable fixed document from them. GetPrintDocument writes a header with an icon, a timestamp
 * and the title, then one two-column name/value row per data item, starting a new page whenever a
 * row does not fit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using ESubs.ViewModel;

namespace ESubs.View
{
	public partial class MailLogDetailsView : Window, ICustomPrintDocument
	{
		public MailLogDetailsView(MailLogDetailsViewModel viewModel)
		{
			InitializeComponent();
			DataContext = viewModel;
		}
		
		public FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
		{
			// Column widths are percentages of the printable width: 17 for the name and 83 for the
			// value, which add up to 100.
			var printer = new ReportPrinter(printableWidth, printableHeight, new[] {17, 83});
			printer.AddMainHeader(CreateMailImage(), "Applied Mail Details - " + ViewModel.CompanyName, GetStyle("HeaderFontStyle"));
			printer.AddInformation(DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
			printer.AddInformation(ViewModel.Title);
			
			AddDetailsToGrid(printer);
			
			printer.FinishCurrentPage();
			return printer.Document;
		}
		
		private MailLogDetailsViewModel ViewModel
		{
			get { return DataContext as MailLogDetailsViewModel; }
		}
		
		private void printButton_Click(object sender, RoutedEventArgs e)
		{
			ReportPrinter.Print(this, "Applied Mail Details");
		}
		
		private Style GetStyle(string resourceName)
		{
			return (Style)TryFindResource(resourceName);
		}
		
		private void AddDetailsToGrid(ReportPrinter printer)
		{
			foreach(MailLogDetailsViewModel.Data item in ViewModel.DataItems)
			{
				// A false result is treated as the row not fitting, so the page is closed, a new
				// one is begun and the same item is added again at its top.
				if (!AddDetailsRow(printer, item))
				{
					printer.FinishCurrentPage();
					printer.CreateNewPage();
					AddDetailsRow(printer, item);
				}
			}
		}
		
		private static bool AddDetailsRow(ReportPrinter printer, MailLogDetailsViewModel.Data dataItem)
		{
			printer.AddDetailsDataRow();
			printer.AddDetailsData(dataItem.Name, 0);
			printer.AddDetailsData(dataItem.Value, 1);
			return printer.FinishRow();
		}
		
		private static Image CreateMailImage()
		{
			return new Image
				{
					Height = 32, 
					Width = 32, 
					Source = (new ImageSourceConverter()).ConvertFromString("pack://application:,,,/ESubs.View;component/Images/MailDetails.bmp") as ImageSource
				};
		}
	}
}
