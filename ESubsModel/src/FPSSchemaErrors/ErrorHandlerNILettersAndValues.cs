/*
 * Handles invalid National Insurance earnings bands and related values held directly under an
 * NIlettersAndValues element. The base matches on local name and parent, and subclasses supply the
 * names and labels. One subclass adds Cleanse, which rewrites a negative pay-subject-to-NIC value
 * to zero, and SCON nodes are set to be ignored.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public abstract class ErrorHandlerNILettersAndValues : SchemaErrorHandlerRTIEmployee
    {
        protected abstract string NodeName { get; }

        /// <summary>
        /// The parent name must be spelled NIlettersAndValues exactly, including its lower-case
        /// letters, because the comparison is case-sensitive.
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == NodeName &&
                this.InvalidNode.ParentNode.LocalName == "NIlettersAndValues";
        }
    }

    public class ErrorHandlerNIValueAtLEL : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName { get { return "AtLELYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "earnings at the Lower Earnings Limit";
            }
        }
    }

    public class ErrorHandlerNIValueLELToPT : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName { get { return "LELtoPTYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "earnings up to the Primary Threshold";
            }
        }
    }

    public class ErrorHandlerNIValuePTToUAP : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName { get { return "PTtoUAPYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "earnings up to the Upper Accrual Point";
            }
        }
    }

    public class ErrorHandlerNIValueUAPtoUEL : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName { get { return "UAPtoUELYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "earnings up to the Upper Earnings Limit";
            }
        }
    }

    /// <summary>
    /// Uses the same label as the UAPtoUELYTD handler, so messages for both elements read the same.
    /// </summary>
    public class ErrorHandlerNIValuePTtoUEL : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName { get { return "PTtoUELYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "earnings up to the Upper Earnings Limit";
            }
        }
    }

    public class ErrorHandlerNIPaySubjectToNIC : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName { get { return "PaySubjectToNIC"; } }
        protected override string DisplayName
        {
            get
            {
                return "pay subject to NIC";
            }
        }
    }

    /// <summary>
    /// Inherits the PaySubjectToNIC node name and label, so it claims the same nodes and only adds
    /// Cleanse.
    /// </summary>
    public class ErrorHandlerNIPaySubjectToNIC_2013_1 : ErrorHandlerNIPaySubjectToNIC
    {
        public override bool Cleanse()
        {
            decimal value;

            // Parsing uses decimal.TryParse with the current culture; text that does not parse,
            // such as an empty value, leaves the node unchanged and returns false.
            if (decimal.TryParse(this.InvalidNode.InnerText, out value))
            {
                // Example: InnerText -12.50 parses, is reported as not non-negative, and is
                // replaced with 0.00, returning true; 5.00 is left as it is and false is returned.
                if (!MonetaryCalculator.IsNonNegative(value))
                {
                    this.InvalidNode.InnerText = "0.00";
                    return true;
                }
            }

            return false;
        }
    }

    public class ErrorHandlerSCON : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName { get { return "SCON"; } }

        /// <summary>
        /// SCON under NIlettersAndValues is set to be ignored and gets no display name.
        /// </summary>
        protected override bool Ignore
        {
            get
            {
                return true;
            }
        }
    }
}
