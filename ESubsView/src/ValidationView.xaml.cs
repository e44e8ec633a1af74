/*
 * Code-behind for a view that just initialises its markup-defined layout.
 */
namespace ESubs.View
{
  public partial class ValidationView
  {
    public ValidationView()
    {
      InitializeComponent();
    }
  }
}
