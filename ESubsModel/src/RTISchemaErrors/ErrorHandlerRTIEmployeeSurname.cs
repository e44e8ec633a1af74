/*
 * Claims sur nodes case-insensitively unless HasAncestorWithName finds Contact or PartnerDetails,
 * which leaves partner surnames to ErrorHandlerPartnerSurname, and adds a fixed code.
 */
using System;

namespace ESubs.Model.RTISchemaErrors
{
	public class ErrorHandlerRTIEmployeeSurname : SchemaErrorHandlerRTIEmployee {
		protected override bool HandlesInvalidNode() {
			return this.InvalidNode.LocalName.ToLowerInvariant() == "sur" && !HasAncestorWithName(this.InvalidNode, "Contact") && !HasAncestorWithName(this.InvalidNode, "PartnerDetails");
		}

		protected override string DisplayName
		{
			get
			{
				return "surname";
			}
		}

		protected override string Code
		{
			get
			{
				return "sgs0193";
			}
		}
	}
}
