
/*
 * Claims an invalid node whose local name is exactly AnnualAllce, with no parent check, and
 * supplies the label Apprenticeship Levy annual allowance with Company as its location.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerApprenticeshipLevyAllowance : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "AnnualAllce";
        }

        protected override string DisplayName
        {
            get
            {
                return "Apprenticeship Levy annual allowance";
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
