/*
 * Claims forename nodes, matched case-insensitively on the local name fore, for which
 * HasAncestorWithName finds PartnerDetails, and labels them partner forename.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public class ErrorHandlerPartnerForenames : SchemaErrorHandlerRTIEmployee
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName.ToLowerInvariant() == "fore" && HasAncestorWithName(this.InvalidNode, "PartnerDetails");
        }

        protected override string DisplayName
        {
            get
            {
                return "partner forename";
            }
        }
    }
}
