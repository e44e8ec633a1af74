namespace SyreFen.FileSystemLookups
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Process XML element
    /// </summary>
    /// <param name="element">XML element</param>
    /// <param name="fileName">file being processed</param>
    public delegate void ProcessXMLElement(XElement element, string fileName);

    /// <summary>
    /// Get Element
    /// </summary>
    /// <param name="xDoc">XML document</param>
  /// <returns>data elements</returns>
    public delegate IEnumerable<XElement> GetElements(XDocument xDoc);

    /// <summary>
    /// generic xml file reader.
    /// </summary>
    public class GenericXMLFileReader
    {
        /// <summary>
        /// base IM Content name.
        /// </summary>
        private const string IM_CONTENT = "IM Content";

        /// <summary>
        /// default subdir.
        /// </summary>
        private const string DEFAULT = "Default";
        
        /// <summary>
        /// extensions subdir.
        /// </summary>
        private const string EXTN = "Extensions";

        /// <summary>
        /// Modifications subdir.
        /// </summary>
        private const string MODS = "Modifications";

        /// <summary>
        /// target file. 
        /// </summary>
        private FileInfo _singleFile;

        /// <summary>
        /// private root path. 
        /// </summary>
        private string rootPath = string.Empty;

        /// <summary>
        /// private subdirs.
        /// </summary>
        private string[] subDirs = new string[] { MODS, EXTN, DEFAULT };
        
        /// <summary>
        /// private search directory. 
        /// </summary>
        private string searchDirectory = string.Empty;

        /// <summary>
        /// Initializes a new instance of the GenericXMLFileReader class.
        /// </summary>
        /// <param name="rootPath">root path to use</param>
        /// <param name="searchDirectory">directory to search</param>
        public GenericXMLFileReader(string rootPath, string searchDirectory)
        {
            this.searchDirectory = searchDirectory;
            // Files are read from rootPath\IM Content\<layer>\searchDirectory, one layer at a
            // time.
            this.rootPath = Path.Combine(rootPath, IM_CONTENT);
        }

        /// <summary>
        /// Initializes a new instance of the GenericXMLFileReader class.
        /// </summary>
        /// <param name="file">file to be used</param>
        public GenericXMLFileReader(FileInfo file)
        {
            // This constructor leaves rootPath and searchDirectory empty, so BuildData would
            // search layer folders relative to the current directory; CheckSingleFile reads only
            // the given file.
            this._singleFile = file;
        }

        /// <summary>
        /// class event for processing element.
        /// </summary>
        public event ProcessXMLElement ProcessElement;

        /// <summary>
        /// class event for getting elements.
        /// </summary>
        public event GetElements GetElements;

        /// <summary>
        /// Gets a list of files (wiht elements) from IMcontent.
        /// </summary>
        /// <param name="subDir">directory to search</param>
      /// <returns>list of files</returns>
        private List<FileInfo> GetFilesFromIMContent(string subDir)
        {
            string completePath = Path.Combine(Path.Combine(this.rootPath, subDir), this.searchDirectory);
            DirectoryInfo di = new DirectoryInfo(completePath);
            // Only top-level files are taken, and the ".xml" comparison is case-sensitive. A
            // missing layer folder yields no files.
            if (!di.Exists)
            {
                return new List<FileInfo>();
            }

            List<FileInfo> files = di.GetFiles().ToList().FindAll(delegate(FileInfo f) { return f.Extension == ".xml"; });
            
            return files;
        }

        /// <summary>
        /// Check the single file
        /// </summary>
        public void CheckSingleFile()
        {
            if (_singleFile != null)
            {
                this.BuildInfoFromXMLFile(this._singleFile.FullName);
            }
        }

        /// <summary>
        /// Build data from files.
        /// </summary>
        public void BuildData()
        {
            this.FetchDataPrivate();
        }

        /// <summary>
        /// build info. 
        /// </summary>
        /// <param name="filePath">file path</param>
        public void BuildInfoFromXMLFile(string filePath)
        {
            // Errors while opening the file propagate to the caller. Errors while parsing, or from
            // either handler, are logged and the file is skipped. Both GetElements and
            // ProcessElement must have subscribers, or the call throws and is logged.
            using (XmlReader xmlreader = XmlReader.Create(filePath))
            {
                try
                {
                    //// Open the document.
                    XDocument xDoc = XDocument.Load(xmlreader);

                    ////Ask for the element value.
                    IEnumerable<XElement> elements = this.GetElements(xDoc);

                    //// compile a list of elements.
                    if (elements != null && elements.Count() > 0)
                    {
                        //// Process each element.
                        foreach (XElement elem in elements)
                        {
                            this.ProcessElement(elem, filePath);
                        }
                    }
                }
                catch (Exception e)
                {
                    App._logger.Error("There has been a problem executing the method BuildInfoFromXMlFile", e);
                }
            }
        }

        /// <summary>
        /// Fetch the data from the file privates.
        /// </summary>
        private void FetchDataPrivate()
        {
            // Layer order Modifications, Extensions, Default sets precedence for any handler that
            // keeps the first value seen.
            foreach (string subDir in this.subDirs)
            {
                List<FileInfo> files = this.GetFilesFromIMContent(subDir);

                //// Process each file.
                foreach (FileInfo f in files)
                {
                    this.BuildInfoFromXMLFile(f.FullName);
                }
            }
        }
    }
}
