using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sage.Reporting.Engine.Integration;
using Sage.Manufacturing.Srd2007Helper.Properties;

namespace Sage.Manufacturing.Srd2007Helper
{
	/// <summary>
	/// RunReport provides an interface that allows other
	/// applications to run reports. The primary users of this interface
	/// will include COM/ATL based applications (C++) as well as .NET 
	/// applications that do not wish to incorporate all the classes
	/// necessary to load and run reports at runtime.
	/// </summary>
	/// <!-- 
	/// Guid: Auto-generated Guid for this class
	/// ProgId: so environments uses the ProgId instead of the full class name
	/// Class Interface: We do not actually have a COM interface that is generated. 
	///		Rather this class is exposed via a custom interface
	///		and an automatically generated COM interface compatiable for C++. 
	/// -->
	[
	Guid("D8B54ECC-A777-4a37-A1F4-358B2A657089"),
		ProgId("Sage.Manufacturing.Srd2007Helper.RunReport"),
		ClassInterface(ClassInterfaceType.None)
	]

	public class RunReport : Form, _RunReport, IReportingEngineHost, IStatusBarService, IInPlaceDesignHostService
	{
		#region Main
		/// <summary>
		/// Starts as an empty string, so Load and GetReportTitle never get null unless a caller
		/// assigns null.
		/// </summary>
		private string _reportFileName = "";
		#region Cast Functions
		/// <summary>
		/// This is not used for the SRD. This is used by lower level controls.
		/// </summary>
		IReportingEngineSite IReportingEngineHost.Site
		{
			// The engine assigns the site here while engine.CreateInstance(this) runs.
			// OnInitialize reads _oSite straight after that call.
			get { return _oSite; }
			set { _oSite = value; }
		}
		/// <summary>
		/// This is not used for the SRD. This is used by lower level controls.
		/// </summary>
		object IReportingEngineHost.GetService(Guid identifier)
		{
			// Only the in-place design host service is served; any other identifier returns null.
			if (identifier == ServiceIdentifiers.InPlaceDesignHostService)
			{
				return this;
			}
			return null;
		}
		/// <summary>
		/// Current page notification
		/// </summary>
		void IStatusBarService.SetCurrentPage(int page)
		{
		}
		/// <summary>       
		/// Received total page notification
		/// </summary>
		void IStatusBarService.SetPageCount(int count)
		{
			// The preview becomes visible when the page count is reported as one. Other counts
			// leave its visibility unchanged.
			if (count == 1 && _oPreview != null)
			{
				_oPreview.Visible = true;
			}
		}
		/// <summary>
		/// Received Image notification
		/// </summary>
		void IStatusBarService.SetImage(Image image)
		{
		}
		/// <summary>
		/// Received before executable notification
		/// </summary>
		void IStatusBarService.OnBeforeExecution()
		{
		}
		/// <summary>
		/// Received execution complete notification
		/// </summary>
		void IStatusBarService.OnExecutionComplete(Exception e)
		{
			// Undoes the wait cursor set in OnInitialize, whether the run failed or succeeded.
			this.Cursor = Cursors.Default;
			if (e != null)
			{
				// there was an error
				Close();
                
			}
			else
			{
				GetInformation info = new GetInformation();
				this.Text = info.GetReportTitle(_reportFileName);

				// An export sets _preview to false first, so the form is not shown for a finished
				// export.
				if (_preview)
				{
					Show();
				}
			}

		}

		/// <summary>
		/// This is not used for the SRD. This is used by lower level controls.
		/// </summary>
		IntPtr IInPlaceDesignHostService.CreateInstance()
		{
			// Each call builds a new RunReport form with its own reporting engine, and returns
			// that form's window handle.
			return new RunReport().Handle;
		}
		#endregion
		/// <summary>
		/// This class is used to provide a set of methods to quickly and easily pre-view and/or
		/// print a report.
		/// </summary>
		public RunReport()
		{
			OnInitialize();            
		}
		
		/// <summary>
		/// This class is used to provide a set of methods to quickly and easily pre-view and/or
		/// print a report.
		/// </summary>
		/// <param name="fileName">Report File Name.</param>
		public RunReport(string fileName)         
		{
			OnInitialize();
			ReportFileName = fileName;            
		}
		/// <summary>
		/// This class is used to provide a set of methods to quickly and easily pre-view and/or
		/// print a report.
		/// </summary>
		/// <param name="fileName">Report File Name.</param>
		/// <param name="userID">SQL Login username for base DB.</param>
		/// <param name="password">SQL Login password for base DB.</param>
		public RunReport(string fileName, string userID, string password)
		{
			OnInitialize();
			ReportFileName = fileName;
			SetAttribute("UID", userID);
			SetAttribute("PWD", password);
		}
		/// <summary>
		/// This class is used to provide a set of methods to quickly and easily pre-view and/or
		/// print a report.
		/// </summary>
		/// <param name="fileName">Report File Name.</param>
		/// <param name="userID">SQL Login username for base DB.</param>
		/// <param name="password">SQL Login password for base DB.</param>
		/// <param name="runReport">Runs the report after the attributes are set, but before any criteria.</param>
		public RunReport(string fileName, string userID, string password, bool runReport)
		{
			OnInitialize();
			ReportFileName = fileName;
			SetAttribute("UID", userID);
			SetAttribute("PWD", password);

			if (runReport)
			{
				// The report runs here before the caller can call SetCriteria, so no criteria
				// apply to this run.
				PreviewReport();
			}
		}

		/// <summary>
		/// Creates the reporting engine and attaches the preview and export services to this form.
		/// </summary>
		private void OnInitialize()
		{
			InitializeComponent();
			this.Cursor = Cursors.WaitCursor;

			IReportingEngine engine = new ReportingEngine();
			// _oSite is only assigned through IReportingEngineHost.Site, so this call must come
			// before the GetService lines below.
			engine.CreateInstance(this);

			_oPreview = _oSite.GetService(ServiceIdentifiers.Preview) as IPreviewService;
			_oExport = _oSite.GetService(ServiceIdentifiers.Export) as IExportService;

			if (_oPreview != null)
			{
				// The preview draws into panel1, which fills the form.
				_oPreview.Attach(panel1.Handle);
				// Registering this form routes SetPageCount and OnExecutionComplete back to it.
				// Without it, the cursor and the title are never updated.
				_oPreview.RegisterService("Sage.Reporting.Engine.Integration.IStatusBarService", this);
			}
			else
			{
				Close();
			}

			if (_oExport != null)
			{
				_oExport.RegisterService("Sage.Reporting.Engine.Integration.IStatusBarService", this);
			}
			else
			{
				Close();
			}
		}

		private void RunReport_Load(object sender, EventArgs e)
		{
            try
            {
                // Any failure while restoring is ignored, and the designer size and position stay
                // in place.
                this.Size = Settings.Default.RunReportSize;
                this.Location = Settings.Default.RunReportLocation;
                this.WindowState = Settings.Default.RunReportState;
            }
            catch (Exception) { }
		}
        
		private void RunReport_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				Settings.Default.RunReportState = this.WindowState;
				if (this.WindowState == FormWindowState.Normal)
				{
					Settings.Default.RunReportSize = this.Size;
					Settings.Default.RunReportLocation = this.Location;
				}
				else
				{
					// When minimized or maximized, RestoreBounds holds the normal-state bounds.
					// This keeps a maximized or minimized frame from being saved as the normal
					// size.
					Settings.Default.RunReportSize = this.RestoreBounds.Size;
					Settings.Default.RunReportLocation = this.RestoreBounds.Location;
				}
				// Exceptions are swallowed so that a failed save never stops the form from
				// closing.
				Settings.Default.Save();
			}
            catch (Exception) { }
		}
        

		private void RunReport_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (_oPreview != null)
			{
				// Fields are set to null after release, so a second pass does not detach or abort
				// again.
				_oPreview.Detach();
				_oPreview = null;
			}
			if (_oExport != null)
			{
				// Abort stops any export that is still running once the form is gone.
				_oExport.Abort();
				_oExport = null;
			}
		}
		// 
		// This is the top most reporting engine object
		// it enables access to individual objects used to run
		// reports in the reporting engine.
		//
		private IReportingEngineSite _oSite;
		private IPreviewService _oPreview;
		private IExportService _oExport;
		/// <summary>
		/// Gets or sets the file name of the report to open.
		/// </summary>
		public string ReportFileName
		{
			get { return _reportFileName; }
			set { _reportFileName = value; }
		}
		/// <summary>
		/// Sets report attributes.
		/// </summary>
		/// <param name="name">The name of the attribute.</param>
		/// <param name="value">The value of the attribute.</param>
		public void SetAttribute(string name, string value)
		{
			try
			{
				_oPreview.SetAttribute(name, value);
			}
			catch (Exception e)
			{
				// Errors are shown to the user and the form closes. Callers, including COM
				// clients, get no exception.
				MessageBox.Show(e.Message, "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Close();
			}
					
		}
		/// <summary>
		/// Sets report criteria.
		/// </summary>
		/// <param name="criteriaName">The name of the criteria.</param>
		/// <param name="value">The value of the criteria.</param>
		public void SetCriteria(string criteriaName, string value)
		{
			try
			{
				// Criteria go to the preview service and must be added before PreviewReport runs.
				_oPreview.Criteria.Add(criteriaName, value);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Close();
			}

		}
		/// <summary>
		/// This call allows you to preview a report on the screen.
		/// </summary>
		public void PreviewReport()
		{
			try
			{
				_oPreview.Load(_reportFileName);

				// Run returning false closes the form without a message.
				if (!_oPreview.Run(true))
				{
					Close();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Preview Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Close();
			}

		}
		/// <summary>
		/// This call allows you to print a report.  
		/// </summary>
		public void PrintReport()
		{
			try
			{
				_oExport.Load(_reportFileName);
				// The empty output name goes with the printer target. The form closes after the
				// run, so an instance prints only once.
				_oExport.Run(ExportType.ReportPrinter, "", ExportFlags.None);
				Close();
			}
			catch (Exception e)
			{

				MessageBox.Show(e.Message, "Print Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Close();
			}

		}
		/// <summary>
		/// This call allows you to export a report to a file using the Adobe PDF format.
		/// </summary>
		/// <param name="outputFileName">This is the full name of the the file name that the export should be saved to.</param>
		public void ExportReport(string outputFileName)
		{
			// This overload always exports as Acrobat (PDF) with no flags.
			_ExportReport(ExportType.ReportAcrobat, outputFileName, ExportFlags.None);
		}
		/// <summary>
		/// This call allows you to export a report to a file.
		/// </summary>
		/// <param name="type">One of the ExportType enumeration values.  ReportAcrobat (1) is the default.</param>
		/// <param name="outputFileName">This is the full name of the the file name that the export should be saved to.</param>
		public void ExportReport(ExportType type, string outputFileName)
		{
			_ExportReport(type, outputFileName, ExportFlags.None);
		}
		/// <summary>
		/// This call allows you to export a report to a file.
		/// </summary>
		/// <param name="type">One of the ExportType enumeration values.  ReportAcrobat (1) is the default.</param>
		/// <param name="outputFileName">This is the full name of the the file name that the export should be saved to.</param>
		/// <param name="flags">One of the ExportFlags enumeration values.  0 is the default.</param>
		public void ExportReport(ExportType type, string outputFileName, ExportFlags flags)
		{
			_ExportReport(type, outputFileName, flags);
		}

		private void _ExportReport(ExportType type, string outputFileName, ExportFlags flags)
		{
			try
			{
				// Must be cleared before Run, so that the completion notice does not show the form
				// and cause flicker.
				_preview = false;
				_oExport.Load(_reportFileName);
				_oExport.Run(type, outputFileName, flags);
				// The form closes after every export, successful or not, so each instance runs
				// only one export.
				Close();
			}
			catch (Exception e)
			{

				MessageBox.Show(e.Message, "Export Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Close();
			}
		}
		// this is needed for export when running with no preivew, so that we don't see preview report showing
		// this is to eliminate flicker
		private bool _preview = true;

        #endregion

        #region Designer Generated
        /// <summary>
		///  Required designer variable.
		/// </summary>
		private IContainer components = null;
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Designer Generated
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunReport));
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(421, 328);
			this.panel1.TabIndex = 0;
			// 
			// RunReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(421, 328);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Preview";
			this.Text = "Preview";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RunReport_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RunReport_FormClosing);
			this.Load += new System.EventHandler(this.RunReport_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
