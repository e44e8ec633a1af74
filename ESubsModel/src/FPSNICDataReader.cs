/*
 * Reads NIC rows from an IFPSNicDataProvider4 through the IteratingDataReader base. GetIterator
 * hands the base the provider's iterator, and ReadDataItem copies whatever values the provider
 * currently exposes into a new NicData. Without a provider, both return null. MapTableLetter is a
 * separate static conversion between the two table letter enums that the reading path does not
 * call.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Data reader for NIC data.
    /// 
    /// This is an iterating type reader - there may be more than
    /// one item to be processed.
    /// </summary>
    public class FPSNICDataReader : IteratingDataReader<NicData>
    {

        private readonly IFPSNicDataProvider4 _provider4;

        public FPSNICDataReader(IFPSNicDataProvider4 provider)
        {
            _provider4 = provider;
        }

        /// <summary>
        /// Maps each listed letter to the member of the same name; any letter not listed returns
        /// _A, so an unmatched value cannot be told apart from a real A.
        /// </summary>
        public static RTINicTableLetter2 MapTableLetter(RTINicTableLetter1 tableLetter1)
        {
            switch (tableLetter1)
            {
                case RTINicTableLetter1._A: return RTINicTableLetter2._A;
                case RTINicTableLetter1._B: return RTINicTableLetter2._B;
                case RTINicTableLetter1._C: return RTINicTableLetter2._C;
                case RTINicTableLetter1._D: return RTINicTableLetter2._D;
                case RTINicTableLetter1._E: return RTINicTableLetter2._E;
                case RTINicTableLetter1._G: return RTINicTableLetter2._G;
                case RTINicTableLetter1._I: return RTINicTableLetter2._I;
                case RTINicTableLetter1._L: return RTINicTableLetter2._L;
                case RTINicTableLetter1._M: return RTINicTableLetter2._M;
                case RTINicTableLetter1._O: return RTINicTableLetter2._O;
                case RTINicTableLetter1._P: return RTINicTableLetter2._P;
                case RTINicTableLetter1._S: return RTINicTableLetter2._S;
                case RTINicTableLetter1._V: return RTINicTableLetter2._V;
                case RTINicTableLetter1._Z: return RTINicTableLetter2._Z;
            }

            return RTINicTableLetter2._A;
        }

        protected override IIterator1 GetIterator()
        {
            // A null provider gives a null iterator, leaving the base to handle an absent source.
            return _provider4 == null ? null : _provider4.Iterator;
        }

        /// <summary>
        /// PaySubjectToNIC, TotalEmpNIC and EmpeeContribns take in-period values, while the
        /// earnings bands and the fields ending in YTD take year-to-date values. The table letter
        /// is copied from TableLetter2 directly, without MapTableLetter.
        /// </summary>
        protected override NicData ReadDataItem()
        {
            if (_provider4 != null)
            {
                return new NicData
                {
                    TableLetter = _provider4.TableLetter2,
                    PaySubjectToNIC = _provider4.GrossEarningsForNICsInPd,
                    EarningsAtLEL = _provider4.EarningsAtLELYTD,
                    EarningsLELToPT = _provider4.EarningsLELToPTYTD,
                    EarningsPTToUEL = _provider4.EarningsPTToUELYTD,
                    TotalEmpNIC = _provider4.TotalEmpNICInPd,
                    TotalEmpNICYTD = _provider4.TotalEmpNICYTD,
                    EmpeeContribns = _provider4.EmpeeContribnsInPd,
                    EmpeeContribnsYTD = _provider4.EmpeeContribnsYTD,
                    GrossEarningsForNICsYTD = _provider4.GrossEarningsForNICsYTD
                };
            }
            return null;
        }
    }
}
