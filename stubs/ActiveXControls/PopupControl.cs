// Stands in for the lookup popup ActiveX control (JalrirelPopup) behind AxBridaVan.AxJalrirelPopup:
// its properties keep the values set, a new Text raises Change, and a record that the user picks
// from its lookup (SelectRecord) raises RecordSelected.
using BridaVan;

namespace ActiveXControls
{
    public class PopupControl : TextControl<__JalrirelPopup>, _JalrirelPopup
    {
        public AutoShow AutoPopup { get; set; }
        public ADODB.Connection oDbaseConn { get; set; }
        public string RegistryPath { get; set; }
        public string AppName { get; set; }
        public short QtyDP { get; set; }
        public short UnitDP { get; set; }
        public bool ButtonVisible { get; set; }
        public SgStyle Style { get; set; }
        public bool AllowInvalid { get; set; }
        public bool ForceUpperCase { get; set; }

        protected override void RaiseChange()
        {
            Raise(events => events.Change());
        }

        /// <summary>The user picks record recNumber from the popup's lookup list.</summary>
        public void SelectRecord(int recNumber)
        {
            Raise(events => events.RecordSelected(ref recNumber));
        }
    }
}
