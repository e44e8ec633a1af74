namespace ESubs.Model.P35P14Errors
{
    /// <summary>
    /// This handles errors related to the P14 NIC Earnings elements
    /// </summary>   
    public class ErrorHandlerNICEarnings : SchemaErrorHandlerP14
    {
        /// <summary>
        /// Indicates whether this ErrorHandler deals with the invalid schema node
        /// </summary>
        /// <returns>True if this ErrorHandler deals with the invalid schema node, false otherwise.</returns>
        protected override bool HandlesInvalidNode()
        {
            // Matches any of the seven earnings band elements by local name. Their parent element
            // is not checked.
            return (InvalidNode.LocalName == "AtLEL" || InvalidNode.LocalName == "LELtoET"
                || InvalidNode.LocalName == "ETtoUAP" || InvalidNode.LocalName == "UAPtoUEL"
                || InvalidNode.LocalName == "ETtoUEL" || InvalidNode.LocalName == "LELtoPT"
                || InvalidNode.LocalName == "PTtoUAP");
        }

        /// <summary>
        /// Handles the error by returning null - i.e. suppressing it.
        /// </summary>
        protected override bool Ignore
        {
            // Always true, so errors on all seven band elements are suppressed.
            get { return true; }
        }
    }
}
