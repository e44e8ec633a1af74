/*
 * Claims postcode or ukpostcode nodes, compared case-insensitively through ToLowerInvariant and
 * without an ancestor check, and labels both of them postcode.
 */
using System;

namespace ESubs.Model.RTISchemaErrors
{
	public class ErrorHandlerRTIEmployeePostCode : SchemaErrorHandlerRTIEmployee
	{

		protected override bool HandlesInvalidNode() {
			return this.InvalidNode.LocalName.ToLowerInvariant() == "postcode" || this.InvalidNode.LocalName.ToLowerInvariant() == "ukpostcode";
		}

		protected override string DisplayName
		{
			get
			{
				return "postcode";
			}
		}
	}
}
