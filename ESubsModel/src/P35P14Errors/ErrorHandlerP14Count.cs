/*
 * Handles schema errors found on any element named P14Count.
 */
namespace ESubs.Model.P35P14Errors
{
    public class ErrorHandlerP14Count : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return InvalidNode.LocalName == "P14Count";
        }

        /// <summary>
        /// Always true, so each matched P14Count error is suppressed.
        /// </summary>
        protected override bool Ignore
        {
            get { return true; }
        }
    }
}
