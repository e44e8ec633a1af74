/*
 * Builds the EPS de minimis state aid element only when state aid data exists and the employment
 * allowance is present and switched on. The five sector flags are copied into the matching
 * Specified properties. BuildAid then adds a fixed aid amount unless the NA flag is set.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSDeMinimisStateAidBuilder : IEPSDeMinimisStateAidBuilder
    {
        /// <summary>
        /// Currency and value used for every aid amount that BuildAid creates.
        /// </summary>
        private const string Currency = "EUR";

        private const decimal StateAidValue = 0.00m;

        public EPS.DeMinimisStateAid Build(EPSData data)
        {
            // If any of the three conditions fails, the whole element is null, whatever the sector
            // flags hold.
            if (data.DeMinimisStateAidData == null || data.EmploymentAllowance == null || !data.EmploymentAllowance.On)
            {   
                return null;
            }

            return new EPS.DeMinimisStateAid
            {
                AgriSpecified = data.DeMinimisStateAidData.Agri,
                FisheriesAquaSpecified = data.DeMinimisStateAidData.FisheriesAqua,
                IndustSpecified = data.DeMinimisStateAidData.Indust,
                RoadTransSpecified = data.DeMinimisStateAidData.RoadTrans,
                NASpecified = data.DeMinimisStateAidData.NA,
                Aid = BuildAid(data.DeMinimisStateAidData)
            };
        }

        private EPS.EPS_IRmonetaryType BuildAid(EPSDeMinimisStateAidData data)
        {
            // do not return anything if we are specifying not applicable
            EPS.EPS_IRmonetaryType aid = null;
            if (!data.NA)
            {
                // set the Amount and Currency here as they are always the same
                aid = new EPS.EPS_IRmonetaryType
                {
                    Value = StateAidValue,
                    Cur = Currency
                };
            }
            return aid;
        }
    }
}
