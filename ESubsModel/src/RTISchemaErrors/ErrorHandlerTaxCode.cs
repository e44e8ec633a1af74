
/*
 * Claims nodes whose local name is exactly TaxCode, with no parent check, and labels them tax
 * code.
 */
namespace ESubs.Model.RTISchemaErrors
{
    public class ErrorHandlerTaxCode : SchemaErrorHandlerRTIEmployee
	{
		protected override bool HandlesInvalidNode() {
			return this.InvalidNode.LocalName == "TaxCode";
		}

		protected override string DisplayName
		{
			get
			{
				return "tax code";
			}
		}
	}
}
