/*
 * Schema-error handler that claims invalid nodes with local name "EmailAddress". It supplies a
 * fixed description, location and code. The matching ignores the node's namespace.
 */
namespace ESubs.Model.GovTalkErrors
{
    public class ErrorHandlerEmailAddress : SchemaErrorHandler
    {
        protected override bool HandlesInvalidNode()
        {
            return InvalidNode.LocalName == "EmailAddress";
        }

        protected override string Description
        {
            get { return "The Email Address is formatted incorrectly or contains invalid characters. Please correct it before you continue."; }
        }

        protected override string Location
        {
            get { return "Sender Details"; }
        }

        protected override string Code
        {
            get { return "sgc1039"; }
        }
    }
}
