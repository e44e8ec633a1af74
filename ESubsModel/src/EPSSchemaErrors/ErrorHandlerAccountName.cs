
/*
 * Claims an invalid node whose local name is exactly AccountHoldersName, with no parent check, and
 * supplies the label Bank Account Holder's Name with Company as its location.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerAccountName : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "AccountHoldersName";
        }

        protected override string DisplayName
        {
            get
            {
                return "Bank Account Holder's Name";
            }
        }

        protected override string Location
        {
            get
            {
                return "Company";
            }
        }
    }
}
