using ESubs.Model;

namespace EYUSchemaErrorHandlers
{
    /// <summary>
    /// This handler provides a more user-friendly error message for errors in the partner forename.
    /// </summary>
    public class ErrorHandlerPartnerForenames : SchemaErrorHandlerEmployee
    {
        public ErrorHandlerPartnerForenames()
            : base("EmployeeDetails")
        {
        }

        protected override bool HandlesInvalidNode()
        {
            // The forename match ignores case, so "Fore" and "FORE" count too; the ancestor check
            // keeps the employee's own forename for its own handler.
            return InvalidNode.LocalName.ToLowerInvariant() == "fore" && HasAncestorWithName(InvalidNode, "PartnerDetails");
        }

        protected override string DisplayName
        {
            get { return "partner forename"; }
        }
    }
}
