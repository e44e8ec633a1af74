/*
 * Reads flexible drawdown data from whichever provider version the reader was constructed with.
 * Each constructor sets only one provider field and leaves the other null. ReadData tries version
 * 2 first, then version 1, and returns null when neither is set. Only version 2 supplies
 * SeriousIllHealthLumpSum.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSFlexibleDrawdownDataReader : DataReader<FPSFlexibleDrawdownData>
    {
        private readonly IFPSFlexibleDrawdownDataProvider2 _provider2;
        private readonly IFPSFlexibleDrawdownDataProvider1 _provider1;

        public FPSFlexibleDrawdownDataReader(IFPSFlexibleDrawdownDataProvider2 provider)
        {
            _provider2 = provider;
        }

        public FPSFlexibleDrawdownDataReader(IFPSFlexibleDrawdownDataProvider1 provider)
        {
            _provider1 = provider;
        }

        public override FPSFlexibleDrawdownData ReadData()
        {
            // Version 2 is checked first, but only one field can be non-null because each
            // constructor fills just one.
            if (_provider2 != null)
            {
                return new FPSFlexibleDrawdownData
                {
                    FlexiblyAccessingPensionRights = _provider2.FlexiblyAccessingPensionRights,
                    PensionDeathBenefit = _provider2.PensionDeathBenefit,
                    SeriousIllHealthLumpSum = _provider2.SeriousIllHealthLumpSum,
                    TaxablePayment = _provider2.TaxablePayment,
                    NonTaxablePayment = _provider2.NonTaxablePayment
                };
            }

            // A version-1 read leaves SeriousIllHealthLumpSum at its default, because that
            // provider does not expose the field.
            if (_provider1 != null)
            {
                return new FPSFlexibleDrawdownData
                {
                    FlexiblyAccessingPensionRights = _provider1.FlexiblyAccessingPensionRights,
                    PensionDeathBenefit = _provider1.PensionDeathBenefit,
                    TaxablePayment = _provider1.TaxablePayment,
                    NonTaxablePayment = _provider1.NonTaxablePayment
                };
            }

            // Reached when the reader was constructed with a null provider.
            return null;
        }
    }
}
