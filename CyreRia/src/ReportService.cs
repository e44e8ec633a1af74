using System;
using System.Linq;
using System.Web;
using System.Web.Services;

using Sage.Reporting.Engine.Integration;

using System.Xml.Serialization;

using Sage.Query.Engine;
using Sage.Query.Engine.Model;

using Sage.Reporting.Services;

using IO = System.IO;
using Compression = System.IO.Compression;

using CyreRia.Properties;

/// <summary>
/// ASMX service that stores report definitions beside a registered data source and exports them,
/// returning the result as bytes or as a set of named files.
/// </summary>
[WebServiceBinding( ConformsTo=WsiProfiles.BasicProfile1_1 )]
[WebService(Namespace = "http://www.reportservice.example/")]
public class ReportService : System.Web.Services.WebService, IReportingEngineHost
{
    /// <summary>
    /// Set by the reporting engine through IReportingEngineHost.Site while CreateInstance runs; it
    /// stays null until GetExportService has created an engine.
    /// </summary>
    private IReportingEngineSite? _oSite;

    public ReportService()
    {

    }

    #region Web Methods

    /// <summary>
    /// Stores a report definition under the data source folder. An existing file at that location
    /// is overwritten, because FileMode.Create truncates it. An unknown data source is ignored
    /// without an error.
    /// </summary>
    [WebMethod]
    public void TransferFile( ReportDescriptor descriptor, byte[] contents )
    {
        // Try and acquire the data source
        Sage.Query.Engine.Model.DataProvider.IDataProvider? oDataSource = this.GetDataSource( descriptor.DataSource );

        // Try and acquire the data source
        if ( oDataSource != null )
        {
            // Retrieve the path
            string strPath = this.BuildPath( oDataSource, descriptor.Path );

            // Create the folder path if required
            string? strFolder = System.IO.Path.GetDirectoryName( strPath );

            // Create the folder path if required
            if ( !IO.Directory.Exists( strFolder ) )
            {
                IO.Directory.CreateDirectory( strFolder );
            }

            // Write the file out to the given location
            using( IO.FileStream oFileStream = new IO.FileStream( strPath, IO.FileMode.Create ) )
            {
                // Write the report definition to the specified path
                oFileStream.Write( contents, 0, contents.Length );

                // Terminate the session
                oFileStream.Close();
            }
        }
    }

    /// <summary>
    /// Exports a definition sent with the request instead of one stored on disk. The temporary copy
    /// is deleted in the finally block, so it is removed even when the export throws.
    /// </summary>
    [XmlInclude( typeof( int[] ) ), XmlInclude( typeof( string[] ) )]
    [WebMethod]
    public byte[] ExportTemp( ReportDescriptor descriptor, ExportType type, byte[] contents )
    {
        // Create a temporary file on disk
        string strFileName = IO.Path.GetTempFileName();

        // Try and perform the export
        try
        {
            // Write the contents to the temporary file
            IO.File.WriteAllBytes( strFileName, contents );

            // Perform the export
            return ( this.ExportWorker( descriptor, type, strFileName ) );
        }
        finally
        {
            // Delete the temporary file
            IO.File.Delete( strFileName );
        }
    }

    /// <summary>
    /// Exports a definition already stored under the data source folder. Throws
    /// ArgumentOutOfRangeException when no data source is registered under the descriptor's name.
    /// </summary>
    [WebMethod]
    [XmlInclude( typeof( int[] ) ), XmlInclude( typeof( string[] ) )]
    public byte[] Export( ReportDescriptor descriptor, ExportType type )
    {
        // Try and acquire the data source
        Sage.Query.Engine.Model.DataProvider.IDataProvider? oDataSource = this.GetDataSource( descriptor.DataSource );

        // Try and acquire the data source
        if ( oDataSource != null )
        {
            // Retrieve the path
            string strPath = this.BuildPath( oDataSource, descriptor.Path );

            // Perform the export
            return ( this.ExportWorker( descriptor, type, strPath ) );
        }

        // Report the error
        throw new ArgumentOutOfRangeException( String.Format( Resources.ErrorDataSourceDoesNotExist, descriptor.DataSource.Name ), innerException: null );
    }

    /// <summary>
    /// Exports to HTML and returns the page and its images. Each file is named relative to the
    /// export folder, such as "Report.htm".
    /// </summary>
    [WebMethod]
    public NamedFileArray ExportHtml( ReportDescriptor descriptor )
    {
        // Try and acquire the data source
        Sage.Query.Engine.Model.DataProvider.IDataProvider? oDataSource = this.GetDataSource( descriptor.DataSource );

        // Try and acquire the data source
        if ( oDataSource == null )
        {
            // Report the error
            throw new ArgumentOutOfRangeException( String.Format( Resources.ErrorDataSourceDoesNotExist, descriptor.DataSource.Name ), innerException: null );
        }

        // Retrieve the path
        string strPath = this.BuildPath( oDataSource, descriptor.Path );

        // Verify the file exists
        if ( !IO.File.Exists( strPath ) )
        {
            // Report the missing file
            throw new IO.FileNotFoundException();
        }

        // Try and write out the file
        IExportService? oExportService = this.GetExportService( descriptor, strPath );

        // Retrive the two temporary files
        string strTempFileName = IO.Path.GetTempFileName();
        // GetTempFileName reserves a unique file, so appending a suffix gives a unique folder
        // name, such as "tmp1A.tmp" becoming "tmp1A.tmp_HtmlFiles". The reserved file is deleted
        // only after the folder has been read.
        string strTempFolder = strTempFileName + "_HtmlFiles";
        // The engine writes the page under this name and places its images in the same folder, so
        // the whole folder is collected afterwards.
        string strTempFilePath = IO.Path.Combine( strTempFolder, "Report.htm" );

        // Create the temp folder
        IO.Directory.CreateDirectory( strTempFolder );

        // Perform the export to the target folder
        oExportService.Run( ExportType.Html, strTempFilePath, ExportFlags.FileMode );

        // Convert into a NamedFileArray
        NamedFileArray oFiles = NamedFileArray.CreateFromDirectory( strTempFolder, true );

        // Delete the temporary folder again
        IO.Directory.Delete( strTempFolder, true );

        // Delete the temporary files
        IO.File.Delete( strTempFileName );

        // Return the files
        return ( oFiles );
    }

    #endregion

    /// <summary>
    /// CreateInstance has to run before _oSite is read, because the engine assigns the site to this
    /// host during that call. Attributes, criteria and aliases are applied before Load, so they are
    /// in place when the definition is loaded.
    /// </summary>
    private IExportService? GetExportService( ReportDescriptor descriptor, string filename )
    {
        // Create and initialize the engine
        ReportingEngine oEngine = new ReportingEngine();

        // Create the engine instance
        oEngine.CreateInstance( this );

        // Retrieve the export service from the site
        IExportService? oExportService = this._oSite!.GetService( ServiceIdentifiers.Export ) as IExportService;

        // Configure the attribute values, if present
        if ( ( descriptor.Attributes != null ) )
        {
            // Apply the key values
            foreach ( ReportDescriptor.KeyValue kvPair in descriptor.Attributes )
            {
                // A key that appears more than once is passed to SetAttribute once for each
                // occurrence.
                oExportService.SetAttribute( kvPair.Key, kvPair.Value );
            }
        }

        // Configure the criteria values, if present
        if ( descriptor.Criteria != null )
        {
            // Apply the criteria
            foreach ( ReportDescriptor.KeyValue kvPair in descriptor.Criteria )
            {
                // Criteria are added in array order.
                oExportService.Criteria.Add( kvPair.Key, kvPair.Value );
            }
        }

        // Register the aliases, if present
        if ( descriptor.Aliases != null )
        {
            // Register each alias
            foreach ( ReportDescriptor.KeyValue kvPair in descriptor.Aliases )
            {
                // v4.00 Support
                if(oExportService is IDataSourceRegistrationService2 oDataSourceRegistrationService2)
                {
                    // The alias target is the value's string form, so any serialized value type is
                    // accepted.
                    oDataSourceRegistrationService2.RegisterAlias(kvPair.Key, kvPair.Value.ToString()!);
                }
                else // Fall back to the v3.xx api
                {
                    // Services without the newer interface register the alias with the
                    // process-wide registry, so the alias outlasts this request.
                    Sage.Query.Engine.DataSourceRegistry.Current.RegisterAlias( kvPair.Key, kvPair.Value.ToString()! );
                }
            }
        }

        // Load the filename
        oExportService.Load( filename );

        // Return the service
        return ( oExportService );
    }

    /// <summary>
    /// Resolves a requested report path against the data source's configured read folder. An empty
    /// configured folder falls back to the working directory.
    /// </summary>
    private string BuildPath( Sage.Query.Engine.Model.DataProvider.IDataProvider dataSource, string path )
    {
        // Retrieve the configuration service
        IServiceProvider oServiceProvider = ( dataSource as IServiceProvider )!;
        IReportConfigurationService oReportConfigurationService = ( oServiceProvider.GetService( typeof( IReportConfigurationService ) ) as IReportConfigurationService )!;

        // Retrieve the default path
        string strDataSourcePath = oReportConfigurationService.GetFilePath( PathType.Data, PathOperation.Read, null );

        // Resolve the folder and the requested location against each other
        string strBasePath = IO.Path.GetFullPath( String.IsNullOrEmpty( strDataSourcePath ) ? "." : strDataSourcePath );
        // GetFullPath collapses ".." segments, so the containment check below sees the final
        // location.
        string strFullPath = IO.Path.GetFullPath( IO.Path.Combine( strBasePath, path ) );

        // Ensure the location lies within the data source folder
        string strBasePrefix = strBasePath.EndsWith( IO.Path.DirectorySeparatorChar.ToString() ) || strBasePath.EndsWith( IO.Path.AltDirectorySeparatorChar.ToString() )
            ? strBasePath
            : strBasePath + IO.Path.DirectorySeparatorChar;

        // The base always ends in a separator so that a sibling folder with a longer name does not
        // pass. For example, "C:\Data2\r.rpt" does not start with "C:\Data\". The comparison
        // ignores case to match Windows paths.
        if ( !strFullPath.StartsWith( strBasePrefix, StringComparison.OrdinalIgnoreCase ) )
        {
            // Report the invalid location
            throw new ArgumentException( "The report path must lie within the data source folder.", nameof( path ) );
        }

        // Return the path information
        return ( strFullPath );
    }

    /// <summary>
    /// Looks the data source up by name only. The Type and Configuration properties of the
    /// descriptor are not consulted here.
    /// </summary>
    private Sage.Query.Engine.Model.DataProvider.IDataProvider? GetDataSource( DataSource dataSource )
    {
        // Acquire the data source
        return ( DataSourceRegistry.Current[ dataSource.Name ] );
    }

    /// <summary>
    /// Throws FileNotFoundException before the engine is created. The export goes to a temporary
    /// file, which is deleted once its bytes have been read.
    /// </summary>
    private byte[] ExportWorker( ReportDescriptor descriptor, ExportType type, string filename )
    {
        // Verify the file exists
        if ( !IO.File.Exists( filename ) )
        {
            // Report the missing file
            throw new IO.FileNotFoundException();
        }

        // Try and write out the file
        IExportService? exportService = this.GetExportService( descriptor, filename );

        // Create a temp location for the export to be dumped to
        string strTempFile = IO.Path.GetTempFileName();

        // Perform the export
        exportService.Run( type, strTempFile, ExportFlags.FileMode );

        // Acquire the resulting byte stream
        byte[] arBytes = this.ConvertFile( strTempFile );

        // Delete the temporary file
        IO.File.Delete( strTempFile );

        // Return the array of bytes
        return ( arBytes );
    }

    /// <summary>
    /// Reads the exported file back into memory. Its length is limited to what a single byte array
    /// can hold, because of the int cast.
    /// </summary>
    private byte[] ConvertFile( string filename )
    {
        byte[]? arBytes = null; // The resulting file bytes

        // Try and open the file stream for reading
        using ( IO.FileStream oFileStream = new IO.FileStream( filename, IO.FileMode.Open, IO.FileAccess.Read ) )
        {
            // Allocate the memory stream
            using ( IO.MemoryStream oMemoryStream = new IO.MemoryStream() )
            {
                // Try and allocate the gzip stream
                using ( Compression.GZipStream oCompressionStream = new Compression.GZipStream( oMemoryStream, Compression.CompressionMode.Compress, true ) )
                {
                    // Allocate a temporary buffer
                    byte[] arBuffer = new byte[8192];

                    // Reference the output stream
                    IO.Stream oOutputStream = oMemoryStream;

                    // Set the total counter
                    long lTotal = 0;

                    // Dump the final file stream through the buffer
                    while ( true )
                    {
                        // Read in a block from the initial file 
                        int iBytesRead = oFileStream.Read( arBuffer, 0, arBuffer.Length );

                        // Add to the total
                        lTotal += iBytesRead;

                        // Stop if there is nothing left
                        if ( iBytesRead == 0 )
                        {
                            // Stop now
                            break;
                        }
                        else
                        {
                            // Write to the ouput stream
                            oOutputStream.Write( arBuffer, 0, iBytesRead );
                        }
                    }

                    // Dump the results
                    oOutputStream.Flush();

                    // Dump the results
                    oMemoryStream.Flush();

                    // Rewind the file back to the start
                    oMemoryStream.Seek( 0, IO.SeekOrigin.Begin );

                    // Allocate memory to is needed to store the results
                    arBytes = new byte[oMemoryStream.Length];

                    // Copy the contents
                    oMemoryStream.Read( arBytes, 0, ( int )( oMemoryStream.Length ) );

                    // Close the gzip stream off
                    oCompressionStream.Close();
                }

                // Close the memory session
                oMemoryStream.Close();
            }

            // Close the filestream again
            oFileStream.Close();
        }

        // Return the array
        return ( arBytes! );
    }

    #region IReportingEngineHost Members

    /// <summary>
    /// This host offers no services to the engine, so every request returns null.
    /// </summary>
    object? IReportingEngineHost.GetService( Guid identifier )
    {
        return ( null );
    }

    /// <summary>
    /// The engine sets this property. ReportService only reads it back through _oSite.
    /// </summary>
    IReportingEngineSite IReportingEngineHost.Site
    {
        get
        {
            return ( this._oSite! );
        }
        set
        {
            this._oSite = value;
        }
    }

    #endregion

}
