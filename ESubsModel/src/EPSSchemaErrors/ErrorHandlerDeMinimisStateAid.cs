
/*
 * Claims an invalid node whose local name is exactly DeMinimisStateAid, with no parent check, and
 * supplies the label DeMinimis State Aid with Company as its location.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerDeMinimisStateAid : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "DeMinimisStateAid";
        }

        protected override string DisplayName
        {
            get
            {
                return "DeMinimis State Aid";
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
