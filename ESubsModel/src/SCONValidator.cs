/*
 * PreValidate accepts only nine-character strings that start with S, have a second character from
 * Valid2ndChars and end in an uppercase letter; FixedValue hands the XCONValidator base its
 * constant.
 */
namespace ESubs.Model
{
    public class SCONValidator : XCONValidator
    {
        protected override int FixedValue
        {
            get { return 51; }
        }

        protected override bool PreValidate(string value)
        {
            const string Valid2ndChars = "012468";
            if (value == null || value.Length != 9 ||
                value[0] != 'S' || !char.IsUpper(value[8]))
            {
                return false;
            }

            // 2nd character must be 0,1,2,4,6 or 8.
            if (!Valid2ndChars.Contains(value[1].ToString()))
            {
                return false;
            }

            return true;
        }
    }
}
