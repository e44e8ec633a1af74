/*
 * Control that shows an error message in place of content; the text is stored before the
 * XAML-defined content is built.
 */
namespace SyreFen.Controls
{
	using System.Windows;
	using System.Windows.Controls;
	using Sage.Desktop.Workspace;

	/// <summary>
	/// Interaction logic for BrokenContentPart.xaml
	/// </summary>
	public partial class BrokenContentPart : UserControl
	{
		public BrokenContentPart(string errorText)
		{
			ErrorText = errorText;
			InitializeComponent();
			
		}
		public string ErrorText { get; set; }
	}
}
