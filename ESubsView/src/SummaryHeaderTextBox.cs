/*
 * A text box with a grey background and black border, showing the text passed to its constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ESubs.View
{
    public class SummaryHeaderTextBox : TextBox
    {
        public SummaryHeaderTextBox(object resourceName)
        {
            BrushConverter bc = new BrushConverter();
            this.Background = (Brush)bc.ConvertFrom("#FFE8E8E8");
            this.BorderBrush = new SolidColorBrush(Colors.Black);
            // An argument that is neither a string nor null throws InvalidCastException here.
            this.Text = (string)resourceName;
        }
    }
}
