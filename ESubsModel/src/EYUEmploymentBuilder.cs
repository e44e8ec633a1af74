/*
 * Builds one EYU employment element by combining the injected starter, payment and NI builders. It
 * also answers whether an employee's employments include a new starter.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    
    public class EYUEmploymentBuilder : IEYUEmploymentBuilder
    {
        private readonly IEYUEmploymentStarterBuilder _starterBuilder;
        private readonly IEYUEmploymentPaymentBuilder _paymentBuilder;
        private readonly IEYUEmploymentNILettersAndValuesBuilder _niBuilder;

        public EYUEmploymentBuilder(IEYUEmploymentStarterBuilder starterBuilder, IEYUEmploymentPaymentBuilder paymentBuilder, IEYUEmploymentNILettersAndValuesBuilder niBuilder)
        {
            _starterBuilder = starterBuilder;
            _paymentBuilder = paymentBuilder;
            _niBuilder = niBuilder;
        }

        public EYU.EarlierYearUpdateEmployeeEmployment Build(EYUEmploymentData employment, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
        {
            var result = new EYU.EarlierYearUpdateEmployeeEmployment
            {
                Starter = _starterBuilder.Build(employment.Starter),
                PayId = employment.PayrollID,
                LeavingDate = employment.LeaveDate,
                LeavingDateSpecified = employment.LeaveDate != System.DateTime.MinValue,
                Payment = _paymentBuilder.Build(employment, gender),
                NIlettersAndValues = _niBuilder.Build(employment.NICData)
            };

            return result;
        }

        public bool IsNewStarter(System.Collections.Generic.List<EYUEmploymentData> employments)
        {
            // Returns true as soon as any employment has starter data. An empty list gives false,
            // and a null list throws.
            foreach (EYUEmploymentData e in employments)
            {
                if (e.Starter != null)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
