namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P14 PrevEmp elements
	/// </summary>    
    public class ErrorHandlerPayAndTaxPrevEmp : SchemaErrorHandlerP14
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {    
            // TaxablePay and Tax match only under PrevEmp. Under ThisEmp, the same names belong to
            // ErrorHandlerPayAndTaxThisEmp.
            return (InvalidNode.ParentNode.LocalName == "PrevEmp" &&
                    (InvalidNode.LocalName == "TaxablePay" || InvalidNode.LocalName == "Tax"));
            
        }

		/// <summary>
		/// Handles the error by returning null - i.e. suppressing it.
		/// </summary>
		protected override bool Ignore
		{
			get { return true; }
		}
	}
}
