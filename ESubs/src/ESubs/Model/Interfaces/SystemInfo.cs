/*
 * Machine details with each processor serialised as a Processor element. These types are separate
 * from the nested ones of the same names inside the message envelope class. Processors starts
 * null, and SystemInfo here doesn't reference ScreenResolution.
 */
using System.Xml.Serialization;

namespace ESubs.Model.Interfaces
{
    public class SystemInfo
    {
        [XmlArrayItem("Processor")]
        public Processor[] Processors { get; set; }

        public double PhysicalMemoryMB { get; set; }
    }

    public class Processor
    {
        public double GHz { get; set; }
    }

    public class ScreenResolution
    {
        public long Width { get; set; }

        public long Height { get; set; }
    }
}
