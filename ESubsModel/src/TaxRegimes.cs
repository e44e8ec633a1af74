namespace ESubs.Model
{
    /// <summary>
    /// Prefixes checked, in this order, at the start of a tax code.
    /// </summary>
    public static class TaxRegimes
    {
        /// <summary>
        /// Values to test for a Tax Regime
        /// </summary>
        public static string[] Values = new[] { "S", "C" };
    }
}
