/*
 * Collects validation errors and warnings in one ordered list, with each item's category telling
 * them apart. Errors and Warnings build a new filtered read-only copy on each access and are
 * excluded from XML serialization, so only ErrorsAndWarnings is serialized. Order of addition is
 * kept. The list setter is public, so a replaced list (including null) is what every later Add or
 * filter uses.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ESubs.Model.Interfaces;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace ESubs.Model
{
    public class ValidationResults : IValidationResults
    {
        public ValidationResults()
        {
            ErrorsAndWarnings = new List<ValidationResult>();
        }

        public List<ValidationResult> ErrorsAndWarnings { get; set; }

        public void AddWarning(string description, string location, string reference)
        {
            AddResult(new ValidationResult { Category = ValidationCategory.Warning, Description = description, Location = location, Reference = reference });
        }

        /// <summary>
        /// Uses an empty reference when none is given.
        /// </summary>
        public void AddError(string description, string location)
        {
            AddError(description, location, string.Empty);
        }

        public void AddError(string description, string location, string reference)
        {
            AddResult(new ValidationResult { Category = ValidationCategory.Error, Description = description, Location = location, Reference = reference });
        }

        [XmlIgnore]
        public ReadOnlyCollection<ValidationResult> Errors
        {
            // A snapshot: results added afterwards do not appear in an already returned
            // collection.
            get { return new ReadOnlyCollection<ValidationResult>(ErrorsAndWarnings.FindAll(r => r.Category == ValidationCategory.Error)); }
        }

        [XmlIgnore]
        public ReadOnlyCollection<ValidationResult> Warnings
        {
            get { return new ReadOnlyCollection<ValidationResult>(ErrorsAndWarnings.FindAll(r => r.Category == ValidationCategory.Warning)); }
        }

        private void AddResult(ValidationResult result)
        {
            ErrorsAndWarnings.Add(result);
        }
    }
}
