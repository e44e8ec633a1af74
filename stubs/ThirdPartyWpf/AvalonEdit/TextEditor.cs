// Stand-in for the third-party XML text editor control (TextEditor) and its editing area, over
// WPF's TextBox: load and save, the document, caret, selection, scrolling, text-entering and
// text-entered events, syntax highlighting and indentation settings.
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Indentation;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : ContentControl
    {
        public TextEditor()
        {
            TextArea = new TextArea();
            TextArea.SetBinding(ContextMenuProperty, new Binding("ContextMenu") { Source = this });
            Content = TextArea;
            TextArea.Document.TextChanged += (s, e) => TextChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler TextChanged;

        public TextArea TextArea { get; }

        public TextDocument Document
        {
            get { return TextArea.Document; }
        }

        public string Text
        {
            get { return Document.Text; }
            set { Document.Text = value; }
        }

        public bool IsReadOnly
        {
            get { return TextArea.IsReadOnly; }
            set { TextArea.IsReadOnly = value; }
        }

        public bool WordWrap
        {
            get { return TextArea.TextWrapping != TextWrapping.NoWrap; }
            set { TextArea.TextWrapping = value ? TextWrapping.Wrap : TextWrapping.NoWrap; }
        }

        /// <summary>
        /// Stored only in this stub. In AvalonEdit, turning it on adds a line-number margin to the
        /// editing area.
        /// </summary>
        public bool ShowLineNumbers { get; set; }

        /// <summary>
        /// Stored only here, so no text is coloured. AvalonEdit colours the text by the definition
        /// it is given.
        /// </summary>
        public IHighlightingDefinition SyntaxHighlighting { get; set; }

        public void Load(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
            {
                Text = reader.ReadToEnd();
            }
        }

        /// <summary>Writes the text in UTF-8; the stream stays open at its end.</summary>
        public void Save(Stream stream)
        {
            var writer = new StreamWriter(stream, new UTF8Encoding(true), 4096, true);
            writer.Write(Text);
            writer.Flush();
        }

        public void ScrollTo(int line, int column)
        {
            // The column is ignored here and the line is made zero-based for TextBox, whereas
            // AvalonEdit also scrolls horizontally to the column.
            TextArea.ScrollToLine(Math.Max(0, line - 1));
        }

        public void ScrollToHome()
        {
            TextArea.ScrollToHome();
        }

        public void Select(int start, int length)
        {
            TextArea.Focus();
            TextArea.Select(start, length);
        }
    }
}

namespace ICSharpCode.AvalonEdit.Editing
{
    public class Caret
    {
        private readonly TextArea _textArea;

        internal Caret(TextArea textArea)
        {
            _textArea = textArea;
        }

        public int Offset
        {
            get { return _textArea.CaretIndex; }
            set { _textArea.CaretIndex = value; }
        }

        public TextLocation Location
        {
            get { return _textArea.Document.GetLocation(Offset); }
        }
    }

    /// <summary>The editing area; its text is the document's text.</summary>
    public class TextArea : TextBox
    {
        private bool _updatingView;

        public TextArea()
        {
            AcceptsReturn = true;
            AcceptsTab = true;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            Document = new TextDocument();
            Caret = new Caret(this);
            Document.TextChanged += (s, e) =>
            {
                if (!_updatingView && Text != Document.Text)
                {
                    _updatingView = true;
                    int caret = CaretIndex;
                    Text = Document.Text;
                    CaretIndex = Math.Min(caret, Text.Length);
                    _updatingView = false;
                }
            };
        }

        public event TextCompositionEventHandler TextEntering;

        public event TextCompositionEventHandler TextEntered;

        public TextDocument Document { get; }

        public Caret Caret { get; }

        public Brush SelectionForeground { get; set; }

        public IIndentationStrategy IndentationStrategy { get; set; }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (!_updatingView)
            {
                _updatingView = true;
                foreach (var change in e.Changes)
                {
                    Document.ApplyViewChange(Text, change.Offset, change.RemovedLength, change.AddedLength);
                }

                _updatingView = false;
            }

            base.OnTextChanged(e);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            TextEntering?.Invoke(this, e);
            base.OnPreviewTextInput(e);
        }

        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            base.OnTextInput(e);
            TextEntered?.Invoke(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.Key == Key.Enter && IndentationStrategy != null)
            {
                var line = Document.GetLineByOffset(CaretIndex);
                IndentationStrategy.IndentLine(Document, line);
                CaretIndex = Document.GetLineByNumber(line.LineNumber).EndOffset;
            }
        }
    }
}

namespace ICSharpCode.AvalonEdit.Indentation
{
    public interface IIndentationStrategy
    {
        void IndentLine(TextDocument document, DocumentLine line);
    }

    /// <summary>Gives a new line the leading white space of the line before it.</summary>
    public class DefaultIndentationStrategy : IIndentationStrategy
    {
        public void IndentLine(TextDocument document, DocumentLine line)
        {
            var previous = line.PreviousLine;
            // Only an empty new line is indented in this stub. AvalonEdit's
            // DefaultIndentationStrategy replaces any line's leading white space with that of the
            // line before.
            if (previous == null || line.Length > 0)
            {
                return;
            }

            var text = document.GetText(previous.Offset, previous.Length);
            document.Insert(line.Offset, text.Substring(0, text.Length - text.TrimStart().Length));
        }
    }
}
