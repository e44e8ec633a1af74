using System;
using System.Runtime.InteropServices;

namespace Sage.Manufacturing.Srd2007Helper
{
	/// <summary>
	/// Interface for the <see cref="GetInformation"/> class
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.Guid("6D19E1AF-7066-434c-8B56-D5B2AE0020E5")]
	public interface _GetInformation
	{
		/// <summary>Gets the report title</summary>
		/// <param name="reportTitle">name of report object</param>
		/// <returns>the value of the Name attribute</returns>
		[System.Runtime.InteropServices.DispId(1)]
		string	GetReportTitle(string reportTitle);
    
		/// <summary>
		/// Gets an attribute from the report
		/// </summary>
		/// <param name="reportTitle">name of report object</param>
		/// <param name="attributeName">name of attribute to retrieve</param>
		/// <returns>the value of the attribute</returns>
		[System.Runtime.InteropServices.DispId(2)]
		string	GetAttribute(string reportTitle, string attributeName);
	}
}
