/*
 * Limits the tax district text box to digits. Typed text that contains any non-digit is rejected
 * before it reaches the box, and the key-down handler swallows the space key.
 */
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace ESubs.View
{
    /// <summary>
    /// Interaction logic for CredentialsView.xaml
    /// </summary>
    public partial class CredentialsView : UserControl
    {
        public CredentialsView()
        {
            InitializeComponent();
        }

        private void txtTaxDistrict_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }

        private void txtTaxDistrict_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        private static bool IsTextAllowed(string text)
        {
            Regex regex = new Regex("[^0-9]+"); //regex that matches disallowed text
            // For example, "7a" matches on "a" and is refused, while "42" has no match and is let
            // through.
            return !regex.IsMatch(text);
        }
    }
}
