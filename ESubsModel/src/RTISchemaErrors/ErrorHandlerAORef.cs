
/*
 * Claims the AORef node by its full Name, which includes any namespace prefix, and gives it a
 * location, a lower-case display name and a fixed code.
 */
namespace ESubs.Model.RTISchemaErrors {
    public class ErrorHandlerAORef : SchemaErrorHandler {

		protected override bool HandlesInvalidNode() {
			return this.InvalidNode.Name == "AORef";
		}

		protected override string Location
		{
			get
			{
				return "Accounts Office Reference";
			}
		}

		protected override string DisplayName
		{
			get
			{
				return "accounts office reference";
			}
		}

		protected override string Code
		{
			get
			{
				return "sgc1036";
			}
		}

	}
}
