/*
 * Sets the employment allowance indicator on the payment summary: it is marked specified only when
 * allowance data exists, and then set to Yes or No from that data's On flag.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSEmploymentAllowanceIndicatorBuilder_2015 : IEPSEmploymentAllowanceIndicatorBuilder
    {
        #region IEPSEmploymentAllowanceIndicatorBuilder

        public void Build(EPS.EmployerPaymentSummary eps, EPSData data)
        {
            // Cleared first, so absent allowance data leaves the indicator unspecified.
            eps.EmpAllceIndSpecified = false;

            if (data.EmploymentAllowance != null)
            {
                eps.EmpAllceIndSpecified = true;
                eps.EmpAllceInd = data.EmploymentAllowance.On ?
                    EPS.EPS_YesNoType.Yes : EPS.EPS_YesNoType.No;
            }
        }

        #endregion
    }
}
