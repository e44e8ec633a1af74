// Stand-in for the third-party XML text editor's code completion: the completion data items and
// a small window listing them under the caret; the chosen item completes the typed text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    public interface ICompletionData
    {
        string Text { get; }

        object Content { get; }

        void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs);
    }

    /// <summary>
    /// Unlike AvalonEdit's list, this one never filters or reorders its items as text is typed.
    /// </summary>
    public class CompletionList : ListBox
    {
        private readonly ObservableCollection<ICompletionData> _data = new ObservableCollection<ICompletionData>();

        public CompletionList()
        {
            ItemsSource = _data;
            DisplayMemberPath = "Content";
        }

        internal event EventHandler<EventArgs> InsertionRequested;

        public IList<ICompletionData> CompletionData
        {
            get { return _data; }
        }

        /// <summary>Completes with the selected item (the first when none is).</summary>
        public void RequestInsertion(EventArgs e)
        {
            InsertionRequested?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Unlike AvalonEdit, this window does not close by itself when the caret leaves the completed
    /// text or focus moves; only Escape, Enter, Tab or a double click end it.
    /// </summary>
    public class CompletionWindow : Window
    {
        private readonly TextArea _textArea;
        private readonly int _startOffset;

        public CompletionWindow(TextArea textArea)
        {
            _textArea = textArea;
            _startOffset = textArea.Caret.Offset;
            CompletionList = new CompletionList();
            Content = CompletionList;
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            ShowActivated = false;
            SizeToContent = SizeToContent.Height;
            MaxHeight = 300;
            Owner = Window.GetWindow(textArea);
            var caret = textArea.GetRectFromCharacterIndex(_startOffset);
            if (!caret.IsEmpty && PresentationSource.FromVisual(textArea) != null)
            {
                var point = textArea.PointToScreen(caret.BottomLeft);
                Left = point.X;
                Top = point.Y;
            }

            CompletionList.InsertionRequested += (s, e) => Insert(e);
            CompletionList.MouseDoubleClick += (s, e) => Insert(e);
            textArea.PreviewKeyDown += TextArea_PreviewKeyDown;
            Closed += (s, e) => textArea.PreviewKeyDown -= TextArea_PreviewKeyDown;
        }

        public CompletionList CompletionList { get; }

        /// <summary>
        /// PageUp, PageDown, Home and End move the selection in AvalonEdit but are not handled
        /// here.
        /// </summary>
        private void TextArea_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    Close();
                    e.Handled = true;
                    break;
                case Key.Enter:
                case Key.Tab:
                    Insert(e);
                    e.Handled = true;
                    break;
                case Key.Down:
                    CompletionList.SelectedIndex = Math.Min(CompletionList.SelectedIndex + 1, CompletionList.Items.Count - 1);
                    e.Handled = true;
                    break;
                case Key.Up:
                    CompletionList.SelectedIndex = Math.Max(CompletionList.SelectedIndex - 1, 0);
                    e.Handled = true;
                    break;
            }
        }

        private void Insert(EventArgs e)
        {
            // With nothing selected this falls back to the first item, whereas AvalonEdit then
            // completes nothing.
            var item = (CompletionList.SelectedItem ?? (CompletionList.Items.Count > 0 ? CompletionList.Items[0] : null)) as ICompletionData;
            int end = Math.Max(_startOffset, _textArea.Caret.Offset);
            Close();
            item?.Complete(_textArea, new Segment(_startOffset, end - _startOffset), e);
        }

        private class Segment : ISegment
        {
            public Segment(int offset, int length)
            {
                Offset = offset;
                Length = length;
            }

            public int Offset { get; }

            public int Length { get; }

            public int EndOffset
            {
                get { return Offset + Length; }
            }
        }
    }
}
