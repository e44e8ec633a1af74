// The properties and methods that the popup and text box stand-ins share: the properties keep the
// values set, and a new Text raises the control's Change event. Base of PopupControl and
// TextBoxControl.
namespace ActiveXControls
{
    public abstract class TextControl<TEvents> : OcxControl<TEvents> where TEvents : class
    {
        private string text;

        public uint BackColor { get; set; }
        public uint ForeColor { get; set; }
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
        public stdole.StdFont Font { get; set; }
        public VBRUN.BorderStyleConstants BorderStyle { get; set; }
        public short Alignment { get; set; }
        public bool Enabled { get; set; }
        public bool HideSelection { get; set; }
        public bool Locked { get; set; }
        public int hwnd { get; set; }
        public int MaxLength { get; set; }
        public stdole.StdPicture MouseIcon { get; set; }
        public short MousePointer { get; set; }
        public bool MultiLine { get; set; }
        public short Scrollbars { get; set; }
        public VBRUN.OLEDragConstants OLEDragMode { get; set; }
        public VBRUN.OLEDropConstants OLEDropMode { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                RaiseChange();
            }
        }

        /// <summary>Raises the Change event of the control's event interface.</summary>
        protected abstract void RaiseChange();

        public void Refresh()
        {
            throw NoWindow("Refresh");
        }

        public void OLEDrag()
        {
            throw NoWindow("OLEDrag");
        }
    }
}
