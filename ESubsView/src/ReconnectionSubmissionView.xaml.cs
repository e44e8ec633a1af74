/*
 * Code-behind for the reconnection submission view; it only runs InitializeComponent to load its
 * content.
 */
using System.Windows;
using System.Windows.Controls;

namespace ESubs.View
{
    /// <summary>
    /// Interaction logic for ReconnectionSubmissionView.xaml
    /// </summary>
    public partial class ReconnectionSubmissionView : UserControl
    {
        public ReconnectionSubmissionView()
        {
            InitializeComponent();
        }
    }
}
