/*
 * Maps invalid values held directly under a Payment element to readable text: dates, week and
 * month numbers, periods covered, pay and deduction figures, benefit and NIC amounts, pension
 * contributions, loan repayments, tax, and statutory pay year-to-date figures. The abstract base
 * matches a node when its local name equals the subclass's NodeName and its immediate parent's
 * local name is Payment, both compared exactly. Most subclasses only give a DisplayName, while the
 * week number, month number and periods covered handlers build a Description that embeds the
 * node's current InnerText. Supporting another Payment child takes one more subclass with the
 * exact element name.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public abstract class ErrorHandlerPayment : SchemaErrorHandlerRTIEmployee
    {
        /// <summary>
        /// Must equal the element's local name exactly, including case, for example PmtDate or
        /// DednsFromNetPay; a wrong letter means the handler never matches.
        /// </summary>
        protected abstract string NodeName { get; }

        /// <summary>
        /// The name is checked first, and ParentNode is only read when the name matches.
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == NodeName &&
                this.InvalidNode.ParentNode.LocalName == "Payment";
        }
    }

    /// <summary>
    /// Claims only a BacsHashCode directly under Payment; the same name under another parent is not
    /// claimed here.
    /// </summary>
    public class ErrorHandlerBACSHash : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "BacsHashCode"; } }
        protected override string DisplayName
        {
            get
            {
                return "BACS hash code";
            }
        }
    }

    public class ErrorHandlerPaymentDate : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "PmtDate"; } }
        protected override string DisplayName
        {
            get
            {
                return "payment date";
            }
        }
    }

    /// <summary>
    /// No DisplayName is given; the Description is built when read, so InnerText 54 yields "The
    /// payment week number 54 is not valid."
    /// </summary>
    public class ErrorHandlerPaymentWeekNumber : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "WeekNo"; } }
        protected override string Description
        {
            get
            {
                return "The payment week number " + InvalidNode.InnerText + " is not valid.";
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as the week number handler; for example, InnerText 13 yields "The
    /// payment month number 13 is not valid."
    /// </summary>
    public class ErrorHandlerPaymentMonthNumber : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "MonthNo"; } }

        protected override string Description
        {
            get
            {
                return "The payment month number " + InvalidNode.InnerText + " is not valid.";
            }
        }
    }

    /// <summary>
    /// Supplies both a DisplayName and a Description; the Description quotes the node text, so 0
    /// yields "The payment periods covered value 0 is not valid."
    /// </summary>
    public class ErrorHandlerPaymentPeriodsCovered : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "PeriodsCovered"; } }

        protected override string DisplayName
        {
            get
            {
                return "Periods Covered";
            }
        }

        protected override string Description
        {
            get
            {
                return "The payment periods covered value " + InvalidNode.InnerText + " is not valid.";
            }
        }
    }

    /// <summary>
    /// The element name must stay spelled NonTaxOrNICPmt, with NIC in capitals, because matching is
    /// case-sensitive.
    /// </summary>
    public class ErrorHandlerNonTaxPayment : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "NonTaxOrNICPmt"; } }
        protected override string DisplayName
        {
            get
            {
                return "payments not subject to tax or NICs figure";
            }
        }
    }

    public class ErrorHandlerDeductionsFromNetPay : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "DednsFromNetPay"; } }
        protected override string DisplayName
        {
            get
            {
                return "deductions from net pay";
            }
        }
    }

    public class ErrorHandlerPayAfterStatDeductions : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "PayAfterStatDedns"; } }
        protected override string DisplayName
        {
            get
            {
                return "pay after statutory deductions figure";
            }
        }
    }

    /// <summary>
    /// The three benefit figures that follow are sibling elements under Payment, with one handler
    /// and one label each.
    /// </summary>
    public class ErrorHandlerBenefitsTaxedViaPayroll : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "BenefitsTaxedViaPayroll"; } }
        protected override string DisplayName
        {
            get
            {
                return "benefits taxed via payroll figure";
            }
        }
    }

    public class ErrorHandlerBenefitsSubjectToClass1NIC : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "BenefitsSubjectToClass1NIC"; } }
        protected override string DisplayName
        {
            get
            {
                return "benefits subject to Class 1 NIC figure";
            }
        }
    }

    public class ErrorHandlerBenefitsNotSubjectToClass1NIC : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "BenefitsNotSubjectToClass1NIC"; } }
        protected override string DisplayName
        {
            get
            {
                return "benefits not subject to Class 1 NIC figure";
            }
        }
    }

    /// <summary>
    /// C1ANICtermination and C1ANICterminationYTD are distinct element names, each with its own
    /// handler, and the lower-case "termination" must be kept in both NodeName values.
    /// </summary>
    public class ErrorHandlerC1ANICTermination : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "C1ANICtermination"; } }
        protected override string DisplayName
        {
            get
            {
                return "class 1A NIC termination figure";
            }
        }
    }

    public class ErrorHandlerC1ANICTerminationYTD : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "C1ANICterminationYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "class 1A NIC termination YTD figure";
            }
        }
    }

    /// <summary>
    /// Pension contributions paid and not paid under net pay arrangements are separate elements,
    /// handled by this class and by ErrorHandlerEmployeePensionContributionsNotPaid.
    /// </summary>
    public class ErrorHandlerEmployeePensionContributionsPaid : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "EmpeePenContribnsPaid"; } }
        protected override string DisplayName
        {
            get
            {
                return "value of employee pension contributions that are paid under 'net pay arrangements'";
            }
        }
    }

    public class ErrorHandlerItemsSubjectToClass1NIC : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "ItemsSubjectToClass1NIC"; } }
        protected override string DisplayName
        {
            get
            {
                return "value of items subject to Class 1 NIC but not taxed under PAYE (excluding pension contributions)";
            }
        }
    }

    public class ErrorHandlerEmployeePensionContributionsNotPaid : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "EmpeePenContribnsNotPaid"; } }
        protected override string DisplayName
        {
            get
            {
                return "value of employee pension contributions that are not paid under 'net pay arrangements'";
            }
        }
    }

    /// <summary>
    /// These are the per-payment loan recoveries; the to-date loan totals sit under FiguresToDate
    /// and are claimed by the handlers in that group, not here.
    /// </summary>
    public class ErrorHandlerStudentLoanRecovered : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "StudentLoanRecovered"; } }
        protected override string DisplayName
        {
            get
            {
                return "student loan repayment figure";
            }
        }
    }

    public class ErrorHandlerPostgradLoanRecovered : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "PostgradLoanRecovered"; } }
        protected override string DisplayName
        {
            get
            {
                return "post graduate loan repayment figure";
            }
        }
    }

    /// <summary>
    /// A single element covers both tax deducted and tax refunded, so one label serves either
    /// direction.
    /// </summary>
    public class ErrorHandlerTaxDeductedOrRefunded : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "TaxDeductedOrRefunded"; } }
        protected override string DisplayName
        {
            get
            {
                return "tax deducted or refunded";
            }
        }
    }

    /// <summary>
    /// The statutory pay year-to-date handlers from here to ShPP and SPBP share one shape,
    /// differing only in element name and label.
    /// </summary>
    public class ErrorHandlerSSPYTD : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "SSPYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "Statutory Sick Pay (SSP) year to date";
            }
        }
    }

    public class ErrorHandlerSMPYTD : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "SMPYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "Statutory Maternity Pay (SMP) year to date";
            }
        }
    }

    public class ErrorHandlerSAPYTD : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "SAPYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "Statutory Adoption Pay (SAP) year to date";
            }
        }
    }

    public class ErrorHandlerSPPYTD : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "SPPYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "Statutory Paternity Pay (SPP) year to date";
            }
        }
    }

    /// <summary>
    /// ShPPYTD mixes upper and lower case, and the comparison is case-sensitive, so the lower-case
    /// h must stay.
    /// </summary>
    public class ErrorHandlerShPPYTD : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "ShPPYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "Shared Parental Pay (ShPP) year to date";
            }
        }
    }

    public class ErrorHandlerSPBPYTD : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "SPBPYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "Statutory Parental Bereavement Pay (SPBP) year to date";
            }
        }
    }

    public class ErrorHandlerDRincome : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "DRincome"; } }
        protected override string DisplayName
        {
            get
            {
                return "Disguised Remuneration Income";
            }
        }
    }

    /// <summary>
    /// Class1ANICsYTD is a different element from C1ANICterminationYTD and carries its own label.
    /// </summary>
    public class ErrorHandlerClass1ANICsYTD : ErrorHandlerPayment
    {
        protected override string NodeName { get { return "Class1ANICsYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "class 1A NICs YTD figure";
            }
        }
    }
}
