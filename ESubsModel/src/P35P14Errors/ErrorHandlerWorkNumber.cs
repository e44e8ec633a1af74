namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P14 WkNo element
	/// </summary>   
	public class ErrorHandlerWorkNumber : SchemaErrorHandlerP14
	{
		/// <summary>
		/// Indicates whether this ErrorHandler deals with the invalid schema node
		/// </summary>
		/// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
		protected override bool HandlesInvalidNode()
		{
			// The P14 works number element is WkNo, not WorksNumber as in the MOV handler.
			return InvalidNode.LocalName == "WkNo";
		}

		protected override string Code
		{
			get { return "sgs0083"; }
		}

        /// <summary>
        /// Written as two words here, unlike "worksnumber" in the MOV handler.
        /// </summary>
        protected override string DisplayName
		{
            get { return "works number";  }
		}
	}
}
