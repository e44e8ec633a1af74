
/*
 * Matches an invalid node whose local name is exactly UniquePartID, so any namespace prefix is
 * ignored, and supplies the label Unique Part ID with Employer Alignment Submission as its
 * location.
 */
namespace ESubs.Model.EASSchemaErrors
{
    public class ErrorHandlerEASUniquePartID : SchemaErrorHandler
    {

        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "UniquePartID";
        }

        protected override string DisplayName
        {
            get
            {
                return "Unique Part ID";
            }
        }

        protected override string Location
        {
            get
            {
                return "Employer Alignment Submission";
            }
        }
    }
}
