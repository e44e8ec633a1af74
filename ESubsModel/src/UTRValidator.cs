/*
 * Checks a UTR: after trimming, it must be exactly ten digits whose first digit equals a weighted
 * checksum of the other nine.
 */
using ESubs.Model.Interfaces;
using System.Linq;

namespace ESubs.Model
{
    public class UTRValidator : IUTRValidator
    {
        private int[] _weighting
        {
            get
            {
                // A new array is created on each access; the weights apply to the second through
                // tenth digits in order.
                return new int[] { 6, 7, 8, 9, 10, 5, 4, 3, 2 };
            }
        }

        public bool Validate(string utr)
        {
            if (utr == null)
            {
                return false;
            }

            utr = utr.Trim();

            if (!string.IsNullOrEmpty(utr))
            {
                if (utr.Length == 10)
                {
                    if (utr.All(c => char.IsDigit(c)))
                    {
                        int total = 0;
                        for (int i = 1; i < 10; i++)
                        {
                            total = total + (int.Parse(utr.ElementAt(i).ToString()) * _weighting[i - 1]);
                        }

                        // Example: for "2234567890" the weighted sum of the last nine digits is
                        // 264, remainder 0, 11 - 0 = 11, minus 9 gives 2, which matches the first
                        // digit. pass1 always ends up between 1 and 9, so a leading 0 never
                        // passes.
                        int remainder = total % 11;
                        int pass1 = 11 - remainder;

                        if (pass1 > 9)
                        {
                            pass1 = pass1 - 9;
                        }

                        return (pass1 == int.Parse(utr.First().ToString()));
                    }
                }
            }
            return false;
        }
    }
}
