using ESubs.Model;

namespace EYUSchemaErrorHandlers
{
    /// <summary>
    /// This handler provides a more user-friendly error message for errors in the partner surname.
    /// </summary>
    public class ErrorHandlerPartnerSurname : SchemaErrorHandlerEmployee
    {
        public ErrorHandlerPartnerSurname()
            : base("EmployeeDetails")
        {
        }

        protected override bool HandlesInvalidNode()
        {
            // The match is case-sensitive, so only "Sur" is claimed; the ancestor check keeps the
            // employee's own surname for its own handler.
            return InvalidNode.LocalName == "Sur" && HasAncestorWithName(InvalidNode, "PartnerDetails");
        }

        protected override string DisplayName
        {
            get { return "partner surname"; }
        }
    }
}
