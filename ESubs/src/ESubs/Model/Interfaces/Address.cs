/*
 * Holds a postal address as five separate lines plus country and postcode; the Lines property
 * gives an array view of the five lines and is excluded from XML, so only the individual
 * properties are serialized.
 */
using System.Xml.Serialization;

namespace ESubs.Model.Interfaces
{
    public class Address
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }
        public string Line5 { get; set; }
        
        [XmlIgnore]
        public string[] Lines
        {
            // Builds a new five-element array on each read, so replacing an element of the
            // returned array leaves the address unchanged.
            get { return new string[] { Line1, Line2, Line3, Line4, Line5 }; }
            set
            {
                // Null leaves every line as it was; a shorter array sets only the leading lines
                // (two elements set Line1 and Line2), and elements past the fifth are ignored.
                if (value != null)
                {
                    if (value.Length > 0)
                    {
                        Line1 = value[0];
                    }
                    if (value.Length > 1)
                    {
                        Line2 = value[1];
                    }
                    if (value.Length > 2)
                    {
                        Line3 = value[2];
                    }
                    if (value.Length > 3)
                    {
                        Line4 = value[3];
                    }
                    if (value.Length > 4)
                    {
                        Line5 = value[4];
                    }
                }
            }
        }

        public string Country { get; set; }
        public string PostCode { get; set; }
    }
}
