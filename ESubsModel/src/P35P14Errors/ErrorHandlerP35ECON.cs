using ESubs.Model.Interfaces;

namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P35 ECON element
	/// </summary>
	public class ErrorHandlerP35ECON : SchemaErrorHandlerP35
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // Matches on the local name alone. The location prefix comes from the P35 base.
            return InvalidNode.LocalName == "ECON";
        }

        /// <summary>
        /// The error code reported with the ECON message.
        /// </summary>
        protected override string Code
        {
            get { return "sgc1014"; }
        }

        protected override string DisplayName
        {
            get { return "ECON"; }
        }

    }
}
