/*
 * One displayable row, holding a property label and its text value; both can be set.
 */
namespace StandardDesktop.Models
{
    public class SysInfo
    {
        public SysInfo(string name, string value)
        {
            PropertyName = name;
            PropertyValue = value;
        }

        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
    }
}
