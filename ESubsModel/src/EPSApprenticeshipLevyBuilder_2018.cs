/*
 * Maps apprenticeship levy data to its EPS element, returning null when no data is given.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSApprenticeshipLevyBuilder_2018 : IEPSApprenticeshipLevyBuilder
    {
        public EPS.EPSApprenticeshipLevy Build(EPSApprenticeshipLevyData data)
        {
            if (data != null)
            {
                // AnnualAllce goes through MonetaryCalculator.ToNearestPenny and LevyDueYTD
                // through ToNearestWholePound; TaxMonth is sent as its string form.
                return new EPS.EPSApprenticeshipLevy
                {
                    AnnualAllce = MonetaryCalculator.ToNearestPenny(data.AnnualAllce),
                    TaxMonth = data.TaxMonth.ToString(),
                    LevyDueYTD = MonetaryCalculator.ToNearestWholePound(data.LevyDueYTD)
                };
            }
            return null;
        }
    }
}
