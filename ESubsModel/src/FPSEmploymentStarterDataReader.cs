/*
 * Copies starter details from a provider interface into an FPSEmploymentStarterData object of the
 * kind the starter builder accepts. A null provider gives null. Otherwise the start date is passed
 * through FilterMinDateValue, and each pension is copied by ReadPensionData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentStarterDataReader : DataReader<FPSEmploymentStarterData> 
    {
        private readonly IFPSEmploymentStarterDataProvider1 _provider;

        /// <summary>
        /// The provider may be null. ReadData then returns null instead of throwing.
        /// </summary>
        public FPSEmploymentStarterDataReader(IFPSEmploymentStarterDataProvider1 provider)
        {
            _provider = provider;
        }

        public override FPSEmploymentStarterData ReadData()
        {
            if (_provider != null)
            {
                var starter = new FPSEmploymentStarterData
                {
                    StartDate = FilterMinDateValue(_provider.StartDate),
                    StarterDeclaration = _provider.StarterDeclaration,
                    StudentLoanIndicator = _provider.StudentLoanIndicator,
                    Seconded = _provider.Seconded,
                    SecondedStatus = _provider.SecondedStatus,
                    EPM6 = _provider.EPM6,
                    EEACommCit = _provider.EEACommCit,
                    OccupationalPension = ReadPensionData(_provider.OccupationalPension),
                    StatePension = ReadPensionData(_provider.StatePension)
                    
                };

                return starter;
            }

            return null;
        }

        /// <summary>
        /// A null pension provider gives a null pension. Otherwise only Amount and Bereaved are
        /// copied, with no rounding here.
        /// </summary>
        private FPSPensionData ReadPensionData(IFPSPensionDataProvider1 provider)
        {
            if (provider != null)
            {
                return new FPSPensionData
                {
                    Amount = provider.Amount,
                    Bereaved = provider.Bereaved
                };
            }

            return null;
        }
    }
}
