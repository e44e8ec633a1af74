/*
 * Keeps whether RTI is enabled, and since when, in a file named FileName inside a given folder,
 * read and written through an injected file handler. Set reads the stored RtiState, updates it and
 * writes it back; Get reads it. Every failure, including one in the constructor, is swallowed, so
 * callers see no exceptions and Get falls back to defaults.
 */
using System;
using System.IO;

namespace ESubs.Model
{
    public sealed class LastKnownRtiState
    {
        public const string FileName = "LastKnownRtiState.xml";

        private readonly string _filePath;
        private readonly IXmlFileHandler _fileHandler;

        public LastKnownRtiState(string folderPath, IXmlFileHandler fileHandler)
        {
            try
            {
                // If Path.Combine throws, for example on a null folder, both fields stay null and
                // every later Set or Get fails inside its own catch.
                _filePath = Path.Combine(folderPath, FileName);
                _fileHandler = fileHandler;
            }
            catch (Exception)
            {
                // Don't throw - just eat this and ignore
            }
        }

        public void Set(bool rtiEnabled, DateTime rtiEnabledDate)
        {
            try
            {
                // A null read result is replaced by a new state, so Set still writes a file.
                var state = _fileHandler.Read<RtiState>(_filePath) ?? new RtiState();
                state.Enabled = rtiEnabled;
                state.EnabledDate = rtiEnabledDate;

                _fileHandler.Write<RtiState>(state, _filePath);
            }
            catch (Exception)
            {
                // Don't throw - just eat this and ignore
            }
        }

        public void Get(out bool rtiEnabled, out DateTime rtiEnabledDate)
        {
            // These defaults are returned when reading fails or yields null. Dereferencing a null
            // state throws before either value is overwritten.
            rtiEnabled = true;
            rtiEnabledDate = DateTime.MinValue;

            try
            {
                var state = _fileHandler.Read<RtiState>(_filePath);
                rtiEnabled = state.Enabled;
                rtiEnabledDate = state.EnabledDate;
            }
            catch (Exception)
            {
                // Don't throw - just eat this and ignore
            }
        }
    }

    public class RtiState
    {
        public bool Enabled { get; set; }

        public DateTime EnabledDate { get; set; }
    }
}
