/*
 * Fills a P14PartData with totals read from one of three provider interfaces. The reader is built
 * with exactly one provider. ReadData copies that provider's fields one by one into a new object.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P14PartDataReader : DataReader<P14PartData>
    {
        private readonly IP14PartDataProvider1 _provider1;
        private readonly IP14PartDataProvider2 _provider2;
        private readonly IP14PartDataProvider3 _provider3;

        /// <summary>
        /// Each constructor sets one provider field and leaves the other two null, so ReadData
        /// takes exactly one branch.
        /// </summary>
        public P14PartDataReader(IP14PartDataProvider1 provider)
        {
            _provider1 = provider;
        }

        public P14PartDataReader(IP14PartDataProvider2 provider)
        {
            _provider2 = provider;
        }

        public P14PartDataReader(IP14PartDataProvider3 provider)
        {
            _provider3 = provider;
        }

        /// <summary>
        /// The checks run in the order provider3, then provider2, then provider1. A null is
        /// returned only when the provider passed to the constructor was itself null.
        /// </summary>
        public override P14PartData ReadData()
        {
            // default return value if no provider
            if (_provider1 == null && _provider2 == null && _provider3 == null ) return null;

            var p14PartData = new P14PartData();
            // Only the provider3 branch copies TotalOSPP and TotalASPP. The other branches leave
            // those two properties at their default values.
            if (_provider3 != null)
            {
                p14PartData.UniqueID = _provider3.UniqueID;
                p14PartData.TotalContributions = _provider3.TotalContributions;
                p14PartData.TotalTax = _provider3.TotalTax;
                p14PartData.TotalSSP = _provider3.TotalSSP;
                p14PartData.TotalSMP = _provider3.TotalSMP;
                p14PartData.TotalSPP = _provider3.TotalSPP;
                p14PartData.TotalOSPP = _provider3.TotalOSPP;
                p14PartData.TotalASPP = _provider3.TotalASPP;
                p14PartData.TotalSAP = _provider3.TotalSAP;
                p14PartData.TotalStudentLoanDeductions = _provider3.TotalStudentLoanDeductions;
            }
            else if (_provider2 != null)
            {
                p14PartData.UniqueID = _provider2.UniqueID;
                p14PartData.TotalContributions = _provider2.TotalContributions;
                p14PartData.TotalTax = _provider2.TotalTax;
                p14PartData.TotalSSP = _provider2.TotalSSP;
                p14PartData.TotalSMP = _provider2.TotalSMP;
                p14PartData.TotalSPP = _provider2.TotalSPP;
                p14PartData.TotalSAP = _provider2.TotalSAP;
                p14PartData.TotalStudentLoanDeductions = _provider2.TotalStudentLoanDeductions;
            }
            else
            {
                p14PartData.UniqueID = _provider1.UniqueID;
                p14PartData.TotalContributions = _provider1.TotalContributions;
                p14PartData.TotalTax = _provider1.TotalTax;
                p14PartData.TotalSSP = _provider1.TotalSSP;
                p14PartData.TotalSMP = _provider1.TotalSMP;
                p14PartData.TotalSPP = _provider1.TotalSPP;
                p14PartData.TotalSAP = _provider1.TotalSAP;
                p14PartData.TotalStudentLoanDeductions = _provider1.TotalStudentLoanDeductions;
            }

            return p14PartData;
        }
    }
}
