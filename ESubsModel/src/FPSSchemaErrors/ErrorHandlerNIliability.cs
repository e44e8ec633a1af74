/*
 * Handles invalid National Insurance liability values: the director appointment period, employer
 * NIC for the period and for the year to date, and employee contributions. Unlike the other
 * parent-checked bases, a node matches when its parent is either NIliability or
 * NIlettersAndValues. Subclasses supply a display name, except the director handler, which builds
 * a Description that quotes the node's own text.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public abstract class ErrorHandlerNIliability : SchemaErrorHandlerRTIEmployee
    {
        protected abstract string NodeName { get; }

        /// <summary>
        /// The two parent names are alternatives, but the node name must still equal NodeName
        /// exactly.
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == NodeName &&
                (this.InvalidNode.ParentNode.LocalName == "NIliability" ||
                 this.InvalidNode.ParentNode.LocalName == "NIlettersAndValues");
        }
    }

    public class ErrorHandlerDirectorWeekMonthNumber : ErrorHandlerNIliability
    {
        protected override string NodeName { get { return "WkMonthNoAppt"; } }
        protected override string Description
        {
            get
            {
                // InnerText is read each time Description is read, so the message reflects the
                // current value; for example, 54 gives "The value 54 is not valid."
                return "Tax week / month of director appointment: The value " + InvalidNode.InnerText + " is not valid.";
            }
        }
    }

    public class ErrorHandlerTotalEmployerNIC : ErrorHandlerNIliability
    {
        protected override string NodeName { get { return "TotalEmpNIC"; } }
        protected override string DisplayName
        {
            get
            {
                return "total employer NIC value for this period";
            }
        }
    }

    public class ErrorHandlerTotalEmployerNICYTD : ErrorHandlerNIliability
    {
        protected override string NodeName { get { return "TotalEmpNICYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "total employer NIC value for the year to date";
            }
        }
    }

    public class ErrorHandlerEmployeeNIC : ErrorHandlerNIliability
    {
        protected override string NodeName { get { return "EmpeeContribns"; } }
        protected override string DisplayName
        {
            get
            {
                return "employee NIC contributions for this period";
            }
        }
    }

    public class ErrorHandlerEmployeeNICYTD : ErrorHandlerNIliability
    {
        protected override string NodeName { get { return "EmpeeContribnsYTD"; } }
        protected override string DisplayName
        {
            get
            {
                return "total employee NIC contributions for the year to date";
            }
        }
    }
}
