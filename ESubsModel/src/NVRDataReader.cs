using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Reads the employees whose NINO is to be verified, one per iterator step; the common
    /// employee fields come from the base reader.
    /// </summary>
    public class NVRDataReader : EmployeeDataReader<NVREmployeeData>
    {
        private readonly INVRDataProvider2 _provider;

        public NVRDataReader(INVRDataProvider2 provider)
        {
            _provider = provider;
        }

        /// <summary>
        /// Configurable data is never read for this submission type.
        /// </summary>
        public override IEmployeeConfigurableDataProvider1 ReadConfigurableData()
        {
            return null;
        }

        protected override IIterator1 GetIterator()
        {
            return _provider != null ? _provider.Iterator : null;
        }

        protected override IEmployeeDataProvider1 GetEmployeeData()
        {
            return _provider != null ? _provider.EmployeeData : null;
        }

        protected override void ReadDerivedData(NVREmployeeData data)
        {
            data.PayID = SetEmptyToNull(_provider.PayrollID);
            data.ForeignCountry = SetEmptyToNull(_provider.ForeignCountry);
        }
    }
}
