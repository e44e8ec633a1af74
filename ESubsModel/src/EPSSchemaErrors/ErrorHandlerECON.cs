
/*
 * Claims an invalid node whose local name is exactly ECON and, instead of a display name,
 * overrides Description with a fixed sentence, so the node's own value never appears in it; the
 * location is Company.
 */
namespace ESubs.Model.EPSSchemaErrors
{
    public class ErrorHandlerECON : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "ECON";
        }

        protected override string Description
        {
            get
            {
                return "The ECON is invalid. Please check the ECON issued by Revenue & Customs and enter the correct number before you continue.";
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
