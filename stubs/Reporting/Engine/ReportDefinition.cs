// Stand-in for the reporting engine's report definition file: a plain XML file whose root holds
// the report's attributes (Name, DataSource, ...), its <Field Name="..."/> columns and its
// <Row .../> data, one XML attribute per field.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Sage.Reporting.Engine.Integration
{
    internal class ReportDefinition : IReportInformation
    {
        private readonly XElement _root;

        private ReportDefinition(XElement root) => _root = root;

        public static ReportDefinition Load(string fileName) => new ReportDefinition(XDocument.Load(fileName).Root);

        public object GetAttribute(string name) => (string)_root.Attribute(name);

        public string[] Fields => _root.Elements("Field").Select(element => (string)element.Attribute("Name")).ToArray();

        public IEnumerable<XElement> Rows => _root.Elements("Row");
    }
}
