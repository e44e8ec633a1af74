/*
 * Adapts the inherited payment error handling to the ASPPYTD node by overriding its node name and
 * readable display name.
 */
namespace ESubs.Model.FPSSchemaErrors
{
	public class ErrorHandlerASPPYTD : ErrorHandlerPayment
	{
		protected override string NodeName
		{
			get
			{
				return "ASPPYTD";
			}
		}
		protected override string DisplayName
		{
			get
			{
				return "Additional Statutory Paternity pay (ASPP) year to date";
			}
		}

		public ErrorHandlerASPPYTD():base()
		{
		}
	}
}
