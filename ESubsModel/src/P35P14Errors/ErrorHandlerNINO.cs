namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the Main NINO element
	/// </summary>
	public class ErrorHandlerNINO : SchemaErrorHandlerP14
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // Matches on the local name alone.
            return InvalidNode.LocalName == "NINO";
        }

      	/// <summary>
      	/// Code, Description and DisplayName are all defined here, yet Ignore below returns true.
      	/// </summary>
      	protected override string Code
		{
			get { return "sgc1004"; }
		}

        protected override string Description
        {
            get
            {
                return
                    "The National Insurance Number is invalid.  Please correct the National Insurance Number before you continue.";
            }
        }

   		protected override string DisplayName
		{
            get { return "NINO"; }
		}

        /// <summary>
        /// Always true, so NINO errors are suppressed despite the wording defined above.
        /// </summary>
        protected override bool Ignore
        {
            get { return true;  }
        }
    }
}
