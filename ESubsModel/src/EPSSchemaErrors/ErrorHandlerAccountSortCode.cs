
/*
 * Claims an invalid node whose local name is exactly SortCode, compared case-sensitively and
 * without a parent check, and supplies the label Sort Code under Company.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerAccountSortCode : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "SortCode";
        }

        protected override string DisplayName
        {
            get
            {
                return "Sort Code";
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
