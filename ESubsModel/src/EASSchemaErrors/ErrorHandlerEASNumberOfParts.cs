/*
 * Schema-error handler that claims invalid nodes whose local name is "NumberOfParts", in any
 * namespace. It supplies the display name and location shown for them.
 */
namespace ESubs.Model.EASSchemaErrors
{
    public class ErrorHandlerEASNumberOfParts : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return InvalidNode.LocalName == "NumberOfParts";
        }

        protected override string DisplayName
        {
            get { return "Number of Parts"; }
        }

        protected override string Location
        {
            get { return "Employer Alignment Submission"; }
        }
    }
}
