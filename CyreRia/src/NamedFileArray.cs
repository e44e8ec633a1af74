using System;
using System.Collections.Generic;

using IO = System.IO;

/// <summary>
/// The list of files produced by an HTML export, each with a relative name, its contents and a MIME
/// type.
/// </summary>
public class NamedFileArray : System.Collections.Generic.List<NamedFileArray.NamedFile>
{
    /// <summary>
    /// Holds a named file with its content and mime type
    /// </summary>
    public class NamedFile
    {
        // Internal member variables
        private string _strName;
        /// <summary>
        /// Holds the whole file, so memory grows with the size of every file collected.
        /// </summary>
        private byte[] _oContents;
        private string _strMimeType;

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        public string Name
        {
            get => this._strName;
            set => this._strName = value;
        }

        /// <summary>
        /// Gets or sets the file contents
        /// </summary>
        public byte[] Contents
        {
            get => this._oContents;
            set => this._oContents = value;
        }

        /// <summary>
        /// Gets or sets the mime type
        /// </summary>
        public string MimeType
        {
            get => this._strMimeType;
            set => this._strMimeType = value;
        }
    }

    /// <summary>
    /// Chunk size for ReadFile. It does not limit the size of a file.
    /// </summary>
    private const int BufferSize = 8192;    // The size of the buffer used when reading

    /// <summary>
    /// Scans the directory for all files (recursively when required) and returns a NamedFileArray object containing the contents and metadata
    /// </summary>
    /// <param name="directoryPath">The directory path to enumerate and initialize the array with</param>
    /// <param name="recursive">The recursive flag</param>
    /// <returns>A new array instance</returns>
    public static NamedFileArray CreateFromDirectory( string directoryPath, bool recursive )
    {
        // Verify the folder exists
        if ( !IO.Directory.Exists( directoryPath ) )
        {
            // Report the missing object
            throw new IO.DirectoryNotFoundException();
        }

        // Create a new array
        NamedFileArray oArray = new NamedFileArray();

        // Aggregate all of the files in the folder
        NamedFileArray.AddFilesInDirectory( oArray, directoryPath, "", recursive );

        // Return the array
        return ( oArray );
    }

    /// <summary>
    /// Adds all the files in the directory to the array specified
    /// </summary>
    /// <param name="array">The array to append onto</param>
    /// <param name="directoryPath">The fully qualified directory path</param>
    /// <param name="relativePath">The relative path, used when recursing</param>
    /// <param name="recursive">Whether this should recurse down the tree</param>
    private static void AddFilesInDirectory( NamedFileArray array, string directoryPath, string relativePath, bool recursive )
    {
        // Retrieve all of the files 
        string[] arPaths = IO.Directory.GetFiles( directoryPath );	// Get all local files

        // Iterate through the provided files
        foreach ( string strPath in arPaths )
        {
            // Create a new file
            NamedFileArray.NamedFile oNamedFile = new NamedFileArray.NamedFile();

            // Build the name
            string strName = IO.Path.Combine( relativePath, IO.Path.GetFileName( strPath ) );

            // Store the name
            oNamedFile.Name = strName;

            // Build the mime type
            oNamedFile.MimeType = ExtensionToMimeType( IO.Path.GetExtension( strPath ) );

            // Read the file in as bytes
            oNamedFile.Contents = NamedFileArray.ReadFile( strPath );

            // Add the file into the array
            array.Add( oNamedFile );
        }

        // Should we recurse?
        if ( recursive )
        {
            // Retrive all of the directories
            string[] arPaths2 = IO.Directory.GetDirectories(directoryPath); // Set of sub directories

            // Iterate through the provided paths
            foreach ( string strPath in arPaths2 )
            {
                // Create the relative location
                string strRelativePath = IO.Path.Combine( relativePath, IO.Path.GetFileName( strPath ) );

                // Recurse into this path
                AddFilesInDirectory( array, strPath, strRelativePath, true );
            }
        }
    }

    /// <summary>
    /// Reads the filename specified into a byte array
    /// </summary>
    /// <param name="strPath">The path to read</param>
    /// <returns>The resulting array of bytes</returns>
    private static byte[] ReadFile( string strPath )
    {
        // Set of byte results
        byte[] arResults;

        // Await the file to close
        using ( IO.FileStream oFileStream = IO.File.Open( strPath, IO.FileMode.Open ) )
        {
            // The array is sized from the length when the file is opened, so the file must not
            // grow while it is being read.
            arResults = new byte[oFileStream.Length];

            // Read in the file contents
            byte[] arBuffer = new byte[NamedFileArray.BufferSize]; // Our temporary buffer
            // A return value of zero from Read ends the loop.
            int iBytesRead;														// Holds the count of bytes read in
            // This is the offset into arResults at which the next block is written.
            long lTotalRead = 0;													// Holds the amount de-buffered

            // Dump the file stream contents into the array
            do
            {
                // Read in a block into the buffer
                iBytesRead = oFileStream.Read( arBuffer, 0, NamedFileArray.BufferSize );

                // If we read anything...
                if ( iBytesRead > 0 )
                {
                    // Write out the bytes
                    Array.Copy( arBuffer, 0, arResults, lTotalRead, iBytesRead );

                    // Increment the total read
                    lTotalRead += iBytesRead;
                }

            } while ( iBytesRead > 0 );

            // Close the stream
            oFileStream.Close();
        }

        // Return the results
        return ( arResults );
    }

    /// <summary>
    /// Converts a file extension into a mime type
    /// </summary>
    /// <param name="extension">The extension to convert</param>
    /// <returns>The resulting mime type</returns>
    public static string ExtensionToMimeType( string extension )
    {
        // Validate the input
        if ( String.IsNullOrEmpty( extension ) )
        {
            // Report nothing
            return ( "" );
        }

        // Branch and convert
        switch ( extension.ToLower() )
        {
            // Only ".htm" is mapped, not ".html". Matching ignores case through ToLower.
            case ".htm": return ( "text/html" );
            case ".jpg": return ( "image/jpeg" );
            case ".gif": return ( "image/gif" );
            case ".bmp": return ( "image/bmp" );
            case ".png": return ( "image/png" );
            // An unknown extension gives an empty string rather than a generic type.
            default: return ( "" );
        }
    }
}
