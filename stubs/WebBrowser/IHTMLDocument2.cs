// Stand-in for the browser's HTML document interface (mshtml.IHTMLDocument2): the members that
// the tree calls.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        void write(params object[] psarray);
        void close();
    }
}
