/*
 * A reported submission error made of number, location and description strings, which start empty
 * rather than null. MoreInfo always returns the same fixed text.
 */
namespace ESubs.Model.Interfaces
{
    public class SubmissionError
    {
        public SubmissionError()
        {
            Number = Location = Description = string.Empty;
        }

        public string Number{ get; set;}
        public string Location { get; set; }
        public string Description { get; set; }

        public string MoreInfo
        {
            get
            {
                return "more info...";
            }
        }
    }
}
