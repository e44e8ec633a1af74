namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P14 SCON element
	/// </summary>    
    public class ErrorHandlerSCON : SchemaErrorHandlerP14
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // Matches on the local name alone, under the P14 root set by the base.
            return InvalidNode.LocalName == "SCON";
        }

		/// <summary>
		/// The error code reported with the SCON message.
		/// </summary>
		protected override string Code
		{
			get { return "sgc1016"; }
		}

		protected override string DisplayName
		{
            get { return "SCON"; }
		}
	}
}
