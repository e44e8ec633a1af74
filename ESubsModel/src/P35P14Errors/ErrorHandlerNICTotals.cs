namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P14 NIC Totals elements
	/// </summary>   
	public class ErrorHandlerNICTotals : SchemaErrorHandlerP14
	{
		/// <summary>
		/// Indicates whether this ErrorHandler deals with the invalid schema node
		/// </summary>
		/// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
		protected override bool HandlesInvalidNode()
		{
			// Both and Emp match only when their parent is NICs. Elements with the same names
			// elsewhere are not matched.
			return 
                InvalidNode.ParentNode.LocalName == "NICs" &&
                (InvalidNode.LocalName == "Both" || InvalidNode.LocalName == "Emp");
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
