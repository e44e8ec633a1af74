/*
 * Builds one employee record per iteration step. It creates a new T, fills the common fields from
 * GetEmployeeData through a fresh CommonEmployeeDataReader, and then lets the subclass add its own
 * fields in ReadDerivedData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public abstract class EmployeeDataReader<T> : IteratingDataReader<T> where T : EmployeeData, new()
    {
        protected override T ReadDataItem()
        {
            T employeeData = new T();
            CommonEmployeeDataReader commonReader = new CommonEmployeeDataReader();
            commonReader.ReadCommonData(GetEmployeeData(), employeeData);
            ReadDerivedData(employeeData);
            return employeeData;
        }

        public abstract IEmployeeConfigurableDataProvider1 ReadConfigurableData();

        protected abstract IEmployeeDataProvider1 GetEmployeeData();

        protected abstract void ReadDerivedData(T t);
    }
}
