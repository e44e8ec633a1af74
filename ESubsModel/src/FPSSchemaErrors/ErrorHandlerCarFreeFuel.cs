/*
 * Maps invalid children of a FreeFuel element (the provided date, the cash equivalent and the
 * withdrawn date) to display names. A node matches only when its local name equals NodeName and
 * its direct parent's local name is FreeFuel.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public abstract class ErrorHandlerCarFreeFuel : SchemaErrorHandlerRTIEmployee
    {
        protected abstract string NodeName { get; }

        /// <summary>
        /// Both checks are exact, case-sensitive string comparisons; the parent is only consulted
        /// once the name matches.
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == NodeName &&
                this.InvalidNode.ParentNode.LocalName == "FreeFuel";
        }
    }

    public class ErrorHandlerCarFreeFuelProvidedDate : ErrorHandlerCarFreeFuel
    {
        protected override string NodeName { get { return "Provided"; } }
        protected override string DisplayName
        {
            get
            {
                return "car free fuel provided date";
            }
        }
    }

    public class ErrorHandlerCarFreeFuelCashEquivalent : ErrorHandlerCarFreeFuel
    {
        /// <summary>
        /// Shares the name CashEquiv with the car handler; only a FreeFuel parent sends such a node
        /// here.
        /// </summary>
        protected override string NodeName { get { return "CashEquiv"; } }
        protected override string DisplayName
        {
            get
            {
                return "car free fuel cash equivalent value";
            }
        }
    }

    public class ErrorHandlerCarFreeFuelWithdrawndDate : ErrorHandlerCarFreeFuel
    {
        protected override string NodeName { get { return "Withdrawn"; } }
        protected override string DisplayName
        {
            get
            {
                return "car free fuel withdrawn date";
            }
        }
    }
}
