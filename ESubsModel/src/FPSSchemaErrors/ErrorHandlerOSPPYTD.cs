/*
 * Adapts the inherited payment error handling to the OSPPYTD node by overriding its node name and
 * readable display name.
 */
namespace ESubs.Model.FPSSchemaErrors
{
	public class ErrorHandlerOSPPYTD : ErrorHandlerPayment
	{
		protected override string NodeName
		{
			get
			{
				return "OSPPYTD";
			}
		}
		protected override string DisplayName
		{
			get
			{
				return "Ordinary Statutory Paternity Pay (OSPP) year to date";
			}
		}

		public ErrorHandlerOSPPYTD():base()
		{
		}
	}
}
