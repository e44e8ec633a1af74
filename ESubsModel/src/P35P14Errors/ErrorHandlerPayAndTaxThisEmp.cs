namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P14 ThisEmp elements
	/// </summary>    
    public class ErrorHandlerPayAndTaxThisEmp : SchemaErrorHandlerP14
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {    
            // This set adds TaxCredit. The parent check keeps PrevEmp values out of this handler.
            return (InvalidNode.ParentNode.LocalName == "ThisEmp" &&
                    (InvalidNode.LocalName == "TaxablePay" || InvalidNode.LocalName == "Tax"
                        || InvalidNode.LocalName == "TaxCredit"));            
        }

		/// <summary>
		/// Handles the error by returning null - i.e. suppressing it.
		/// </summary>
		protected override bool Ignore
		{
			// Always true, so errors on all three ThisEmp elements are suppressed.
			get { return true; }
		}
	}
}
