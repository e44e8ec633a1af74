// Plain stand-in for the bank-feeds common library's browser window (Sage.BankFeeds.Client.Common): instead of
// showing the page it saves it to a temporary file and logs where.
using System.IO;

namespace Sage.BankFeeds.Client.Common
{
    public static class BrowserHelper
    {
        public static void CreateBrowserWithHTML(string html)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
            File.WriteAllText(file, html);
            Logging.Instance.LogError("page from the server saved to " + file);
        }
    }
}
