using System;
using System.Windows.Forms;

using Sage.Reporting.Engine.Integration;

namespace Sage.Manufacturing.Srd2007Helper
{
	/// <summary>
	/// A helper class to get report information
	/// </summary>
	[System.Runtime.InteropServices.ProgId("Sage.Manufacturing.Srd2007Helper.GetInformation")]
	[System.Runtime.InteropServices.Guid("E6C91230-CED5-4c74-8DC0-D6FA95579FCC")]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class GetInformation : _GetInformation, IReportingEngineHost
  {
    private IReportingEngineSite _oSite;

    IReportingEngineSite IReportingEngineHost.Site
    {
      get { return _oSite; }
      set { _oSite = value; }
    }

    object IReportingEngineHost.GetService(System.Guid identifier)
    {
      if (identifier == ServiceIdentifiers.InPlaceDesignHostService)
        return this as IInPlaceDesignHostService;
      return null;
    }

    private IReportInformationService _oInformation;

    /// <summary>
    /// Initialize instance of type GetInformation
    /// </summary>
    public GetInformation()
    {
      try
      {
        IReportingEngine oReportingEngine = new ReportingEngine();
        oReportingEngine.CreateInstance(this);

        // This relies on CreateInstance having set _oSite; if lookup fails or the service is
        // missing, _oInformation stays null and each later call shows a message and returns an
        // empty string.
        _oInformation = _oSite.GetService(ServiceIdentifiers.ReportInformation) as IReportInformationService;
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message, "Report Information", 
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Get the specified report title
    /// </summary>
    /// <param name="reportFileName">Path to the report</param>
    /// <returns>The value of the "Name" attribute</returns>
    public string GetReportTitle(string reportFileName)
    {
      try
      {
        IReportInformation oInformation = _oInformation.GetInformation(reportFileName);
        // A missing attribute returning null would throw on ToString, which the catch reports; the
        // caller then gets an empty string rather than an error.
        return oInformation.GetAttribute("Name").ToString();
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message, "Report Information", 
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      // An empty string means both "failed" and "attribute is empty", so callers cannot tell the
      // two apart.
      return "";
    }

    /// <summary>
    /// Get report information
    /// </summary>
    /// <param name="reportFileName">Path to the report</param>
    /// <param name="attributeName">Name of the report attribute to retrieve</param>
    /// <returns>The value of the named attribute</returns>
    public string GetAttribute(string reportFileName, string attributeName)
    {
      try
      {
        // The report is read again on every call; nothing is cached between attribute lookups.
        IReportInformation oInformation = _oInformation.GetInformation(reportFileName);
        // The attribute value is converted with ToString, so non-string values arrive in their
        // default text form.
        return oInformation.GetAttribute(attributeName).ToString();
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message, "Report Information", 
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      return "";
    }
  }
}
