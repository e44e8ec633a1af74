using System;
using System.Runtime.InteropServices;

namespace Sage.Manufacturing.Srd2007Helper
{
	/// <summary>
	/// Data source registration for the ERP data source
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.Guid("3D1582D5-D9A7-4780-BD37-C5359D99C532")]

	public interface _DataSourceRegistration
  {
		/// <summary>
		/// Register the SQL Server data source
		/// </summary>
		/// <param name="name">The name of the data source</param>
		/// <param name="configuration">A SQL connection string</param>
		[System.Runtime.InteropServices.DispId(1)]
		void Register(string name, string configuration);

		/// <summary>
		/// Register a data source
		/// </summary>
		/// <param name="name">The name of the data source</param>
		/// <param name="dataProvider">The data provider type name</param>
		/// <param name="fileName">The assembly containing the data provider type</param>
		/// <param name="configuration">The connection string or object</param>
		[System.Runtime.InteropServices.DispId(2)]
		void Register(string name, string dataProvider, string fileName, string configuration);

		/// <summary>
		/// Unregister the specified data source
		/// </summary>
		/// <param name="name">The name of the data source to unregister</param>
		[System.Runtime.InteropServices.DispId(3)]
		void Unregister(string name);
	}
}
