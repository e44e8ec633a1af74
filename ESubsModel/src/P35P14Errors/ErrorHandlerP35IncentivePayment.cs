using ESubs.Model.Interfaces;

namespace ESubs.Model.P35P14Errors
{
	/// <summary>
	/// This handles errors related to the P35 IncentivePayment element
	/// </summary>
	public class ErrorHandlerP35IncentivePayment : SchemaErrorHandlerP35
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // Matches any element named IncentivePayment that reaches this handler.
            return InvalidNode.LocalName == "IncentivePayment";
        }


        /// <summary>
        /// Always true, so IncentivePayment errors are suppressed and the P35 location is never
        /// shown for them.
        /// </summary>
        protected override bool Ignore
        {
            get
            {
                return true;
            }

          
        }

    }
}
