/*
 * Holds one error's code, location, display name, description and an Ignore flag. Code and
 * DisplayName start empty. The two-argument constructor stores its description in DisplayName and
 * leaves Description null.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public sealed class ErrorInfo
    {
        public ErrorInfo()
        {
            Code = string.Empty;
            DisplayName = string.Empty;
        }

        public ErrorInfo(string code, string description)
            : this()
        {
            Code = code;
            DisplayName = description;
        }

        public string Code { get; set; }

        public string Location { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public bool Ignore { get; set; }
    }
}
