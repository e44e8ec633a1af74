/*
 * Describes one report request: the data source to resolve, the report path and three key/value
 * lists that the report service applies to its export service as attributes, criteria and aliases.
 * A null list is skipped.
 */
using System.Web;

using Sage.Query.Engine.Model.DataProvider;

/// <summary>
/// Summary description for ReportDescriptor
/// </summary>
public class ReportDescriptor
{
    /// <summary>
    /// For aliases the service calls ToString on Value, so an alias value must not be null.
    /// </summary>
    public struct KeyValue
    {
        public string Key;
        public object? Value;
    }

    private DataSource? _oDataSource;
    private string? _strPath;
    private KeyValue[]? _oAttributes;
    private KeyValue[]? _oCriteria;
    private KeyValue[]? _oAliases;

	public ReportDescriptor()
	{
		
	}

    public DataSource? DataSource
    {
        get
        {
            return ( this._oDataSource );
        }
        set
        {
            this._oDataSource = value;
        }
    }

    /// <summary>
    /// Resolved against the data source's data folder, and rejected if it ends up outside it.
    /// </summary>
    public string? Path
    {
        get
        {
            return ( this._strPath );
        }
        set
        {
            this._strPath = value;
        }
    }

    public KeyValue[]? Attributes
    {
        get
        {
            return ( this._oAttributes );
        }
        set
        {
            this._oAttributes = value;
        }
    }

    public KeyValue[]? Criteria
    {
        get
        {
            return ( this._oCriteria );
        }
        set
        {
            this._oCriteria = value;
        }
    }

    public KeyValue[]? Aliases
    {
        get => this._oAliases;
        set => this._oAliases = value;
    }
}
