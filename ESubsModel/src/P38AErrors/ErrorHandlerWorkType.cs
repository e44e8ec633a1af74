namespace ESubs.Model.P38AErrors
{
    /// <summary>
    /// Schema error handler for P38A employee
    /// </summary>
    public abstract class SchemaErrorHandlerP38AEmployee : SchemaErrorHandlerEmployee
    {
        /// <summary>
        /// Instantiates a P38A Employee error handler
        /// </summary>
        public SchemaErrorHandlerP38AEmployee()
            : base("Employee") { }
    }

    /// <summary>
    /// Schema error handler for work type
    /// </summary>
    public class ErrorHandlerWorkType : SchemaErrorHandlerP38AEmployee
    {
        /// <summary>
        /// Determines whether the invalid node is this type of error
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            // Matches on the local name alone, under the Employee root set by the P38A base.
            return (InvalidNode.LocalName == "WorkType");
        }

        /// <summary>
        /// Lower-case text shown in place of the element name.
        /// </summary>
        protected override string DisplayName
        {
            get { return "work type"; }
        }

        /// <summary>
        /// The error code reported with the work type message.
        /// </summary>
        protected override string Code
        {
            get { return "sgs0144"; }
        }
    }


    /// <summary>
    /// Schema error handler for total pay
    /// </summary>
    public class ErrorHandlerTotalPay : SchemaErrorHandlerP38AEmployee
    {
        /// <summary>
        /// Determines whether the invalid node is this type of error
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            // The element is named Pay, but the message calls it "total pay". Any element named
            // Pay that reaches this handler matches.
            return (InvalidNode.LocalName == "Pay");
        }

        protected override string DisplayName
        {
            get { return "total pay"; }
        }

        /// <summary>
        /// The error code reported with the total pay message.
        /// </summary>
        protected override string Code
        {
            get { return "sgs0006"; }
        }
    }
}
