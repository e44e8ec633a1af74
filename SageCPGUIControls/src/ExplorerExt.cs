using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Windows.Forms;

namespace Sage.CP.GUI.Controls
{
	/// <summary>
	/// Summary description for ExplorerExt.
	/// </summary>
	[ToolboxItem(true)]
	public class ExplorerExt : AxSHDocVw.AxWebBrowser
	{
		#region private methods
		// Windows Vista and Windows 2008 Terminal Services (Terminal Services in 2008 Server) 
		// have a known bug where the explorer results webbrowser control is not cleared up
		// for each search so the garbage collector does not clean up the control, endless 
		// iterations of the 'about:blank' list of urls are returned and a popup with tools
		// is also shown.  To resolve this, a marker is set when the control is disposed
		// to block any further loading.
		private bool bRCWDisconnected = false;
		#endregion
	
		#region constructor
		/// <summary>
		/// Constructor for ExplorerExt.
		/// </summary>
		public ExplorerExt() : base()
		{
		}
		#endregion

		#region private methods
		/// <summary>
		/// Load the about blank url.
		/// </summary>
		private void LoadBlank()
		{
			// A hidden or disposed control never navigates, so in those states the page stays as
			// it was.
			if (!this.Visible || bRCWDisconnected)
				return;
			
			// The same empty object is passed for all four optional navigation arguments, so none
			// of them carries a value.
			object o = new object();  
			this.Navigate("about:blank", ref o, ref o, ref o, ref o);  			
		}
		/// <summary>
		/// Load Html into Explorer embedded control.
		/// </summary>
		/// <param name="xsl">An Xsl string to use for transform.</param>
		/// <param name="xml">An Xml string as source for transform.</param>
		private void LoadHtml(string xsl, string xml)
		{
			// If control not visible do nothing.
			if (!this.Visible)
				return;
			try{
				string data = xml;
				// The transform runs only when both strings are non-empty. With no stylesheet the
				// raw XML text is written to the document as it is, and an empty xml string is
				// written as empty content.
				if (xsl != String.Empty && String.Empty != xml)
					data = TransformXml(xsl, xml);
				// Hidden problem ... explorer control not initialized until show so
				//   initialize it onload.
				if (this.Document == null)
					this.LoadBlank();
				(this.Document as mshtml.IHTMLDocument2).write(new object[]{data});
				(this.Document as mshtml.IHTMLDocument2).close();			
			}catch(Exception e){
				// The exception text is kept only in a local. Any parse, transform or document
				// failure ends with a blank page instead of reaching the caller.
				string s = e.Message;
				LoadBlank();
			}
		}
		#endregion
		#region protected methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The flag is set only after the base disposal runs, and nothing clears it afterwards;
			// LoadBlank and ClearContent check it, so no navigation starts once the control is
			// disposed.
			base.Dispose( disposing );
			//To avoid known bug with 2008 Server (see above)
			bRCWDisconnected = true;
		}
		#endregion

		#region public static methods
		/// <summary>
		/// Transform the Xml input string with the Xsl to html.
		/// <example>
		/// <code>
		/// [C#]
		/// string html = TransformXml(xslString, xmlString);
		/// </code>
		/// </example>
		/// </summary>
		/// <param name="xsl">An xsl document.</param>
		/// <param name="xml">an xml document.</param>
		/// <returns>Transformed html.</returns>
		public static string TransformXml(string xsl, string xml)
		{
			XmlDocument xd = new XmlDocument();
			XmlDocument xs = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched, so loading depends
			// only on the given strings.
			xd.XmlResolver = null;
			xs.XmlResolver = null;
			xd.LoadXml(xml);
			xs.LoadXml(xsl);
			
			XslTransform xt = new XslTransform();
			// A null resolver here keeps xsl:include, xsl:import and document() from loading
			// outside resources.
			xt.Load(xs,null,null);
			StringWriter writer = new StringWriter();
			xt.Transform(xd,null,writer,null);
			return writer.ToString();
		}
		#endregion
		#region public methods
		/// <summary>
		/// Transform the Xml input string with the Xsl to html and
		/// display in control.
		/// <example>
		/// <code>
		/// [C#]
		/// LoadXml(xslString, xmlString);
		/// </code>
		/// </example>
		/// </summary>
		/// <param name="xsl">An xsl document.</param>
		/// <param name="xml">an xml document.</param>
		public void LoadXml(string xsl, string xml)
		{
			LoadHtml(xsl, xml);
		}

		/// <summary>
		/// Transform the Xml input string with the stream of Xsl and
		/// display in control.
		/// </summary>
		/// <param name="xslReader">a stream reader from an xsl document.</param>
		/// <param name="xml">an xml document.</param>
		public void LoadXml(StreamReader xslReader, string xml)
		{
			// The reader is read to its end and is not closed here; the caller keeps ownership of
			// it.
			LoadHtml(xslReader.ReadToEnd(), xml);
		}

		/// <summary>
		/// Load the xml string in the control.
		/// </summary>
		/// <param name="xml">The xml data.</param>
		public void LoadXml(string xml)
		{
			// An empty stylesheet string means the XML is written without a transform.
			LoadHtml(String.Empty, xml);
		}

		/// <summary>
		/// Transform the stream of Xml with the stream of Xsl and
		/// display in control.
		/// </summary>
		/// <param name="xslReader">a stream reader from an xsl document.</param>
		/// <param name="xmlReader">a stream reader from an xml document.</param>
		public void Load(StreamReader xslReader, StreamReader xmlReader)
		{
			LoadHtml(xslReader.ReadToEnd(), xmlReader.ReadToEnd());
		}
		
		/// <summary>
		/// Transform the input string of xsl and the stream of xml into
		/// html and display in control.
		/// </summary>
		/// <param name="xsl">The xsl document.</param>
		/// <param name="xmlReader">a stream reader from an xml document.</param>
		public void Load(string xsl, StreamReader xmlReader)
		{
			LoadHtml(xsl, xmlReader.ReadToEnd());
		}

		/// <summary>
		/// Load the xml string in the control.
		/// </summary>
		/// <param name="xmlReader">a stream reader from an xml document.</param>
		public void Load(StreamReader xmlReader)
		{
			LoadHtml(String.Empty, xmlReader.ReadToEnd());
		}

		/// <summary>
		/// Clears the content from the Explorer control.
		/// </summary>
		public void ClearContent()
		{
			//To avoid known bug with 2008 Server (see above)
			if (bRCWDisconnected)
				return;
			LoadBlank();
		}
		#endregion
	}
}
