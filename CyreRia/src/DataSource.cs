/*
 * Plain mutable holder for a data source's name, type string and untyped configuration object,
 * with no validation, so each may be null.
 */
using System;
using System.Web;

using Sage.Query.Engine.Model.DataProvider;

/// <summary>
/// Summary description for DataSource
/// </summary>
public class DataSource
{
    private string? _strName;
    private string? _strType;
    private object? _oConfiguration;

	public DataSource()
	{
		
	}

    /// <summary>
    /// The report service uses this value as the key when looking the provider up in the data
    /// source registry.
    /// </summary>
    public string? Name
    {
        get
        {
            return ( this._strName );
        }
        set
        {
            this._strName = value;
        }
    }

    public string? Type
    {
        get
        {
            return ( this._strType );
        }
        set
        {
            this._strType = value;
        }
    }

    public object? Configuration
    {
        get
        {
            return ( this._oConfiguration );
        }
        set
        {
            this._oConfiguration = value;
        }
    }
}
