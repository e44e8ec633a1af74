// Stand-ins for the framework's common buttons (Sage.Common.Controls): a Windows Forms button
// that keeps its place in a button panel, its kind and its tooltip text.
using System.Drawing;
using System.Windows.Forms;

namespace Sage.Common.Controls
{
    public enum ButtonType
    {
        Normal,
        Ok,
        Cancel,
        Close,
        CANCEL = Cancel
    }

    public enum ButtonAlignmentInContainer
    {
        Left,
        Right,
        RIGHT = Right
    }

    public enum ControlAlignmentInContainer
    {
        Left,
        Right,
        RIGHT = Right
    }

    public class Button : System.Windows.Forms.Button
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipText;

        public ButtonType Type { get; set; }

        public ButtonAlignmentInContainer Alignment { get; set; }

        public ControlAlignmentInContainer ControlAlignment { get; set; }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value; _toolTip.SetToolTip(this, value); }
        }
    }

    // A button that never takes the focus from the control the user is working in.
    public class NonSelectableButton : System.Windows.Forms.Button
    {
        private Color _normalColor;

        public NonSelectableButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        // The background while the pointer is over the button.
        public Color HoverColor { get; set; }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            _normalColor = BackColor;
            if (!HoverColor.IsEmpty)
            {
                BackColor = HoverColor;
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!HoverColor.IsEmpty)
            {
                BackColor = _normalColor;
            }
        }
    }
}
