/*
 * Claims employee forename nodes, matching fore case-insensitively, only when HasAncestorWithName
 * finds neither Contact nor PartnerDetails, so partner forenames go to the partner handler
 * instead.
 */
using System;

namespace ESubs.Model.RTISchemaErrors
{
	public class ErrorHandlerRTIEmployeeForenames : SchemaErrorHandlerRTIEmployee {
		protected override bool HandlesInvalidNode() {
			return this.InvalidNode.LocalName.ToLowerInvariant() == "fore" && !HasAncestorWithName(this.InvalidNode, "Contact") && !HasAncestorWithName(this.InvalidNode, "PartnerDetails");
		}

		protected override string DisplayName
		{
			get
			{
				return "forename";
			}
		}

		protected override string Code
		{
			get
			{
				return "sgs0192";
			}
		}
	}
}
