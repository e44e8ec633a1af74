/*
 * Contract that reads EASEmployeeData records as a list and exposes a GatherDataProgress event for
 * progress reporting.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEASEmployeeDataReader
    {
        event EventHandler<ESubs.Model.Interfaces.GatherDataProgressArgs> GatherDataProgress;
        List<ESubs.Model.Interfaces.EASEmployeeData> ReadData();
    }
}
