/*
 * Copies an employee's common fields from a provider onto an EmployeeData the caller already
 * holds. Optional strings pass through SetEmptyToNull and dates through FilterMinDateValue, both
 * from the base reader. ReadCommonData has to run before ReadData, because ReadData works on the
 * provider and target that ReadCommonData stores; called alone, both would be null.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class CommonEmployeeDataReader : DataReader<EmployeeData>, ICommonEmployeeDataReader
    {
        private IEmployeeDataProvider1 _provider;
        private EmployeeData _data;

        public void ReadCommonData(IEmployeeDataProvider1 provider, EmployeeData data)
        {
            _provider = provider;
            _data = data;
            // The returned object is ignored because it is the same instance the caller passed in,
            // which is filled in place.
            ReadData();
        }

        public override EmployeeData ReadData()
        {
            _data.EmployeeReference = _provider.Reference;
            _data.WorksNumber = SetEmptyToNull(_provider.WorksNumber);
            _data.Title = SetEmptyToNull(_provider.Title);
            // Forenames, surname, reference and gender are copied as given, so an empty string
            // stays empty instead of becoming null.
            _data.Forenames = _provider.Forenames;
            _data.Surname = _provider.Surname;
            _data.DateOfBirth = FilterMinDateValue(_provider.DateOfBirth);
            _data.Gender = _provider.Gender;
            _data.NINumber = SetEmptyToNull(_provider.NINO);
            _data.StartDate = FilterMinDateValue(_provider.StartDate);
            // A new Address always replaces whatever address the target held before.
            _data.Address = new Address();
            _data.Address.Line1 = SetEmptyToNull(_provider.Address.Line1);
            _data.Address.Line2 = SetEmptyToNull(_provider.Address.Line2);
            _data.Address.Line3 = SetEmptyToNull(_provider.Address.Line3);
            _data.Address.Line4 = SetEmptyToNull(_provider.Address.Line4);
            _data.Address.Line5 = SetEmptyToNull(_provider.Address.Line5);
            _data.Address.Country = SetEmptyToNull(_provider.Address.Country);
            _data.Address.PostCode = SetEmptyToNull(_provider.Address.Postcode);
            return _data;
        }
    }
}
