/*
 * Copies the VAT return figures and the response handler from a provider into a VATData object.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class VATDataReader : DataReader<VATData>
    {
        /// <summary>
        /// The only data source, set once by the constructor.
        /// </summary>
        private readonly IVATReturnDataProvider1 _provider1;
        
        public VATDataReader(IVATReturnDataProvider1 provider1)
        {
            _provider1 = provider1;
        }

        /// <summary>
        /// Values are copied as given, without rounding; a reader built with a null provider
        /// returns null.
        /// </summary>
        public override VATData ReadData()
        {
            if (_provider1 != null)
            {
                return new VATData
                {
                    VATDueOnOutputs = _provider1.VATDueOnOutputs,
                    VATDueOnECAcquisitions = _provider1.VATDueOnECAcquisitions,
                    TotalVAT = _provider1.TotalVAT,
                    VATReclaimedOnInputs = _provider1.VATReclaimedOnInputs,
                    NetVAT = _provider1.NetVAT,
                    NetSalesAndOutputs = _provider1.NetSalesAndOutputs,
                    NetPurchasesAndInputs = _provider1.NetPurchasesAndInputs,
                    NetECSupplies = _provider1.NetECSupplies,
                    NetECAcquisitions = _provider1.NetECAcquisitions,
                    ResponseHandler = _provider1.ResponseHandler
                };
            }
            return null;
        }
    }
}
