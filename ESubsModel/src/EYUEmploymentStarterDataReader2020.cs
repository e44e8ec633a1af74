/*
 * Does the same mapping as EYUEmploymentStarterDataReader for the version 2 starter provider and
 * adds PostgradLoanIndicator. EYUEmploymentDataReader uses it only for version 7 employments,
 * through StarterData2.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentStarterDataReader2020 : DataReader<EYUEmploymentStarterData>
    {
        private readonly IEYUEmploymentStarterDataProvider2 _provider;

        public EYUEmploymentStarterDataReader2020(IEYUEmploymentStarterDataProvider2 provider)
        {
            _provider = provider;
        }

        public override EYUEmploymentStarterData ReadData()
        {
            // A null provider returns null and no fields are read. Otherwise every field of the
            // version 1 mapping is copied the same way, with PostgradLoanIndicator as the one
            // extra.
            if (_provider != null)
            {
                return new EYUEmploymentStarterData()
                {
                    StartDate = FilterMinDateValue(_provider.StartDate),
                    StarterDeclaration = _provider.StarterDeclaration,
                    StudentLoanIndicator = _provider.StudentLoanIndicator,
                    Seconded = _provider.Seconded,
                    SecondedStatus = _provider.SecondedStatus,
                    EPM6 = _provider.EPM6,
                    EEACommCit = _provider.EEACommCit,
                    OccupationalPension = EmploymentStarterDataReaderCommon.ReadPensionData(_provider.OccupationalPension),
                    PostgradLoanIndicator = _provider.PostgradLoanIndicator
                };
            }
            return null;
        }


    }
}
