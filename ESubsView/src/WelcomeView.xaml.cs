using System.Windows.Controls;

namespace ESubs.View
{
    /// <summary>
    /// The first page of the wizards: what the wizard does, and the way to the data capture page.
    /// </summary>
    public partial class WelcomeView : UserControl
    {
        public WelcomeView()
        {
            InitializeComponent();
        }
    }
}
