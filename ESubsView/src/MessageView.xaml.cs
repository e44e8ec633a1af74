/*
 * Code-behind for a view whose only work is loading its markup layout.
 */
namespace ESubs.View
{
  public partial class MessageView
  {
    public MessageView()
    {
      InitializeComponent();
    }
  }
}
