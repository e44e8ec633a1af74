/*
 * Reads the EAS part count, part ID and employee list from an IEASDataProvider2. It hands the
 * employees to EASEmployeeDataReader and relays that reader's progress events. With a null
 * provider, the returned EASData keeps its defaults.
 */
using System;

namespace ESubs.Model
{
  using Interfaces;

  public class EASDataReader : DataReader<EASData>
  {
    public event EventHandler<GatherDataProgressArgs> GatherDataProgress;
    private readonly IEASDataProvider2 _provider2;

    public EASDataReader(IEASDataProvider2 provider)
    {
      _provider2 = provider;
    }

    public override EASData ReadData()
    {
      var easData = new EASData();

      EASEmployeeDataReader employeeDataReader = null;
      if (_provider2 != null)
      {
        employeeDataReader = new EASEmployeeDataReader(_provider2.EASEmployeeData);
        easData.NumberOfParts = _provider2.NumberOfParts;
        easData.PartID = SetEmptyToNull(_provider2.PartID);
      }

      if (employeeDataReader != null)
      {
        // The handler is attached only for the duration of the read, so progress reaches this
        // reader's subscribers while ReadData runs.
        employeeDataReader.GatherDataProgress += OnGatherDataProgress;
        easData.EmployeeData = employeeDataReader.ReadData();
        employeeDataReader.GatherDataProgress -= OnGatherDataProgress;
      }

      return easData;
    }

    private void OnGatherDataProgress(object sender, GatherDataProgressArgs gatherDataProgressArgs)
    {
      if (GatherDataProgress != null)
      {
        // The original sender and arguments are forwarded unchanged.
        GatherDataProgress(sender, gatherDataProgressArgs);
      }
    }
  }
}
