// Stand-in for the payroll host's type library (the host program is not here). The host's
// providers hand this enum in, so the library declares it, in the module's namespace.
namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Pay frequency of the end-of-year and movement forms; Week and FortNightly are the same
    /// values under the names some forms use.
    /// </summary>
    public enum PayFrequencyType
    {
        Weekly,
        Week = Weekly,
        Fortnightly,
        FortNightly = Fortnightly,
        FourWeekly,
        Monthly,
        SixMonthly,
        Annual
    }
}
