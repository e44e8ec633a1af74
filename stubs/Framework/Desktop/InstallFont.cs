// Stand-in for the desktop framework's font installer (Sage.MMS.Desktop.Common.InstallFont):
// installs the fonts that ship in the program's Fonts folder into the user's font folder.
using System;
using System.IO;
using System.Linq;
using Sage.Common.Logging;

namespace Sage.MMS.Desktop.Common
{
    public static class InstallFont
    {
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        private static string SourceFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");

        // The user's font folder: ~/.local/share/fonts under Mono on Linux.
        public static string FontFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "fonts");

        private static string[] ShippedFonts() =>
            Directory.Exists(SourceFolder) ? Directory.GetFiles(SourceFolder, "*.ttf") : new string[0];

        public static bool IsInstallRequired()
        {
            return ShippedFonts().Any(font => !File.Exists(Path.Combine(FontFolder, Path.GetFileName(font))));
        }

        public static void Install()
        {
            Directory.CreateDirectory(FontFolder);
            foreach (string font in ShippedFonts())
            {
                string target = Path.Combine(FontFolder, Path.GetFileName(font));
                if (!File.Exists(target))
                {
                    File.Copy(font, target);
                    _logger.Info("Installed font " + target);
                }
            }
        }
    }
}
