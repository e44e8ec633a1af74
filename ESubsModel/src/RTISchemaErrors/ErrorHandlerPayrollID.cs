
/*
 * Claims nodes whose local name is exactly PayId, under any parent, and labels them Payroll ID via
 * the RTI employee base.
 */
namespace ESubs.Model.RTISchemaErrors
{
    public class ErrorHandlerPayrollID : SchemaErrorHandlerRTIEmployee
	{
		protected override bool HandlesInvalidNode() {
			return this.InvalidNode.LocalName == "PayId";
		}

		protected override string DisplayName
		{
			get
			{
				return "Payroll ID";
			}
		}
	}
}
