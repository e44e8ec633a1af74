// Stand-in for the framework's clock (Sage.Common.Clock): the machine's local time.
using System;

namespace Sage.Common
{
    public static class Clock
    {
        public static DateTime Now => DateTime.Now;

        public static DateTime Today => DateTime.Today;

        public static TimeZoneInfo TimeZone => TimeZoneInfo.Local;
    }
}
