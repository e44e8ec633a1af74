// Stand-in for the web-browser ActiveX wrapper (AxSHDocVw.AxWebBrowser): a plain WinForms
// panel that keeps the HTML page written to its document and shows the page's text in a
// read-only text box. It renders no HTML and loads no address but about:blank.
using System;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : Panel
    {
        private readonly TextBox _view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private mshtml.HTMLDocumentClass _document;

        public AxWebBrowser()
        {
            Controls.Add(_view);
        }

        /// <summary>The document of the page shown; null until the first navigation.</summary>
        public object Document => _document;

        /// <summary>Opens a new empty page; the optional arguments are not used.</summary>
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            if (URL != "about:blank")
                throw new NotSupportedException("The web-browser stand-in opens only about:blank.");
            _document = new mshtml.HTMLDocumentClass(html => _view.Text = html);
            _view.Text = string.Empty;
        }
    }
}
