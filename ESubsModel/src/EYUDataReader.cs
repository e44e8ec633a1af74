/*
 * Reads earlier-year-update employee records through one inner EYUEmployeeDataReader and wraps
 * them in an EYUData. Each constructor takes a different provider interface and only chooses which
 * of that provider's employee data sources feeds the inner reader. ReadData then runs that reader
 * and relays its progress events to this object's own subscribers.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUDataReader : DataReader<EYUData>
    {
        /// <summary>
        /// Set once by whichever constructor ran; every read goes through it.
        /// </summary>
        private readonly EYUEmployeeDataReader _dataReader;

        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;

        public EYUDataReader(IEYUDataProvider7 provider)
        {
            _dataReader = new EYUEmployeeDataReader(provider.EYUEmployeeData7);
        }

        public EYUDataReader(IEYUDataProvider6 provider)
        {
            _dataReader = new EYUEmployeeDataReader(provider.EYUEmployeeData6);
        }

        public EYUDataReader(IEYUDataProvider5 provider)
        {
            _dataReader = new EYUEmployeeDataReader(provider.EYUEmployeeData5);
        }

        public EYUDataReader(IEYUDataProvider4 provider)
        {
            _dataReader = new EYUEmployeeDataReader(provider.EYUEmployeeData4);
        }

        public EYUDataReader(IEYUDataProvider3 provider)
        {
            _dataReader = new EYUEmployeeDataReader(provider.EYUEmployeeData3);
        }

        /// <summary>
        /// Version 2 providers, like version 1 below, expose the unnumbered EYUEmployeeData
        /// property.
        /// </summary>
        public EYUDataReader(IEYUDataProvider2 provider)
        {
            _dataReader = new EYUEmployeeDataReader(provider.EYUEmployeeData);
        }

        public EYUDataReader(IEYUDataProvider1 provider)
        {
            _dataReader = new EYUEmployeeDataReader(provider.EYUEmployeeData);
        }

        public override EYUData ReadData()
        {
            return new EYUData
            {
                Employees = ReadEmployeeData()
            };
        }

        private List<EYUEmployeeData> ReadEmployeeData()
        {
            var employeeData = new List<EYUEmployeeData>();
            if (_dataReader != null)
            {
                // The handler is attached only while the inner read runs, so progress reported
                // during it reaches GatherDataProgress and later events from the inner reader are
                // not relayed.
                _dataReader.GatherDataProgress += OnGatherDataProgress;
                employeeData = _dataReader.ReadData();
                _dataReader.GatherDataProgress -= OnGatherDataProgress;
            }
            return employeeData;
        }

        private void OnGatherDataProgress(object sender, GatherDataProgressArgs gatherDataProgressArgs)
        {
            // The inner reader's sender is passed on unchanged, so listeners see that reader, not
            // this object, as the source; with no subscribers the event is dropped.
            GatherDataProgress?.Invoke(sender, gatherDataProgressArgs);
        }
    }
}
