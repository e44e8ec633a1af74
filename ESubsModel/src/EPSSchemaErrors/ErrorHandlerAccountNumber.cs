
/*
 * Claims an invalid node whose local name is exactly AccountNo, with no parent check, and supplies
 * the label Bank Account Number with Company as its location.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerAccountNumber : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "AccountNo";
        }

        protected override string DisplayName
        {
            get
            {
                return "Bank Account Number";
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
