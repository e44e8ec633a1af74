// Stands in for the lookup popup ActiveX control (JalrirelPopup) behind AxBridaVan.AxJalrirelPopup:
// its properties keep the values set, a new Text raises Change, and a record that the user picks
// from its lookup (SelectRecord) raises RecordSelected.
using BridaVan;

namespace ActiveXControls
{
    public class PopupControl : OcxControl<__JalrirelPopup>, _JalrirelPopup
    {
        private string text;

        public bool Enabled { get; set; }
        public AutoShow AutoPopup { get; set; }
        public uint BackColor { get; set; }
        public uint ForeColor { get; set; }
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
        public stdole.StdFont Font { get; set; }
        public VBRUN.BorderStyleConstants BorderStyle { get; set; }
        public short Alignment { get; set; }
        public bool HideSelection { get; set; }
        public bool Locked { get; set; }
        public int hwnd { get; set; }
        public int MaxLength { get; set; }
        public stdole.StdPicture MouseIcon { get; set; }
        public short MousePointer { get; set; }
        public bool MultiLine { get; set; }
        public short Scrollbars { get; set; }
        public ADODB.Connection oDbaseConn { get; set; }
        public string RegistryPath { get; set; }
        public string AppName { get; set; }
        public short QtyDP { get; set; }
        public short UnitDP { get; set; }
        public VBRUN.OLEDragConstants OLEDragMode { get; set; }
        public VBRUN.OLEDropConstants OLEDropMode { get; set; }
        public bool ButtonVisible { get; set; }
        public SgStyle Style { get; set; }
        public bool AllowInvalid { get; set; }
        public bool ForceUpperCase { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Raise(events => events.Change());
            }
        }

        /// <summary>The user picks record recNumber from the popup's lookup list.</summary>
        public void SelectRecord(int recNumber)
        {
            Raise(events => events.RecordSelected(ref recNumber));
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
