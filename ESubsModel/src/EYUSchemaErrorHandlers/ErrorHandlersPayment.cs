/*
 * Supplies friendlier schema error messages for the year-to-date figures under a Payment element.
 * The abstract ErrorHandlerPayment claims an invalid node when its local name equals the
 * subclass's NodeName and its direct parent is Payment. Each concrete handler adds only that node
 * name and a DisplayName. All handlers are rooted at EmployeeDetails through the shared base
 * constructor.
 */
using ESubs.Model;

namespace EYUSchemaErrorHandlers
{
    public abstract class ErrorHandlerPayment : SchemaErrorHandlerEmployee
    {
        /// <summary>
        /// Every payment handler shares this EmployeeDetails root, so subclasses declare no
        /// constructor of their own.
        /// </summary>
        public ErrorHandlerPayment()
            : base("EmployeeDetails")
        {
        }

        /// <summary>
        /// Element name matched exactly and case-sensitively against the invalid node's local name.
        /// </summary>
        protected abstract string NodeName { get; }

        protected override bool HandlesInvalidNode()
        {
            // For example, an invalid SSP whose parent is Payment goes to ErrorHandlerSSP. A node
            // named ssp, or an SSP under some other parent, is left for other handlers.
            return InvalidNode.LocalName == NodeName && InvalidNode.ParentNode.LocalName == "Payment";
        }
    }

    /// <summary>
    /// The concrete handlers differ only in NodeName and DisplayName; covering another Payment
    /// child needs just these two overrides.
    /// </summary>
    public class ErrorHandlerTaxablePay : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "TaxablePay"; }
        }

        protected override string DisplayName
        {
            get { return "taxable pay to date figure"; }
        }
    }

    public class ErrorHandlerStudentLoanRecovered : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "StudentLoanRecovered"; }
        }

        protected override string DisplayName
        {
            get { return "student loan repayment figure"; }
        }
    }

    public class ErrorHandlerSSP : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "SSP"; }
        }

        protected override string DisplayName
        {
            get { return "Statutory Sick Pay (SSP) year to date"; }
        }
    }

    public class ErrorHandlerSMP : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "SMP"; }
        }

        protected override string DisplayName
        {
            get { return "Statutory Maternity Pay (SMP) year to date"; }
        }
    }

    public class ErrorHandlerOSPP : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "OSPP"; }
        }

        protected override string DisplayName
        {
            get { return "Ordinary Statutory Paternity Pay (OSPP) year to date"; }
        }
    }

    public class ErrorHandlerSAP : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "SAP"; }
        }

        protected override string DisplayName
        {
            get { return "Statutory Adoption Pay (SAP) year to date"; }
        }
    }

    public class ErrorHandlerASPP : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "ASPP"; }
        }

        protected override string DisplayName
        {
            get { return "Additional Statutory Paternity pay (ASPP) year to date"; }
        }
    }

    public class ErrorHandlerDRincome : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "DRincome"; }
        }

        protected override string DisplayName
        {
            get { return "Disguised Remuneration Income"; }
        }
    }

    public class ErrorHandlerPostgradLoanRecovered : ErrorHandlerPayment
    {
        protected override string NodeName
        {
            get { return "PostgradLoanRecovered"; }
        }

        protected override string DisplayName
        {
            get { return "Post Graduate Loan Recovered"; }
        }
    }
}
