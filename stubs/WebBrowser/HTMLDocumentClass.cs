// Stand-in for the browser's HTML document (mshtml.HTMLDocumentClass): keeps the text written
// to it and hands the page on to be shown when the writing is closed.
using System;
using System.Text;

namespace mshtml
{
    public class HTMLDocumentClass : IHTMLDocument2
    {
        private readonly Action<string> _show;
        private readonly StringBuilder _html = new StringBuilder();
        private bool _open;

        public HTMLDocumentClass(Action<string> show)
        {
            _show = show;
        }

        /// <summary>Adds the items to the page; writing to a closed page starts a new one.</summary>
        public void write(params object[] psarray)
        {
            if (!_open)
            {
                _html.Clear();
                _open = true;
            }
            foreach (object item in psarray)
                _html.Append(item);
        }

        /// <summary>Ends the writing and shows the page.</summary>
        public void close()
        {
            _open = false;
            _show(_html.ToString());
        }
    }
}
