// Stand-in for the third-party XML text editor's syntax highlighting: definitions with their
// named colours and brushes, the highlighting manager that registers them, and the loader of
// highlighting definition (.xshd) files.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Xml;
using System.Xml.Linq;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public interface ITextRunConstructionContext
    {
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public abstract class HighlightingBrush
    {
        public abstract Brush GetBrush(ITextRunConstructionContext context);

        public virtual Color? GetColor(ITextRunConstructionContext context)
        {
            return (GetBrush(context) as SolidColorBrush)?.Color;
        }
    }

    public class SimpleHighlightingBrush : HighlightingBrush
    {
        private readonly SolidColorBrush _brush;

        public SimpleHighlightingBrush(Color color)
        {
            _brush = new SolidColorBrush(color);
            _brush.Freeze();
        }

        public override Brush GetBrush(ITextRunConstructionContext context)
        {
            return _brush;
        }
    }

    public class HighlightingColor
    {
        public string Name { get; set; }

        public HighlightingBrush Foreground { get; set; }

        public HighlightingBrush Background { get; set; }
    }

    public interface IHighlightingDefinition
    {
        string Name { get; }

        IEnumerable<HighlightingColor> NamedHighlightingColors { get; }
    }

    public interface IHighlightingDefinitionReferenceResolver
    {
        IHighlightingDefinition GetDefinition(string name);
    }

    internal class HighlightingDefinition : IHighlightingDefinition
    {
        public HighlightingDefinition(string name, IEnumerable<HighlightingColor> colors)
        {
            Name = name;
            NamedHighlightingColors = colors.ToList();
        }

        public string Name { get; }

        public IEnumerable<HighlightingColor> NamedHighlightingColors { get; }
    }

    public class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        private readonly Dictionary<string, IHighlightingDefinition> _definitions = new Dictionary<string, IHighlightingDefinition>();

        /// <summary>
        /// Only an empty XML definition is built in, whereas AvalonEdit's manager comes with many
        /// highlightings, its XML one with named colours.
        /// </summary>
        private HighlightingManager()
        {
            _definitions["XML"] = new HighlightingDefinition("XML", Enumerable.Empty<HighlightingColor>());
        }

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        /// <summary>
        /// The extensions are ignored, so no definition can be looked up by file extension.
        /// </summary>
        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition highlighting)
        {
            _definitions[name] = highlighting;
        }

        /// <summary>The definition of that name, or null.</summary>
        public IHighlightingDefinition GetDefinition(string name)
        {
            return _definitions.TryGetValue(name, out var definition) ? definition : null;
        }
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public static class HighlightingLoader
    {
        /// <summary>Reads a definition: its name and its named colours (foreground, background).</summary>
        public static IHighlightingDefinition Load(XmlReader reader, IHighlightingDefinitionReferenceResolver resolver)
        {
            // Only the root name and each named Color element's foreground and background are
            // read; rules, spans, font weight and style, schema checks and the resolver are
            // ignored.
            var root = XDocument.Load(reader).Root;
            var colors = root.Descendants().Where(e => e.Name.LocalName == "Color" && e.Attribute("name") != null)
                .Select(e => new HighlightingColor
                {
                    Name = (string)e.Attribute("name"),
                    Foreground = Brush((string)e.Attribute("foreground")),
                    Background = Brush((string)e.Attribute("background"))
                });
            return new HighlightingDefinition((string)root.Attribute("name"), colors);
        }

        private static HighlightingBrush Brush(string value)
        {
            return value == null ? null : new SimpleHighlightingBrush((Color)ColorConverter.ConvertFromString(value));
        }
    }
}
