using System;
using System.Windows.Forms;

using Sage.Reporting.Engine.Integration;
using Sage.Query.Engine.DataProvider.SqlServer;

namespace Sage.Manufacturing.Srd2007Helper
{
	/// <summary>
	/// Data source registration for the ERP data source
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("67EC1D7F-E266-4fa6-B82D-8EBBA70F6CCA")]
	[System.Runtime.InteropServices.ProgId("Sage.Manufacturing.Srd2007Helper.DataSourceRegistration")]
  public class DataSourceRegistration : _DataSourceRegistration, IReportingEngineHost
  {
    private IReportingEngineSite _oSite;

		IReportingEngineSite IReportingEngineHost.Site
    {
      get { return  _oSite; }
      set { _oSite = value; }
    }

    object IReportingEngineHost.GetService(System.Guid identifier)
    {
      // Only the in-place design host service is offered, and only if this class implements it;
      // otherwise the cast yields null, the same as for any other identifier.
      if (identifier == ServiceIdentifiers.InPlaceDesignHostService)
        return this as IInPlaceDesignHostService;

			return null;
    }

    private IDataSourceRegistrationService _oDataSource;

    public DataSourceRegistration()
    {
      try
      {
        IReportingEngine oReportingEngine = new ReportingEngine();
        oReportingEngine.CreateInstance(this);

				// CreateInstance is expected to assign the site through the Site setter; if it
				// does not, _oSite is still null here and the catch below reports the failure.
				_oDataSource = _oSite.GetService(ServiceIdentifiers.DataSourceRegistration) as IDataSourceRegistrationService;
      }
      catch (System.Exception ex)
      {
        // A failure is only shown, not rethrown, so the object still reaches the COM caller with
        // _oDataSource null and every later call lands in its own catch.
        MessageBox.Show(ex.Message, "Register Data Source", 
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Register the SQL Server data source
    /// </summary>
    /// <param name="name">The name of the data source</param>
    /// <param name="configuration">A SQL connection string</param>
    public void Register(string name, string configuration)
    {
			// The SQL Server provider is named by its full type name and the path of its loaded
			// assembly, so that assembly must load from a real file on disk.
			_Register(name, typeof(SqlServerDataProvider).FullName, typeof(SqlServerDataProvider).Assembly.Location, configuration);
    }

		/// <summary>
		/// Register the data source at runtime
		/// </summary>
		/// <param name="name">The name of the register data source</param>
		/// <param name="dataProvider">The data provider type name</param>
		/// <param name="fileName">The assembly containing the data provider type</param>
		/// <param name="configuration">A connection string</param>
		public void Register(string name, string dataProvider, string fileName, string configuration)
    {
      _Register(name, dataProvider, fileName, configuration);
    }

		/// <summary>
		/// Unregister the specified data source
		/// </summary>
		/// <param name="name">The name of the data source to unregister</param>
		public void Unregister(string name)
		{
			try
			{
				_oDataSource.Unregister(name);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "Unregister Data Source", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

    /// <summary>
    /// Register a data source
    /// </summary>
    /// <param name="name">The name of the data source</param>
    /// <param name="dataProvider">The data provider type name</param>
    /// <param name="fileName">The assembly containing the data provider type</param>
    /// <param name="configuration">A connection string or provider specific object</param>
    private void _Register(string name, string dataProvider, string fileName, string configuration)
    {
      try
      {
        // Any existing source with this name is removed first, so registering again replaces it; a
        // failure here, such as no source by that name, is ignored on purpose.
        _oDataSource.Unregister(name);
      }
      catch (System.Exception){}

      try
      {
        // This runs even when the removal above failed, so a stale registration may still be
        // present.
        _oDataSource.Register(name, dataProvider, fileName, configuration);
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message, "Register Data Source", 
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }
  }
}
