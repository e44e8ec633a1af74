// Stands in for the text box ActiveX control (JalrirelTextBox) behind AxBridaVan.AxJalrirelTextBox:
// its properties keep the values set, and a new Text raises Change.
using BridaVan;

namespace ActiveXControls
{
    public class TextBoxControl : OcxControl<__JalrirelTextBox>, _JalrirelTextBox
    {
        private string text;

        public uint BackColor { get; set; }
        public uint ForeColor { get; set; }
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
        public stdole.StdFont Font { get; set; }
        public VBRUN.BorderStyleConstants BorderStyle { get; set; }
        public string PasswordChar { get; set; }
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
        public CaseType ConvertCase { get; set; }
        public CharacterType AcceptType { get; set; }
        public VBRUN.OLEDropConstants OLEDropMode { get; set; }
        public VBRUN.OLEDragConstants OLEDragMode { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Raise(events => events.Change());
            }
        }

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
