namespace ESubs.Model.P35P14Errors
{
    /// <summary>
    /// This handles errors related to the NumberOfParts element in P14 parts
    /// </summary>
    public class ErrorHandlerNumberOfParts : SchemaErrorHandler
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // This class derives from SchemaErrorHandler directly, so no root element name is
            // passed. Matching is by local name only.
            return InvalidNode.LocalName == "NumberOfParts";
        }

        /// <summary>
        /// There is no Code override, so the base class code applies.
        /// </summary>
        protected override string DisplayName
        {
            get { return "Number Of P14 Parts"; }
        }
    }
}
