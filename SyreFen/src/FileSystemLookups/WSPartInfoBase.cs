namespace SyreFen.FileSystemLookups
{
    /// <summary>
    /// name description object.
    /// </summary>
    public abstract class WSPartInfoBase
    {
        /// <summary>
        /// member variable for name.
        /// </summary>
        [System.CLSCompliant(false)]
        protected string _name;

        /// <summary>
        /// member variable for file name.
        /// </summary>
        [System.CLSCompliant(false)]
        protected string _filename;

        /// <summary>
        /// Gets or sets value of Name.
        /// </summary>
        public string Name
        {
            // Plain field wrappers with no checks; null and empty values are accepted.
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Gets or sets the FileName.
        /// </summary>
        public string FileName
        {
            get { return this._filename; }
            set { this._filename = value; }
        }
    }
}
