/*
 * Measures how long each named startup phase takes and logs the results at debug level.
 * CaptureTime starts timing a phase and closes the previous one when the message changes; Stop
 * closes the last phase and logs each phase's milliseconds plus their total. All state is static
 * and shared.
 */
using Sage.Common.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace StandardDesktop
{
    internal static class StartupTimer
    {
        #region Members

        static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();
        /// <summary>
        /// Serialises CaptureTime calls; Stop and Flush take no lock.
        /// </summary>
        static object _captureLock = new object();
        private static Dictionary<string, long> RecordedTimes = new Dictionary<string, long>();

        private static Stopwatch _stopwatch;
        private static Stopwatch Stopwatch
        {
            get 
            {
                if (_stopwatch == null)
                {
                    _stopwatch = new Stopwatch();
                }
                return _stopwatch;
            }
        }

        private static string CurrentMessage { get; set; }
        private static long TotalElapsedTime { get; set; }

        #endregion

        #region Public Methods

        public static void CaptureTime(String message)
        {
            try
            {
                lock (_captureLock)
                {
                    // Repeating the current message restarts its timer without recording, so only
                    // the time since the last identical call counts.
                    if (!String.IsNullOrEmpty(CurrentMessage) && CurrentMessage != message)
                    {
                        Flush();
                    }

                    Stopwatch.Restart();
                    CurrentMessage = message;
                }
            }
            catch { }

        }

        private static void Flush()
        {
            Stopwatch.Stop();
            TotalElapsedTime += Stopwatch.ElapsedMilliseconds;

            // Only the first timing per message is kept, e.g. A, B, A records A once, while
            // TotalElapsedTime adds both spans of A.
            if (!RecordedTimes.ContainsKey(CurrentMessage))
            {
                RecordedTimes.Add(CurrentMessage, Stopwatch.ElapsedMilliseconds);
            }
        }

        public static void Stop()
        {
            try
            {
                // If no phase was ever captured, CurrentMessage is null, ContainsKey throws, and
                // the empty catch ends Stop with nothing logged.
                Flush();
                
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("Startup Timings:");
                sb.AppendLine();

                foreach (var entry in RecordedTimes)
                {
                    sb.AppendLine(String.Format("{0}: {1}", entry.Key, entry.Value));
                }

                sb.AppendLine(String.Format("Total Elapsed Time: {0}", TotalElapsedTime));

                _logger.Debug(sb.ToString());
            }
            catch { }
        }

        #endregion
    }
}
