/*
 * Checks a reference by a weighted check letter after a subclass pre-check. Characters 1 to 7 are
 * weighted 8 down to 2, FixedValue is added, and the sum modulo 19 picks the letter that character
 * 8 must equal. With digits 1234567 and FixedValue 0, the sum is 112, 112 % 19 = 17, so the letter
 * must be X.
 */
using System;

namespace ESubs.Model
{
    public abstract class XCONValidator
    {
        private const string CheckLetters = "ABCDEFHJKLMNPQRTWXY";
        protected abstract bool PreValidate(string value);
        protected abstract int FixedValue { get; }

        public bool Validate(string value)
        {
            if (!PreValidate(value))
            {
                return false;
            }

            // PreValidate must ensure at least nine characters, because Substring and the index
            // reads assume them.
            uint numVal;
            if (!UInt32.TryParse(value.Substring(1, 7), out numVal))
            {
                return false;
            }

            // TryParse also accepts a sign or spaces; int.Parse then throws FormatException on
            // those characters and the value is rejected.
            try
            {
                int w = (ToInt(value[1]) * 8 +
                         ToInt(value[2]) * 7 +
                         ToInt(value[3]) * 6 +
                         ToInt(value[4]) * 5 +
                         ToInt(value[5]) * 4 +
                         ToInt(value[6]) * 3 +
                         ToInt(value[7]) * 2 +
                         FixedValue) % 19;

                return value[8] == CheckLetters[w];
            }
            catch (FormatException)
            {
            }

            return false;
        }

        private int ToInt(char c)
        {
            return int.Parse(c.ToString());
        }
    }
}
