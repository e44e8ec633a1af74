
/*
 * Claims an invalid node whose local name is exactly BuildingSocRef, with no check on its parent,
 * and supplies the label Building Society Reference with Company as its location.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerAccountBuildingSocRef : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "BuildingSocRef";
        }

        protected override string DisplayName
        {
            get
            {
                return "Building Society Reference";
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
