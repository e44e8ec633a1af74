/*
 * Holds an XML schema version as a year, revision, namespace and XSD text, which are set only
 * through constructors that all chain to the four-argument one. The three-argument form fixes the
 * revision at 1, and the namespace-only form uses 0 for both year and revision. LatestVersion
 * returns a new year 2021, revision 1 instance with a null namespace and body.
 */
namespace ESubs.Model
{
  /// <summary>
  /// Definition of XML schema version.
  /// </summary>
  public class SchemaData
  {
    public int Year { get; private set; }
    public int Revision { get; private set; }
    public string XmlNamespace { get; private set; }
    public string XsdBody { get; private set; }

    public SchemaData(int year, int revision) : this(year, revision, null, null) { }

    public SchemaData(int year, string xmlNamespace, string xsdBody) : this(year, 1, xmlNamespace, xsdBody) { }

    public SchemaData(int year, int revision, string xmlNamespace, string xsdBody)
    {
      Year = year;
      Revision = revision;
      XmlNamespace = xmlNamespace;
      XsdBody = xsdBody;
    }

    public SchemaData(string xmlNamespace, string xsdBody) : this(default(int), default(int), xmlNamespace, xsdBody) { }

    public static SchemaData LatestVersion
    {
        get
        {
            return new SchemaData(2021, 1);
        }
    }
  }
}
