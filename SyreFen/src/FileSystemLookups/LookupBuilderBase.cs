namespace SyreFen.FileSystemLookups
{
    using System.Collections.Generic;

    /// <summary>
    /// Lookup builder base class.
    /// </summary>
    public class LookupBuilderBase
    {
        /// <summary>
        /// xml reader object
        /// </summary>
        [System.CLSCompliant(false)]
        protected GenericXMLFileReader _xmlreader;

        /// <summary>
        /// file details. 
        /// </summary> 
        [System.CLSCompliant(false)]
        protected Dictionary<string, WSPartInfoBase> fileInfos = new Dictionary<string, WSPartInfoBase>();

        /// <summary>
        /// root path.
        /// </summary>
        [System.CLSCompliant(false)]
        protected string _rootPath = string.Empty;

        /// <summary>
        /// item path. 
        /// </summary>
        [System.CLSCompliant(false)]
        protected string _itemPath = string.Empty;

        /// <summary>
        /// Initializes a new instance of the LookupBuilderBase class.
        /// </summary>
        /// <param name="rootPath">root path to use</param>
        /// <param name="itemPath">item sub path to use</param>
        public LookupBuilderBase(string rootPath, string itemPath)
        {
            // The reader is built from these paths on first access to XMLReader, so they must be
            // set before then.
            this._rootPath = rootPath;
            this._itemPath = itemPath;
        }

        /// <summary>
        /// Gets the XMLReader.
        /// </summary>
        public GenericXMLFileReader XMLReader
        {
            get
            {
                // The reader is created once and kept, so event handlers attached to it stay in
                // place for every later build.
                if (this._xmlreader == null)
                {
                    this._xmlreader = new GenericXMLFileReader(this._rootPath, this._itemPath);
                }

                return this._xmlreader;
            }
        }

        /// <summary>
        /// Gets or sets the Part Info.
        /// </summary>
        public Dictionary<string, WSPartInfoBase> PartInfo
        {
            get { return this.fileInfos; }
            // Replaces the whole dictionary; entries already in the old one are not carried over.
            set { this.fileInfos = value; }
        }
    }
}
