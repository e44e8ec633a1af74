/*
 * Claims any invalid node whose local name is exactly OldPayrollId, with no parent check, and
 * labels it Previous Payroll ID through the RTI employee base.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public class ErrorHandlerPreviousPayrollID : SchemaErrorHandlerRTIEmployee
    {
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == "OldPayrollId";
        }

        protected override string DisplayName
        {
            get
            {
                return "Previous Payroll ID";
            }
        }
    }
}
