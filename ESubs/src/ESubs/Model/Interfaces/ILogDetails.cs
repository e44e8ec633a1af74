namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Details read back from a logged submission's file, shown by the log views.
    /// </summary>
    public interface ILogDetails
    {
    }

    /// <summary>
    /// Present when a form builder or loader gives its address the schema's international form.
    /// </summary>
    public interface IInternationalAddressStructure
    {
        string[] Line { get; set; }
        string PostCode { get; set; }
        string Country { get; set; }
    }

    /// <summary>
    /// Data that carries trivial commutation payments.
    /// </summary>
    public interface ITrivialCommutationData
    {
        System.Collections.Generic.List<FPSTrivialCommutationPaymentData> TrivialCommutationPaymentData { get; set; }
    }

    /// <summary>
    /// Data that carries a flexible drawdown.
    /// </summary>
    public interface IFlexibleDrawdownData
    {
        FPSFlexibleDrawdownData FlexibleDrawdownData { get; set; }
    }
}
