namespace ESubs.Model.Interfaces
{
    public enum ValidationCategory
    {
        Error,
        Warning
    }

    /// <summary>
    /// One validation error or warning: what is wrong, where, and the reference that names it.
    /// </summary>
    public class ValidationResult
    {
        public ValidationCategory Category { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string Reference { get; set; }
    }
}
