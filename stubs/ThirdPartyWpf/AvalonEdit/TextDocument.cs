// Stand-in for the third-party XML text editor's document model: the text, its lines, offsets
// and locations, segments and anchors that follow edits.
using System;
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Document
{
    public enum AnchorMovementType { Default, BeforeInsertion, AfterInsertion }

    public struct TextLocation
    {
        public TextLocation(int line, int column)
        {
            Line = line;
            Column = column;
        }

        /// <summary>1-based line.</summary>
        public int Line { get; }

        /// <summary>1-based column.</summary>
        public int Column { get; }
    }

    public interface ISegment
    {
        int Offset { get; }

        int Length { get; }

        int EndOffset { get; }
    }

    /// <summary>A line of the document, without its line break.</summary>
    public class DocumentLine : ISegment
    {
        private readonly TextDocument _document;

        internal DocumentLine(TextDocument document, int lineNumber, int offset, int length)
        {
            _document = document;
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
        }

        public int LineNumber { get; }

        public int Offset { get; }

        public int Length { get; }

        public int EndOffset
        {
            get { return Offset + Length; }
        }

        public DocumentLine PreviousLine
        {
            get { return LineNumber > 1 ? _document.GetLineByNumber(LineNumber - 1) : null; }
        }
    }

    /// <summary>An offset in the document that moves with the edits made around it.</summary>
    public class TextAnchor
    {
        private readonly TextDocument _document;

        internal TextAnchor(TextDocument document, int offset)
        {
            _document = document;
            Offset = offset;
        }

        public int Offset { get; internal set; }

        /// <summary>
        /// Ignored: an anchor inside deleted text always moves to the deletion point, where
        /// AvalonEdit marks it deleted.
        /// </summary>
        public bool SurviveDeletion { get; set; }

        public AnchorMovementType MovementType { get; set; }

        public int Line
        {
            get { return _document.GetLocation(Offset).Line; }
        }

        public int Column
        {
            get { return _document.GetLocation(Offset).Column; }
        }

        internal void OnReplace(int offset, int removed, int inserted)
        {
            if (Offset < offset)
            {
                return;
            }

            if (removed > 0 && Offset >= offset + removed)
            {
                Offset += inserted - removed;
            }
            else if (removed == 0 && Offset > offset)
            {
                Offset += inserted;
            }
            else
            {
                // At the insertion point, or inside the removed text.
                Offset = MovementType == AnchorMovementType.BeforeInsertion ? offset : offset + inserted;
            }
        }
    }

    public class TextDocument
    {
        private readonly List<WeakReference<TextAnchor>> _anchors = new List<WeakReference<TextAnchor>>();
        private string _text = string.Empty;

        /// <summary>Raised after each change of the text.</summary>
        public event EventHandler TextChanged;

        public string Text
        {
            get { return _text; }
            // Null becomes empty text here, where AvalonEdit throws ArgumentNullException.
            set { Replace(0, _text.Length, value ?? string.Empty); }
        }

        /// <summary>
        /// The lines are rebuilt on each call, so DocumentLine objects are snapshots, and only '\n'
        /// ends a line, whereas AvalonEdit also breaks on a lone '\r'.
        /// </summary>
        public IList<DocumentLine> Lines
        {
            get
            {
                var lines = new List<DocumentLine>();
                int start = 0;
                for (int i = 0; i < _text.Length; i++)
                {
                    if (_text[i] == '\n')
                    {
                        int end = i > start && _text[i - 1] == '\r' ? i - 1 : i;
                        lines.Add(new DocumentLine(this, lines.Count + 1, start, end - start));
                        start = i + 1;
                    }
                }

                lines.Add(new DocumentLine(this, lines.Count + 1, start, _text.Length - start));
                return lines;
            }
        }

        public string GetText(int offset, int length)
        {
            return _text.Substring(offset, length);
        }

        public DocumentLine GetLineByNumber(int number)
        {
            return Lines[number - 1];
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            var lines = Lines;
            // An offset out of range gives the first or last line here; AvalonEdit throws.
            for (int i = lines.Count - 1; i > 0; i--)
            {
                if (lines[i].Offset <= offset)
                {
                    return lines[i];
                }
            }

            return lines[0];
        }

        public TextLocation GetLocation(int offset)
        {
            var line = GetLineByOffset(offset);
            return new TextLocation(line.LineNumber, offset - line.Offset + 1);
        }

        public int GetOffset(int line, int column)
        {
            // The column is not clamped to the line, as AvalonEdit does.
            return GetLineByNumber(line).Offset + column - 1;
        }

        public TextAnchor CreateAnchor(int offset)
        {
            var anchor = new TextAnchor(this, offset);
            _anchors.Add(new WeakReference<TextAnchor>(anchor));
            return anchor;
        }

        public void Insert(int offset, string text)
        {
            Replace(offset, 0, text);
        }

        public void Replace(int offset, int length, string text)
        {
            // A null text concatenates as empty, so the text changes before text.Length throws;
            // AvalonEdit rejects null beforehand.
            _text = _text.Substring(0, offset) + text + _text.Substring(offset + length);
            OnChanged(offset, length, text.Length);
        }

        /// <summary>Takes a change already made in the editor's view of the text.</summary>
        internal void ApplyViewChange(string newText, int offset, int removed, int inserted)
        {
            _text = newText;
            OnChanged(offset, removed, inserted);
        }

        private void OnChanged(int offset, int removed, int inserted)
        {
            _anchors.RemoveAll(w => !w.TryGetTarget(out _));
            foreach (var reference in _anchors)
            {
                if (reference.TryGetTarget(out var anchor))
                {
                    anchor.OnReplace(offset, removed, inserted);
                }
            }

            TextChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
