// Stand-in for the third-party XML text editor's folding: the folding manager of a text area,
// its folding sections, and the XML folding strategy that finds one section per element that
// spans several lines (titled "<Name>").
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.Folding
{
    public class NewFolding
    {
        public NewFolding(int startOffset, int endOffset)
        {
            StartOffset = startOffset;
            EndOffset = endOffset;
        }

        public int StartOffset { get; }

        public int EndOffset { get; }

        public string Name { get; set; }
    }

    /// <summary>
    /// The offsets are fixed when the section is made and do not follow later edits, unlike
    /// AvalonEdit's sections.
    /// </summary>
    public class FoldingSection
    {
        private readonly TextDocument _document;

        internal FoldingSection(TextDocument document, NewFolding folding)
        {
            _document = document;
            StartOffset = folding.StartOffset;
            EndOffset = folding.EndOffset;
            Title = folding.Name;
        }

        public int StartOffset { get; }

        public int EndOffset { get; }

        public string Title { get; set; }

        public bool IsFolded { get; set; }

        public string TextContent
        {
            get { return _document.GetText(StartOffset, EndOffset - StartOffset); }
        }
    }

    public class FoldingManager
    {
        private readonly List<FoldingSection> _foldings = new List<FoldingSection>();

        private FoldingManager(TextArea textArea)
        {
            TextArea = textArea;
        }

        public TextArea TextArea { get; private set; }

        public IEnumerable<FoldingSection> AllFoldings
        {
            get { return _foldings; }
        }

        /// <summary>
        /// Unlike AvalonEdit, this adds no folding margin or element generator to the text area, so
        /// sections are only listed and folding hides no text.
        /// </summary>
        public static FoldingManager Install(TextArea textArea)
        {
            return new FoldingManager(textArea);
        }

        public static void Uninstall(FoldingManager manager)
        {
            manager._foldings.Clear();
            manager.TextArea = null;
        }

        /// <summary>Replaces the foldings; a section kept at the same place keeps its folded state.</summary>
        public void UpdateFoldings(IEnumerable<NewFolding> newFoldings, int firstErrorOffset)
        {
            // firstErrorOffset is ignored, so every old section is dropped, while AvalonEdit keeps
            // old sections that start after that offset; unsorted input is not rejected either.
            var old = _foldings.ToList();
            _foldings.Clear();
            foreach (var folding in newFoldings)
            {
                var section = new FoldingSection(TextArea.Document, folding);
                section.IsFolded = old.Any(f => f.IsFolded && f.StartOffset == folding.StartOffset && f.EndOffset == folding.EndOffset);
                _foldings.Add(section);
            }
        }
    }

    public abstract class AbstractFoldingStrategy
    {
        public void UpdateFoldings(FoldingManager manager, TextDocument document)
        {
            var foldings = CreateNewFoldings(document, out int firstErrorOffset);
            manager.UpdateFoldings(foldings, firstErrorOffset);
        }

        public abstract IEnumerable<NewFolding> CreateNewFoldings(TextDocument document, out int firstErrorOffset);
    }

    public class XmlFoldingStrategy : AbstractFoldingStrategy
    {
        public override IEnumerable<NewFolding> CreateNewFoldings(TextDocument document, out int firstErrorOffset)
        {
            // Only elements that span several lines fold here; AvalonEdit's strategy also folds
            // comments that span several lines.
            var foldings = new List<NewFolding>();
            var open = new Stack<KeyValuePair<string, int>>();
            firstErrorOffset = -1;
            try
            {
                using (var reader = XmlReader.Create(new StringReader(document.Text)))
                {
                    var info = (IXmlLineInfo)reader;
                    while (reader.Read())
                    {
                        // The reader's position is that of the name, one past the '<' (two for "</").
                        int nameOffset = reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement
                            ? document.GetOffset(info.LineNumber, info.LinePosition) : 0;
                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                        {
                            open.Push(new KeyValuePair<string, int>(reader.Name, nameOffset - 1));
                        }
                        else if (reader.NodeType == XmlNodeType.EndElement)
                        {
                            var start = open.Pop();
                            int end = document.Text.IndexOf('>', nameOffset) + 1;
                            if (document.GetLocation(start.Value).Line < document.GetLocation(end).Line)
                            {
                                foldings.Add(new NewFolding(start.Value, end) { Name = "<" + start.Key + ">" });
                            }
                        }
                    }
                }
            }
            catch (XmlException ex)
            {
                firstErrorOffset = ex.LineNumber > 0 ? document.GetOffset(ex.LineNumber, 1) : 0;
            }

            return foldings.OrderBy(f => f.StartOffset).ToList();
        }
    }
}
