// Stand-in for the printer the reporting engine prints to (a device): each print job is spooled
// as a PDF file into the folder "ReportPrinter" under the temporary folder.
using System;
using System.IO;

namespace Sage.Reporting.Engine.Integration
{
    internal static class ReportPrinter
    {
        public static void Print(ReportRendering rendering)
        {
            string folder = Path.Combine(Path.GetTempPath(), "ReportPrinter");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, $"{DateTime.Now:yyyyMMdd-HHmmss}-{Guid.NewGuid():N}.pdf"), rendering.ToPdf());
        }
    }
}
