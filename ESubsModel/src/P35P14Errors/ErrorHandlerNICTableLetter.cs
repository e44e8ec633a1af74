using System.Xml;

namespace ESubs.Model.P35P14Errors
{
    /// <summary>
    /// This handles errors related to the P14 NIC Table Letter attribute
    /// </summary>   
    public class ErrorHandlerNICTableLetter : SchemaErrorHandlerP14
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // The invalid node must be an attribute. For elements the cast gives null, so they are
            // not matched.
            var attr = InvalidNode as XmlAttribute;
            return (attr != null && attr.OwnerElement != null && attr.LocalName == "Tab" && attr.OwnerElement.LocalName == "NICs");
        }

        protected override string Description
        {
            // For example, Tab="Z" gives "NIC Table Letter 'Z' is not a valid value."
            get { return "NIC Table Letter '" + InvalidNode.Value + "' is not a valid value."; }
        }
    }
}
