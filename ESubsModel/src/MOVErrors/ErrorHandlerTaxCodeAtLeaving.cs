using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model.MOVErrors
{
    /// <summary>
    /// This handles errors related to the TaxCodeAtLeaving element
    /// </summary>    
    public class ErrorHandlerTaxCodeAtLeaving : SchemaErrorHandlerEmployee
    {
        /// <summary>
        /// Creates an ErrorHandlerTaxCodeAtLeaving to handle MOV errors which involve the TaxCodeAtLeaving element
        /// </summary>
        /// <param name="rootNodeName">The expected local name of the invalid node's closest ancestor submission element.</param>
        public ErrorHandlerTaxCodeAtLeaving(String rootNodeName) 
            : base(rootNodeName) { }

        /// <summary>
        /// Indicates whether the ErrorHandlerTaxCodeAtLeaving deals with the invalid schema node
        /// </summary>
        /// <returns>True if the invalid node is TaxCodeAtLeaving, false otherwise</returns>
        protected override bool HandlesInvalidNode()
        {
            // Matches on the local name alone, so the namespace and parent of TaxCodeAtLeaving are
            // not checked.
            return InvalidNode.LocalName == "TaxCodeAtLeaving";
        }

        /// <summary>
        /// This text is shown to the user in place of the element name.
        /// </summary>
        protected override string DisplayName
        {
            get { return "tax code at leaving"; }
        }

        /// <summary>
        /// The error code reported with the message for this element.
        /// </summary>
        protected override string Code
        {
            get { return "sgs0029";}
        }
        
    }
}
