using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ESubs.View
{
    public class DetailsDataTextBox : TextBox
    {
        /// <summary>
        /// Shaded cells get GhostWhite; others keep the default background. Wrapping puts long
        /// values on extra lines instead of running past the column edge.
        /// </summary>
        public DetailsDataTextBox(string text, bool shaded)
        {
            Text = text;
            if (shaded)
                Background = new SolidColorBrush(Colors.GhostWhite);
            BorderThickness = new Thickness(1);
            BorderBrush = new SolidColorBrush(Colors.LightGray);
            TextWrapping = TextWrapping.Wrap;
        }
    }

    public class DetailsHeaderTextBox : TextBox
    {
        public DetailsHeaderTextBox(object resourceName)
        {
            var converter = new BrushConverter();
            Background = (Brush)converter.ConvertFrom("#FFE8E8E8");
            BorderThickness = new Thickness(1);
            BorderBrush = new SolidColorBrush(Colors.LightGray);
            Margin = new Thickness(0,10,0,0);
            Text = (string)resourceName;
            TextWrapping = TextWrapping.Wrap;
        }
    }

    public class SummaryDataTextBox : TextBox
    {
        public SummaryDataTextBox(string text)
        {
            Text = text;
            BorderBrush = new SolidColorBrush(Colors.Black);
            Padding = new Thickness(2);
            HorizontalAlignment = HorizontalAlignment.Right;
            HorizontalAlignment = HorizontalAlignment.Stretch;
            HorizontalContentAlignment = HorizontalAlignment.Right;
        }
    }

    public static class Support
    {
        /// <summary>
        /// The enum's numeric value is taken as points and scaled to WPF's 1/96-inch units: 9 gives
        /// 12.0, 12 gives 16.0.
        /// </summary>
        public static double GetFontSize(this FontSizes scale)
        {
            return (int)scale * (96.0 / 72.0);
        }
    }

}
