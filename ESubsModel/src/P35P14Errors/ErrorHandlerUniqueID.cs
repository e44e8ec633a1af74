namespace ESubs.Model.P35P14Errors
{
    /// <summary>
    /// This handles errors related to the UniqueID element in P14 parts
    /// </summary>
    public class ErrorHandlerUniqueID : SchemaErrorHandler
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // This class derives from SchemaErrorHandler directly, so no root element name is
            // passed.
            return InvalidNode.LocalName == "UniqueID";
        }

        protected override string DisplayName
        {
            get { return "Unique ID"; }
        }

        /// <summary>
        /// Fixed text; the node's ancestors are not consulted.
        /// </summary>
        protected override string Location
        {
            get
            {
                return "P14 Part submission";
            }
        }
    }
}
