// Stands in for VBRUN, the VB6 runtime's type library: the data object that OLE drag and drop
// events carry, and the border style and OLE drag/drop mode constants of the controls.
namespace VBRUN
{
    /// <summary>The data of an OLE drag and drop; no member of it is called here.</summary>
    public interface DataObject
    {
    }

    public enum BorderStyleConstants
    {
        vbBSNone = 0,
        vbFixedSingle = 1
    }

    public enum OLEDragConstants
    {
        vbOLEDragManual = 0,
        vbOLEDragAutomatic = 1
    }

    public enum OLEDropConstants
    {
        vbOLEDropNone = 0,
        vbOLEDropManual = 1,
        vbOLEDropAutomatic = 2
    }
}
