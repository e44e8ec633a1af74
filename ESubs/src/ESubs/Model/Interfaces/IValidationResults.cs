using System.Collections.ObjectModel;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Errors and warnings found while a form is validated.
    /// </summary>
    public interface IValidationResults
    {
        void AddWarning(string description, string location, string reference);
        void AddError(string description, string location);
        void AddError(string description, string location, string reference);
        ReadOnlyCollection<ValidationResult> Errors { get; }
        ReadOnlyCollection<ValidationResult> Warnings { get; }
    }
}
