using System;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// Raised when the column being edited changes.
    /// </summary>
    public delegate void EditablColumnChanged(object sender, EventArgs args);
}
