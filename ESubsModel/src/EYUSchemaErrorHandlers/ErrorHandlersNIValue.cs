/*
 * Supplies friendlier schema error messages for the figures under an NIlettersAndValues element.
 * The abstract ErrorHandlerNILettersAndValues claims an invalid node when its local name equals
 * the subclass's NodeName and its direct parent is NIlettersAndValues. Each concrete handler
 * supplies that node name together with a DisplayName. All handlers are rooted at EmployeeDetails
 * through the shared constructor.
 */
using ESubs.Model;

namespace EYUSchemaErrorHandlers
{
    public abstract class ErrorHandlerNILettersAndValues : SchemaErrorHandlerEmployee
    {
        /// <summary>
        /// Every subclass gets the same EmployeeDetails root through this constructor.
        /// </summary>
        public ErrorHandlerNILettersAndValues()
            : base("EmployeeDetails")
        {
        }

        /// <summary>
        /// Exact, case-sensitive local name of the element that a subclass handles.
        /// </summary>
        protected abstract string NodeName { get; }

        protected override bool HandlesInvalidNode()
        {
            // For example, an invalid AtLEL directly under NIlettersAndValues goes to
            // ErrorHandlerNIValueAtLEL. An AtLEL nested one level deeper does not match, because
            // only the immediate parent is checked.
            return InvalidNode.LocalName == NodeName && InvalidNode.ParentNode.LocalName == "NIlettersAndValues";
        }
    }

    public class ErrorHandlerNIValueAtLEL : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName
        {
            get { return "AtLEL"; }
        }

        protected override string DisplayName
        {
            get { return "earnings at the Lower Earnings Limit"; }
        }
    }

    public class ErrorHandlerNIValueLELToPT : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName
        {
            get { return "LELtoPT"; }
        }

        protected override string DisplayName
        {
            get { return "earnings up to the Primary Threshold"; }
        }
    }

    public class ErrorHandlerNIValuePTToUAP : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName
        {
            get { return "PTtoUAP"; }
        }

        protected override string DisplayName
        {
            get { return "earnings up to the Upper Accrual Point"; }
        }
    }

    public class ErrorHandlerNIValueUAPtoUEL : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName
        {
            get { return "UAPtoUEL"; }
        }

        protected override string DisplayName
        {
            get { return "earnings up to the Upper Earnings Limit"; }
        }
    }

    public class ErrorHandlerNIPaySubjectToNIC : ErrorHandlerNILettersAndValues
    {
        protected override string NodeName
        {
            get { return "PaySubjectToNIC"; }
        }

        protected override string DisplayName
        {
            get { return "pay subject to NIC"; }
        }
    }
}
