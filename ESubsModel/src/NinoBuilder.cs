/*
 * Returns the NINO unchanged only when it is nine characters long, does not start with "TN" in any
 * letter case and has no space in its first two characters; otherwise returns null, so "tn123456A"
 * or "AB12" both give null.
 */
namespace ESubs.Model
{
    public static class NinoBuilder
    {
        public static string Build(string nino)
        {
            if (!string.IsNullOrEmpty(nino))
            {
                if (nino.Length == 9)
                {
                    if (nino.Substring(0, 2).ToUpperInvariant() != "TN" &&
                        nino.Substring(0, 2).IndexOf(' ') == -1)
                    {
                        return nino;
                    }
                }
            }
            return null;
        }
    }
}
