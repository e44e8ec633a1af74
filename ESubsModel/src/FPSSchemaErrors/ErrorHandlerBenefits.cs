/*
 * Matches an element by its own local name and by the local name of its direct parent, Benefits,
 * with each concrete subclass naming the element through NodeName.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public abstract class ErrorHandlerBenefits : SchemaErrorHandlerRTIEmployee
    {
        protected abstract string NodeName { get; }

        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == NodeName &&
                this.InvalidNode.ParentNode.LocalName == "Benefits";
        }
    }

    /// <summary>
    /// Claims a Car element directly under Benefits and sets Ignore; the Car element's own children
    /// are matched by the ErrorHandlerCar subclasses instead.
    /// </summary>
    public class ErrorHandlerCarCount : ErrorHandlerBenefits
    {
        protected override string NodeName { get { return "Car"; } }

        protected override bool Ignore
        {
            get
            {
                return true;
            }
        }
    }
}
