/*
 * Handles schema errors on the principal contact's surname. The surname element must sit under a
 * Principal ancestor, and the error is reported under the fixed location "Contact details".
 */
namespace ESubs.Model
{
    public abstract class SchemaErrorHandlerPrincipal : SchemaErrorHandler
    {
        protected override string Location
        {
            get { return "Contact details"; }
        }
    }

    public class ErrorHandlerPrincipalSurname : SchemaErrorHandlerPrincipal
    {
        protected override bool HandlesInvalidNode()
        {
            return ((InvalidNode.LocalName.ToLowerInvariant() == "sur")
                && (HasAncestorWithName(InvalidNode, "Principal")));
        }

        protected override string DisplayName { get { return "surname"; } }
        protected override string Code { get { return "sgs0193"; } }
    }
}
