
/*
 * Labels an invalid address Line node by its position among Line siblings and attaches a fixed
 * code.
 */
namespace ESubs.Model.RTISchemaErrors
{
    public class ErrorHandlerRTIEmployeeAddressLine : SchemaErrorHandlerRTIEmployee
	{

		protected override bool HandlesInvalidNode() {
			return this.InvalidNode.LocalName == "Line";
		}

		protected override string Code
		{
			get
			{
				return "sgc0199";
			}
		}

		protected override string DisplayName
		{
			get
			{
				string value = "";
				string[] ordinals = new[]{
						"first",
						"second",
						"third",
						"fourth"
					};

				int previousSiblingCount = GetPreviousSiblingCount(InvalidNode, "Line");

				// Counts from 0 to 3 select first to fourth, so two previous Line siblings give
				// "third address line"; a count of 4 or more leaves the ordinal blank.
				if (previousSiblingCount < 4)
					value = ordinals[previousSiblingCount];

				return string.Format("{0} address line", value);
			}
		}
	}
}
