// Stand-in for the framework's WPF control styles (Sage.ObjectStore.Controls.WPF): the themed
// control styles (none here, so controls keep WPF's own look) and the chart series brushes
// ("B<n>_<name>" gradients).
using System.Windows;
using System.Windows.Media;

namespace Sage.ObjectStore.Controls.WPF
{
    public class ControlStylesProvider
    {
        private static readonly ControlStylesProvider _provider = new ControlStylesProvider();

        private ControlStylesProvider()
        {
            var colours = new[] { Colors.SteelBlue, Colors.OliveDrab, Colors.Goldenrod, Colors.Firebrick, Colors.MediumPurple, Colors.Teal };
            for (int i = 0; i < colours.Length; i++)
            {
                var brush = new LinearGradientBrush(colours[i], Color.Multiply(colours[i], 0.7f), 90);
                brush.Freeze();
                ChartBrushes.Add("B" + (i + 1) + "_" + colours[i], brush);
            }
        }

        public ResourceDictionary Styles { get; } = new ResourceDictionary();

        public ResourceDictionary ChartBrushes { get; } = new ResourceDictionary();

        public static ControlStylesProvider GetProvider()
        {
            return _provider;
        }
    }
}
