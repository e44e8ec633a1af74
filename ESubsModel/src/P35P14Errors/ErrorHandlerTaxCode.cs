namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P14 TaxCode element
	/// </summary>   
	public class ErrorHandlerTaxCode : SchemaErrorHandlerP14
	{
		/// <summary>
		/// Indicates whether this ErrorHandler deals with the invalid schema node
		/// </summary>
		/// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
		protected override bool HandlesInvalidNode()
		{
			// Code is a generic local name, so any element named Code that reaches this handler is
			// treated as the P14 tax code.
			return InvalidNode.LocalName == "Code";
		}

		protected override string Code
		{
			get { return "sgs0090"; }
		}

		/// <summary>
		/// The message tells the user to reprocess pay periods rather than edit the submission
		/// directly.
		/// </summary>
		protected override string Description
		{
			get
			{
				return
					"The tax code is invalid. An invalid tax code has been used when updating one or more pay periods. You must reprocess the period(s) in question with the correct tax code before you continue.";
			}
		}

        protected override string DisplayName
		{
            get { return "tax code";  }
		}
	}
}
