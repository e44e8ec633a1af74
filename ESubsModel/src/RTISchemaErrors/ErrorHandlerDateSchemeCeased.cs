
/*
 * Claims DateSchemeCeased nodes by local name, uses the display name Date Scheme Ceased as the
 * location as well, and supplies a fixed code.
 */
namespace ESubs.Model.RTISchemaErrors {
    public class ErrorHandlerDateSchemeCeased : SchemaErrorHandler {

		protected override bool HandlesInvalidNode() {
			return this.InvalidNode.LocalName == "DateSchemeCeased";
		}

		protected override string DisplayName
		{
			get
			{
				return "Date Scheme Ceased";
			}
		}

		protected override string Location
		{
			get
			{
				return this.DisplayName;
			}
		}

		protected override string Code
		{
			get
			{
				return "sgc1041";
			}
		}
	}
}
