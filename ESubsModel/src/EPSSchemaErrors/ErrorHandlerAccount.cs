
/*
 * Claims invalid nodes whose local name is exactly Account and sets Ignore to true, supplying no
 * display name or location.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerAccount : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "Account";
        }

        protected override bool Ignore
        {
            get
            {
                return true;
            }
        }
    }
}
