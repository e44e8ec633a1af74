/*
 * Plugs P38A-specific sources into the generic employee reader: the employee data and iterator
 * come from the P38A provider, and ReadDerivedData copies four P38A fields onto each employee
 * record.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class P38AEmployeeDataReader : EmployeeDataReader<P38AEmployeeData>
  {
    public P38AEmployeeDataReader(IP38ADataProvider1 provider1)
    {
      _provider1 = provider1;
    }

    public override IEmployeeConfigurableDataProvider1 ReadConfigurableData()
    {
      // P38A has no configurable employee data, so null is returned.
      return null;
    }

    protected override IEmployeeDataProvider1 GetEmployeeData()
    {
      return _provider1.EmployeeData;
    }

    protected override IIterator1 GetIterator()
    {
      return _provider1.Iterator;
    }

    /// <summary>
    /// Copies the provider's current P38ASection, LeaveDate, JobTitle and TotalPay onto the record
    /// at the moment of the call.
    /// </summary>
    protected override void ReadDerivedData(P38AEmployeeData p38AEmployeeData)
    {
      p38AEmployeeData.P38ASection = _provider1.P38ASection;
      p38AEmployeeData.LeaveDate = _provider1.LeaveDate;
      p38AEmployeeData.JobTitle = _provider1.JobTitle;
      p38AEmployeeData.TotalPay = _provider1.TotalPay;
    }

    private readonly IP38ADataProvider1 _provider1;
  }
}
