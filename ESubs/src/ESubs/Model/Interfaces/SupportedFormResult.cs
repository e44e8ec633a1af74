/*
 * Pairs a tax year with a Status, which defaults to Supported until it is set.
 */
namespace ESubs.Model.Interfaces
{
    public class SupportedFormResult
    {
        public SupportedFormResult()
        {
            Status = Status.Supported;
        }

        public int TaxYear { get; set; }
        public Status Status { get; set; }
    }
}
