using ESubs.Model.Interfaces;

namespace ESubs.Model.P46CarErrors
{
	/// <summary>
	/// This handles errors related to the CarDetails element
	/// </summary>   
	public class ErrorHandlerCarDetails : SchemaErrorHandler
    {
        /// <summary>
        /// Handles the error by returning null - i.e. suppressing it.
        /// </summary>
        protected override bool Ignore
        {
            // Always suppressed. This class derives from SchemaErrorHandler directly, so no root
            // element name is supplied.
            get { return true; }
        }

        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // Only the CarDetails element itself matches, not errors in its child elements.
            return InvalidNode.LocalName == "CarDetails";
        }
    }
}
