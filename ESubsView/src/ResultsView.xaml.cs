/*
 * Code-behind for a view that only loads its layout from markup.
 */
namespace ESubs.View
{
  public partial class ResultsView
  {
    public ResultsView()
    {
      InitializeComponent();
    }
  }
}
