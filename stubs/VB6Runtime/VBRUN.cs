// Stands in for VBRUN, the VB6 runtime's type library: the data object that OLE drag and drop
// events carry, and the border style and OLE drag/drop mode constants of the controls (no file
// names their members; the values cross COM as integers).
namespace VBRUN
{
    /// <summary>The data of an OLE drag and drop; no member of it is called here.</summary>
    public interface DataObject
    {
    }

    public enum BorderStyleConstants
    {
    }

    public enum OLEDragConstants
    {
    }

    public enum OLEDropConstants
    {
    }
}
