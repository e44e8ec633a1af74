using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model.MOVErrors
{
    /// <summary>
    /// This handles errors related to the TaxCodeInUse element
    /// </summary>    
    public class ErrorHandlerTaxCodeInUse : SchemaErrorHandlerEmployee
    {
        /// <summary>
        /// Creates an ErrorHandlerTaxCodeInUse to handle MOV errors which involve the TaxCodeInUse element
        /// </summary>
        /// <param name="rootNodeName">The expected local name of the invalid node's closest ancestor submission element.</param>
        public ErrorHandlerTaxCodeInUse(String rootNodeName) 
            : base(rootNodeName) { }

        /// <summary>
        /// Indicates whether the ErrorHandlerTaxCodeInUse deals with the invalid schema node
        /// </summary>
        /// <returns>True if the invalid node is TaxCodeInUse, false otherwise</returns>
        protected override bool HandlesInvalidNode()
        {
            // Matches on the local name alone. The namespace and parent are not checked.
            return InvalidNode.LocalName == "TaxCodeInUse";
        }
        
		/// <summary>
		/// The message says "previous tax code" rather than the element name TaxCodeInUse.
		/// </summary>
		protected override string DisplayName
        {
            get { return "previous tax code"; }
        }

        /// <summary>
        /// This code is separate from the one used by the tax code at leaving handler.
        /// </summary>
        protected override string Code
        {
            get { return "sgs0011"; }
        }
    }
}
