/*
 * Gives readable names to invalid year-to-date figures held directly under a FiguresToDate
 * element: student loan, postgraduate loan, taxable pay and total tax. The abstract base does the
 * matching on the node's local name plus its parent's local name, and each subclass contributes
 * only NodeName and DisplayName.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public abstract class ErrorHandlerFiguresToDate : SchemaErrorHandlerRTIEmployee
    {
        /// <summary>
        /// Exact local name of the figure element, compared case-sensitively.
        /// </summary>
        protected abstract string NodeName { get; }

        /// <summary>
        /// A StudentLoansTD or TaxablePay node under any parent other than FiguresToDate is not
        /// claimed by these handlers.
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == NodeName &&
                this.InvalidNode.ParentNode.LocalName == "FiguresToDate";
        }
    }

    public class ErrorHandlerStudentLoansTD : ErrorHandlerFiguresToDate
    {
        protected override string NodeName { get { return "StudentLoansTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "student loan repayments to date figure";
            }
        }
    }

    public class ErrorHandlerPostgradLoansTD : ErrorHandlerFiguresToDate
    {
        protected override string NodeName { get { return "PostgradLoansTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "post graduate loan repayments to date figure";
            }
        }
    }

    public class ErrorHandlerTaxablePay : ErrorHandlerFiguresToDate
    {
        protected override string NodeName { get { return "TaxablePay"; } }
        protected override string DisplayName
        {
            get
            {
                return "taxable pay to date figure";
            }
        }
    }

    public class ErrorHandlerTotalTax : ErrorHandlerFiguresToDate
    {
        protected override string NodeName { get { return "TotalTax"; } }
        protected override string DisplayName
        {
            get
            {
                return "total tax to date figure";
            }
        }
    }
}
