/*
 * Lets a view build its own fixed document for a printable area.
 */
using System.Windows.Documents;

namespace ESubs.View
{
    public interface ICustomPrintDocument
    {
        FixedDocument GetPrintDocument(double printableWidth, double printableHeight);
    }
}
