namespace SyreFen.FileSystemLookups
{
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>
    /// contentpart lookup builder.
    /// </summary>
    public class WSContentPartLookupBuilder : LookupBuilderBase
    {
        /// <summary>
        /// lookup for contentpart.
        /// </summary>
        private Dictionary<string, string> contentPartLookup = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the WSContentPartLookupBuilder class.
        /// </summary>
        /// <param name="root">root location</param>
        /// <param name="sub">sub location</param>
        public WSContentPartLookupBuilder(string root, string sub)
            : base(root, sub)
        {
            // This is the first access to XMLReader, so the base creates the reader here and both
            // events are wired before any build.
            XMLReader.GetElements += new GetElements(XMLReader_GetElements);
            XMLReader.ProcessElement += new ProcessXMLElement(XMLReader_ProcessElement);
        }

        /// <summary>
        /// processing element
        /// </summary>
        /// <param name="element">element being processed</param>
        /// <param name="fileName">file being processed</param>
        private void XMLReader_ProcessElement(XElement element, string fileName)
        {
            // A View without an Id attribute gives a null attr. The resulting
            // NullReferenceException is logged by the reader, and the rest of that file is
            // skipped.
            XAttribute attr = element.Attribute("Id");

            // On a duplicate Id the first file seen keeps the entry. Modifications are scanned
            // before Extensions and Default, so the most specific layer wins.
            try
            {
                contentPartLookup.Add(attr.Value, fileName);
            }
            catch (System.ArgumentException)
            {
                string s = contentPartLookup[attr.Value];
                if (s.Length == 0)
                {
                    // do nothing - avoids 'variable is assigned but value never used' warning?
                }
            }
        }

        /// <summary>
        /// Get elements
        /// </summary>
        /// <param name="xDoc">xml document</param>
      /// <returns>elements</returns>
        private IEnumerable<XElement> XMLReader_GetElements(XDocument xDoc)
        {
            // Files must have DesktopLibrary/ViewLibrary/Views/View. A file missing any level
            // throws here, which the reader logs before moving to the next file.
            XElement DesktopLibrary = xDoc.Element("DesktopLibrary");
            XElement View = DesktopLibrary.Element("ViewLibrary").Element("Views");
            return View.Elements("View");
        }

        /// <summary>
        /// return content part data and build it.
        /// </summary>
      /// <returns>Content Part Data.</returns>
        public Dictionary<string, string> FetchContentPartFileData()
        {
            // Every call rescans all layers into the same dictionary; entries from an earlier scan
            // are kept and never replaced.
            this.XMLReader.BuildData();
            return this.contentPartLookup;
        }
    }
}
