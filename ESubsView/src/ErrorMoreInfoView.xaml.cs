/*
 * Code-behind for the error more-info view; it only runs InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace ESubs.View
{
    public partial class ErrorMoreInfoView : UserControl
    {
        public ErrorMoreInfoView()
        {
            InitializeComponent();
        }
    }
}
