/*
 * Code-behind for the about window, whose button click closes the window.
 */
using System.Windows;

namespace ESubs.View
{
    // Help About view class
    public partial class HelpAbout : Window
    {
        public HelpAbout()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
