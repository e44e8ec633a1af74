/*
 * Extends the 2016 in-year loader for the 2021 schema data by adding the SPBP recovered amount and
 * its NIC compensation to the recoverable amounts.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EpsInYearFileLoader2021 : EPSInYearFileLoader_2016
    {
        public EpsInYearFileLoader2021() : base(Xml.EPSSchemaData2021)
        {
        }

        protected override EPSRecoverableAmountsYTDLogDetails BuildRecoverableAmountsYTD(EPS.EmployerPaymentSummary eps)
        {
            var data = base.BuildRecoverableAmountsYTD(eps);
            // A null from the base means RecoverableAmountsYTD is absent, so the reads below run
            // only when it exists.
            if (data == null)
                return null;
            var recoverableAmountsYTD = eps.RecoverableAmountsYTD;
            data.SPBPRecovered = recoverableAmountsYTD.SPBPRecovered.ToString();
            data.NicCompensationSPBP = recoverableAmountsYTD.NICCompensationOnSPBP.ToString();
            return data;
        }
    }
}
