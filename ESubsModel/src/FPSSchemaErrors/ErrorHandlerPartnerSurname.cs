/*
 * Claims nodes whose local name is exactly Sur, case-sensitively, for which HasAncestorWithName
 * finds PartnerDetails, and labels them partner surname.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public class ErrorHandlerPartnerSurname : SchemaErrorHandlerRTIEmployee
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "Sur" && HasAncestorWithName(this.InvalidNode, "PartnerDetails");
        }

        protected override string DisplayName
        {
            get
            {
                return "partner surname";
            }
        }
    }
}
