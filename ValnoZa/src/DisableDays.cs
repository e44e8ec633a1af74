namespace ValnoZa
{
    /// <summary>
    /// Gives each weekday its own bit, so days combine by OR; for example, Sunday plus Saturday is
    /// 65.
    /// </summary>
    public enum DisableDays
    {
        dtSunday = 1,
        dtMonday = 2,
        dtTuesday = 4,
        dtWednesday = 8,
        dtThursday = 16,
        dtFriday = 32,
        dtSaturday = 64
    }
}
