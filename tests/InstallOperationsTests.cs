/*
 * Points XDG_DATA_HOME and XDG_CONFIG_HOME at a new temporary folder and invokes the non-public
 * static Main of the RunElevatedInstallOperations program by reflection, with no arguments. It
 * then checks that the shipped DejaVu font was installed under that folder's fonts directory and
 * that the shipped DesktopClient certificate is in the current user's Root store.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Tests
{
    public class InstallOperationsTests
    {
        [Fact]
        public void MainInstallsShippedFontAndCertificate()
        {
            string home = Path.Combine(Path.GetTempPath(), "install-ops-" + Guid.NewGuid().ToString("N"));
            // The font is expected under the data folder, so pointing both variables at the temp
            // folder keeps the font check inside it.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);

            Assembly program = Assembly.Load("RunElevatedInstallOperations");
            program.GetType("RunElevatedInstallOperations.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new string[0] });

            Assert.True(File.Exists(Path.Combine(home, "fonts", "DejaVuSans-ExtraLight.ttf")));
            X509Certificate2 shipped = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Certificates", "DesktopClient.cer"));
            X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // Matches on the shipped file's thumbprint and expects exactly one such certificate in
            // the store.
            Assert.Single(store.Certificates.Find(X509FindType.FindByThumbprint, shipped.Thumbprint, false));
            store.Close();
        }
    }
}
