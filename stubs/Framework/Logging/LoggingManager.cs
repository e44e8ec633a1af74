// Stand-in for the framework's logging library (Sage.Common.Logging): hands out loggers that
// write each line to standard error and to a log file of the running program, in the folder
// named by the environment variable DESKTOP_LOG_DIR, else in the user's local application data.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Sage.Common.Logging
{
    public static class LoggingManager
    {
        private static readonly object _sync = new object();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILogger GetLoggerForCurrentType()
        {
            Type caller = new StackFrame(1, false).GetMethod()?.DeclaringType;
            return new FileLogger(caller?.FullName ?? "Unknown");
        }

        public static string LogFilePath
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("DESKTOP_LOG_DIR");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Logs");
                }
                return Path.Combine(folder, Process.GetCurrentProcess().ProcessName + ".log");
            }
        }

        private sealed class FileLogger : ILogger
        {
            private readonly string _name;

            public FileLogger(string name)
            {
                _name = name;
            }

            public void Info(string message) => Write("INFO", message);

            public void Error(Exception exception) => Write("ERROR", exception?.ToString());

            public void Debug(string message) => Write("DEBUG", message);

            public void Debug(string message, Exception exception) => Write("DEBUG", message + Environment.NewLine + exception);

            public void Error(string message, Exception exception) => Write("ERROR", message + Environment.NewLine + exception);

            public void Error(string message) => Write("ERROR", message);

            public void Warn(string message) => Write("WARN", message);

            public void Fatal(string message, Exception exception) => Write("FATAL", message + Environment.NewLine + exception);

            public void InfoFormat(string format, params object[] args) => Write("INFO", string.Format(format, args));

            public void UnhandledException(Exception exception) => Write("FATAL", "Unhandled exception " + exception);

            private void Write(string level, string message)
            {
                string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {level} {_name}: {message}";
                lock (_sync)
                {
                    Console.Error.WriteLine(line);
                    try
                    {
                        string path = LogFilePath;
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.AppendAllText(path, line + Environment.NewLine);
                    }
                    catch (IOException)
                    {
                        // The line has been written to standard error.
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
        }
    }
}
