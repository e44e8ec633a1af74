using System.ComponentModel;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// The elements the XML editor can add to a content part; the description is the name of the
    /// section that holds them.
    /// </summary>
    public enum NewDocumentElementTypeEnum
    {
        [Description("Columns")]
        Column,

        [Description("Sorts")]
        Sorts,

        [Description("Actions")]
        Action,

        [Description("Reports")]
        Report
    }
}
