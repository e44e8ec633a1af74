/*
 * Supplies a lazily built map from numeric format strings to the display names offered for chart
 * series formats.
 */
using System.Collections.Generic;

namespace SyreFen.Chart
{
    static public class ChartFormatManager
    {
        private static Dictionary<string, string> _chartSeriesFormats;
        public static Dictionary<string, string> ChartSeriesFormats
        {
            get
            {
                // The map is built on first read and reused afterwards. Its keys are .NET custom
                // numeric format strings: in an English culture, 1234.567 renders as 1234.57 with
                // "0.00" and as 1,235 with "#,###,###".
                if (_chartSeriesFormats == null)
                {
                    InitFormats();
                }

                return _chartSeriesFormats;
            }
        }

        private static void InitFormats()
        {
            _chartSeriesFormats = new Dictionary<string, string>();
            _chartSeriesFormats.Add("", "Default Format");
            _chartSeriesFormats.Add("#,###,###", "Integer Format");
            _chartSeriesFormats.Add("0.00", "Number Format 2 DP");
            _chartSeriesFormats.Add("0.000", "Number Format 3 DP");
            _chartSeriesFormats.Add("0.0000", "Number Format 4 DP");
            _chartSeriesFormats.Add("0.00000", "Number Format 5 DP");
        }
    }
}
