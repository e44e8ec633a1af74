namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Whether a form can be submitted for a tax year; Ok is the same value as Supported.
    /// </summary>
    public enum Status
    {
        Supported,
        Ok = Supported,
        Unsupported,
        TaxYearTooEarly,
        FormVersionNoLongerSupported,
        ESubsComponentOutOfDate,
        HMRCServerOutOfDate
    }
}
