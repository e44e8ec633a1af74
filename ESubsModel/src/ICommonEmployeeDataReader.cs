/*
 * Contract that fills an EmployeeData object from an employee data provider.
 */
namespace ESubs.Model
{
    public interface ICommonEmployeeDataReader
    {
        void ReadCommonData(IEmployeeDataProvider1 provider, ESubs.Model.Interfaces.EmployeeData data);
    }
}
