// Stands in for the select ActiveX control (JalrirelSageSelect) behind AxBridaVan.AxJalrirelSageSelect:
// it keeps the ItemData of each index, and a record that the user selects (SelectRecord) raises
// RecSelected.
using System.Collections.Generic;
using BridaVan;

namespace ActiveXControls
{
    public class SelectControl : OcxControl<__JalrirelSageSelect>, _JalrirelSageSelect
    {
        private readonly Dictionary<short, int> itemData = new Dictionary<short, int>();

        public int get_ItemData(ref short Index)
        {
            return itemData.TryGetValue(Index, out int data) ? data : 0;
        }

        public void set_ItemData(ref short Index, int p1)
        {
            itemData[Index] = p1;
        }

        /// <summary>The user selects record recNo, whose reference is recRef.</summary>
        public void SelectRecord(short recNo, string recRef)
        {
            Raise(events => events.RecSelected(ref recNo, ref recRef));
        }
    }
}
