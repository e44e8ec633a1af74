/*
 * Reads P38A data from a provider: the P46Held flag directly, and the employee list through a
 * P38AEmployeeDataReader that uses the same provider.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class P38ADataReader : DataReader<P38AData>
  {
    public P38ADataReader(IP38ADataProvider1 provider1)
    {
      _provider1 = provider1;
    }

    public override P38AData ReadData()
    {
      // Without a provider no data object is made and null is returned.
      if (_provider1 == null)
      {
        return null;
      }

      var data = new P38AData { P46Held = _provider1.P46Held };

      // The employee reader is handed the same provider instance, so both reads come from one
      // source.
      var reader1 = new P38AEmployeeDataReader(_provider1);
      data.EmployeeData = reader1.ReadData();
      return data;
    }

    private readonly IP38ADataProvider1 _provider1;
  }
}
