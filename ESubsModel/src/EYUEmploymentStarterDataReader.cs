/*
 * Copies a version 1 starter provider's fields into a new EYUEmploymentStarterData, reading the
 * occupational pension part through EmploymentStarterDataReaderCommon.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentStarterDataReader : DataReader<EYUEmploymentStarterData>
    {
        private readonly IEYUEmploymentStarterDataProvider1 _provider;

        public EYUEmploymentStarterDataReader(IEYUEmploymentStarterDataProvider1 provider)
        {
            _provider = provider;
        }

        public override EYUEmploymentStarterData ReadData()
        {
            // With no provider the result is null, so the employment's Starter is null rather than
            // an empty record. StartDate goes through FilterMinDateValue, like the other dates in
            // these readers.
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
                    OccupationalPension = EmploymentStarterDataReaderCommon.ReadPensionData(_provider.OccupationalPension)
                };
            }
            return null;
        }


    }
}
