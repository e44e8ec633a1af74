/*
 * Checks that a string has the nine-character layout this validator accepts, and runs that check
 * as the pre-validation step of the XCONValidator base.
 */
namespace ESubs.Model
{
    public class ECONValidator : XCONValidator
    {
        public bool IsCorrectFormat(string econ)
        {
            if (econ == null)
            {
                return false;
            }

            if (econ.Length != 9)
            {
                return false;
            }

            // Either an "E3" prefix or an upper-case last character is enough here; then indices 1
            // to 7 must parse as a uint, e.g. "E3123456X" gives "3123456".
            if (!(econ.Substring(0, 2) == "E3" || (char.IsUpper(econ, 8))))
            {
                return false;
            }

            uint result;
            if (uint.TryParse(econ.Substring(1, 7), out result))
            {
                return true;
            }
            return false;
        }

        protected override bool PreValidate(string value)
        {
            return IsCorrectFormat(value);
        }

        protected override int FixedValue
        {
            get { return 37; }
        }
    }
}
