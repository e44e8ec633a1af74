// Stand-in for the framework's search box (Sage.Accounting.Common.Forms.Controls.SearchTextBox):
// a text box showing a cue while empty; Enter raises SearchButtonClicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sage.Accounting.Common.Forms.Controls
{
    public class SearchTextBox : TextBox
    {
        private string _cue;

        public event EventHandler<EventArgs> SearchButtonClicked;

        public string Cue
        {
            get { return _cue; }
            set { _cue = value; Invalidate(); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SearchButtonClicked?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the cue is drawn over an empty box that does not have the focus.
            if (m.Msg == 0x000F && string.IsNullOrEmpty(Text) && !Focused && !string.IsNullOrEmpty(_cue))
            {
                using (Graphics graphics = CreateGraphics())
                {
                    TextRenderer.DrawText(graphics, _cue, Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.Left);
                }
            }
        }
    }
}
