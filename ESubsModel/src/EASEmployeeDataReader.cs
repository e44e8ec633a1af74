/*
 * Supplies the EAS-specific hooks of a generic employee data reader, taking both the iterator and
 * the employee data from one IEASEmployeeDataProvider2. For each employee read, ReadDerivedData
 * raises a progress event and then attaches that employee's employments from a fresh
 * EASEmploymentDataReader. EmployeeCount is captured once in the constructor, so the progress
 * total stays fixed while reading.
 */
using System;
using ESubs.Model.Interfaces;
using IEmployeeConfigurableDataProvider = IEmployeeConfigurableDataProvider1;
using IEmployeeDataProvider = IEmployeeDataProvider1;
using IIterator = IIterator1;

namespace ESubs.Model
{
    public class EASEmployeeDataReader : EmployeeDataReader<EASEmployeeData>, IEASEmployeeDataReader
    {
        private readonly IEASEmployeeDataProvider2 _provider;
        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;

        private const string ProgressMessage = "Building data for employee {0} of {1}";

        private int EmployeeCount { get; set; }

        /// <summary>
        /// One-based position shown in the progress message and incremented after each
        /// ReadDerivedData call. This gives "Building data for employee 1 of 5", then "2 of 5", and
        /// so on.
        /// </summary>
        private int _index = 1;

        public EASEmployeeDataReader(IEASEmployeeDataProvider2 provider)
        {
            _provider = provider;
            EmployeeCount = _provider.EmployeeCount.Count;
        }

        public override IEmployeeConfigurableDataProvider ReadConfigurableData()
        {
            // No configurable data is read for EAS, so callers receive null.
            return null;
        }

        protected override IIterator GetIterator()
        {
            return _provider != null ? _provider.Iterator : null;
        }

        protected override IEmployeeDataProvider GetEmployeeData()
        {
            return _provider != null ? _provider.EmployeeData : null;
        }

        protected override void ReadDerivedData(EASEmployeeData data)
        {
            OnGatherDataProgress(new GatherDataProgressArgs { Message = String.Format(ProgressMessage, _index, EmployeeCount) });

            var employmentDataReader = CreateEmploymentDataReader();
            data.Employments = employmentDataReader.ReadData();

            _index++;
        }

        private void OnGatherDataProgress(GatherDataProgressArgs gatherDataProgressArgs)
        {
            if (GatherDataProgress != null) GatherDataProgress(this, gatherDataProgressArgs);
        }

        private EASEmploymentDataReader CreateEmploymentDataReader()
        {
            return _provider != null ? new EASEmploymentDataReader(_provider.EASEmploymentData) : null;
        }
    }
}
