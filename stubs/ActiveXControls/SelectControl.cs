// Stands in for the select ActiveX control (JalrirelSageSelect) behind AxBridaVan.AxJalrirelSageSelect:
// a record that the user selects (SelectRecord) raises RecSelected.
using BridaVan;

namespace ActiveXControls
{
    public class SelectControl : OcxControl<__JalrirelSageSelect>
    {
        /// <summary>The user selects record recNo, whose reference is recRef.</summary>
        public void SelectRecord(short recNo, string recRef)
        {
            Raise(events => events.RecSelected(ref recNo, ref recRef));
        }
    }
}
