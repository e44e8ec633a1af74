using System.Windows.Media;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Rendering;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// A highlighting brush of a user's colour.
    /// </summary>
    public class CustomizedBrush : HighlightingBrush
    {
        private readonly SolidColorBrush _brush;

        public CustomizedBrush(System.Drawing.Color colour)
        {
            _brush = new SolidColorBrush(Color.FromArgb(colour.A, colour.R, colour.G, colour.B));
            _brush.Freeze();
        }

        public override Brush GetBrush(ITextRunConstructionContext context)
        {
            return _brush;
        }
    }
}
