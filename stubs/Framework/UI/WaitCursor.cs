// Stand-in for the framework's wait cursor (Sage.Common.UI.WaitCursor): shows the Windows Forms
// wait cursor until disposed.
using System;
using System.Windows.Forms;

namespace Sage.Common.UI
{
    public sealed class WaitCursor : IDisposable
    {
        private readonly Cursor _previous = Cursor.Current;

        public WaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previous;
        }
    }
}
