using System;
using System.Runtime.InteropServices;

using Sage.Reporting.Engine.Integration;

namespace Sage.Manufacturing.Srd2007Helper
{
  /// <summary>
  /// Interface for running a report
  /// </summary>
  [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.Guid("06B5E767-0AAB-48f7-8C97-8EC01B578931")]
  public interface _RunReport
  {
    /// <summary>
    /// The path to the report file
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    string ReportFileName { get; set; }

		/// <summary>
		/// Set the value of report object or report runtime attribute
		/// </summary>
		/// <param name="name">The name of the report object attribute or report runtime attribute</param>
		/// <param name="value">The value of the report object attribute or report runtime attribute</param>
		[System.Runtime.InteropServices.DispId(2)]
		void SetAttribute(string name, string value);

		/// <summary>
		/// Set the criteria value
		/// </summary>
		/// <param name="criteriaName">The name of the parameter in data source</param>
		/// <param name="value">The criteria value</param>
		[System.Runtime.InteropServices.DispId(3)]
		void SetCriteria(string criteriaName, string value);

    /// <summary>
    /// Preview the report
    /// </summary>
    [System.Runtime.InteropServices.DispId(4)]
    void PreviewReport();

    /// <summary>
    /// Print the report
    /// </summary>
    [System.Runtime.InteropServices.DispId(5)]
    void PrintReport();

    /// <summary>
    /// Export the report
    /// </summary>
    /// <param name="outputFileName">The name of the output file</param>
    [System.Runtime.InteropServices.DispId(6)]
    void ExportReport(string outputFileName);

    /// <summary>
    /// Export the report
    /// </summary>
    /// <param name="type">Representation of exported report</param>
    /// <param name="outputFileName">The name of the output file</param>
   [System.Runtime.InteropServices.DispId(7)]
    void ExportReport(ExportType type, string outputFileName);

    /// <summary>
    /// Export the report
    /// </summary>
    /// <param name="type">Representation of exported report</param>
    /// <param name="outputFileName">The name of the output file</param>
    /// <param name="flags">Used to modify the export file</param>
    [System.Runtime.InteropServices.DispId(8)]
    void ExportReport(ExportType type, string outputFileName, ExportFlags flags);
  }
}
