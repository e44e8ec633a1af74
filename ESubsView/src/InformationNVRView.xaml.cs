using System.Windows.Controls;

namespace ESubs.View
{
    /// <summary>
    /// The information page of a NINO verification request: the employees it asks about.
    /// </summary>
    public partial class InformationNVRView : UserControl
    {
        public InformationNVRView()
        {
            InitializeComponent();
        }
    }
}
