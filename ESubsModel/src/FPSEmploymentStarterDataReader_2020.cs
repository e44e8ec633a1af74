/*
 * Copies starter details, including the postgraduate loan indicator, from an
 * IFPSEmploymentStarterDataProvider2 into a new FPSEmploymentStarterData, or returns null without
 * a provider. The start date goes through the inherited FilterMinDateValue. Pension details still
 * come from IFPSPensionDataProvider1 and are copied by ReadPensionData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentStarterDataReader_2020 : DataReader<FPSEmploymentStarterData>
    {
        private readonly IFPSEmploymentStarterDataProvider2 _provider;

        public FPSEmploymentStarterDataReader_2020(IFPSEmploymentStarterDataProvider2 provider)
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
                    PostgradLoanIndicator = _provider.PostgradLoanIndicator,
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
        /// A missing pension stays null, so the starter builders leave that element out.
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
