/*
 * Copies starter details from an IFPSEmploymentStarterDataProvider1 into a new
 * FPSEmploymentStarterData, returning null when no provider was given. The start date goes through
 * the inherited FilterMinDateValue, and ReadPensionData copies each pension provider.
 * PostgradLoanIndicator is never assigned here, so it keeps the FPSEmploymentStarterData default.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentStarterDataReader_2019 : DataReader<FPSEmploymentStarterData>
    {
        private readonly IFPSEmploymentStarterDataProvider1 _provider;

        public FPSEmploymentStarterDataReader_2019(IFPSEmploymentStarterDataProvider1 provider)
        {
            _provider = provider;
        }

        public override FPSEmploymentStarterData ReadData()
        {
            if (_provider != null)
            {
                return new FPSEmploymentStarterData()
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
            }
            return null;
        }

        /// <summary>
        /// A missing pension provider gives null, which the starter builders treat as no pension
        /// element.
        /// </summary>
        private FPSPensionData ReadPensionData(IFPSPensionDataProvider1 provider)
        {
            if (provider != null)
            {
                return new FPSPensionData()
                {
                    Amount = provider.Amount,
                    Bereaved = provider.Bereaved
                };
            }
            return null;
        }
    }
}
