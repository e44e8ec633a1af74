/*
 * Adapts a trivial commutation payment provider to IteratingDataReader. The provider's iterator
 * drives the iteration, and each item is built from the provider's current PaymentType and Value.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSTrivialCommutationPaymentDataReader : IteratingDataReader<FPSTrivialCommutationPaymentData>
    {
        private readonly IFPSTrivialCommutationPaymentDataProvider _provider;

        public FPSTrivialCommutationPaymentDataReader(IFPSTrivialCommutationPaymentDataProvider provider)
        {
            _provider = provider;
        }

        protected override IIterator1 GetIterator()
        {
            // Without a provider there is no iterator, and null is returned.
            if (_provider != null)
            {
                return _provider.Iterator;
            }
            return null;
        }

        protected override FPSTrivialCommutationPaymentData ReadDataItem()
        {
            return new FPSTrivialCommutationPaymentData { PaymentType = _provider.PaymentType, Value = _provider.Value };
        }
    }
}
