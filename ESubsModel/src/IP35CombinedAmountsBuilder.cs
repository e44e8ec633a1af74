/*
 * Contract building P35 combined amounts for a submission tax year and exposing TotalAmountPayable
 * as a double.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;
using P35P14;

namespace ESubs.Model
{
    public interface IP35CombinedAmountsBuilder
    {
        P35SummaryCombinedAmounts Build(P35Data p35Data, int submissionTaxYear);
        double TotalAmountPayable { get; }
    }
}
