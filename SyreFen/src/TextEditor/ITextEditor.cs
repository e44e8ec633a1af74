using System;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// An editor of a content part's XML.
    /// </summary>
    public interface ITextEditor
    {
        event EventHandler<TextEditorCloseEventArgs> CloseEditor;

        void DisplayEditor(object partObject);

        void Load(object partObject);
    }

    /// <summary>
    /// Tells, when an editor closes, the view it saved and whether it differs from the one loaded.
    /// </summary>
    public class TextEditorCloseEventArgs : EventArgs
    {
        public bool IsDirty { get; set; }

        [CLSCompliant(false)]
        public Schema.V7_0.View SavedView { get; set; }
    }
}
