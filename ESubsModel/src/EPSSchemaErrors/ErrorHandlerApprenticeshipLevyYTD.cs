
/*
 * Claims an invalid node whose local name is exactly LevyDueYTD, with no parent check, and
 * supplies the label Apprenticeship Levy year to date value with Company as its location.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerApprenticeshipLevyYTD : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "LevyDueYTD";
        }

        protected override string DisplayName
        {
            get
            {
                return "Apprenticeship Levy year to date value";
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
