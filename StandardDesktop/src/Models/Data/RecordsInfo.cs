/*
 * Builds the "Records" section from the shared Sage200InformationManager: financial year dates
 * first, then entries whose keys contain "Migrated", then entries containing "Records".
 */
using StandardDesktop.Helper;
using StandardDesktop.Managers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandardDesktop.Models.Data
{
    internal class RecordsInfo : ISystemInfo
    {
        public static readonly string DISPLAY_NAME = "Records";

        private Sage200InformationManager _manager;

        public RecordsInfo(Sage200InformationManager manager)
        {
            _manager = manager;
        }

        public Dictionary<string, string> GetSystemInformations()
        {
            Dictionary<string, string> systemInfo = new Dictionary<string, string>();

            // Get Financial Year Information
            List<string> dateStrings = _manager.GetSage200DataDictionary(x => x.Key.Contains("Financial")).Values.ToList();
            // The first two "Financial" values are taken by position as start and end. Each is
            // parsed as a date and reformatted with the "y" year-month pattern; fewer than two
            // entries, or a value that fails to parse, makes this throw.
            for (int i = 0; i < 2; i++)
            {
                dateStrings[i] = DateTime.Parse(dateStrings[i]).ToString("y");
            }
            systemInfo.Add("Financial Year Start", dateStrings[0]);
            systemInfo.Add("Financial Year End", dateStrings[1]);

            systemInfo = systemInfo.CombineWith(_manager.GetSage200DataDictionary(x => x.Key.Contains("Migrated")));

            systemInfo = systemInfo.CombineWith(_manager.GetSage200DataDictionary(x => x.Key.Contains("Records")));

            return systemInfo;
        }
    }
}
