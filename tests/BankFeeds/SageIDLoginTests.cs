using System;
using System.IO;
using System.Linq;
using System.Threading;
using Sage.BankFeeds.Client.OAuth;
using Xunit;

namespace Tests.BankFeeds
{
    public class SageIDLoginTests : IDisposable
    {
        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "sageid-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dataPath))
            {
                Directory.Delete(_dataPath, true);
            }
        }

        [Fact]
        public void SignsInOnceUntilCleanup()
        {
            var login = new SageIDLogin(_dataPath);
            string token = login.GetAuthorisationToken();

            Assert.NotEmpty(token);
            Assert.Equal(token, login.GetAuthorisationToken());
            login.Cleanup();
            Assert.NotEqual(token, login.GetAuthorisationToken());
        }

        [Fact]
        public void RetriesWhileTheCredentialStoreIsBusy()
        {
            var login = new SageIDLogin(_dataPath);
            string token = login.GetAuthorisationToken();
            var locks = Directory.GetFiles(_dataPath).Select(f => new FileStream(f, FileMode.Open, FileAccess.ReadWrite, FileShare.None)).ToList();
            new Thread(() => { Thread.Sleep(300); locks.ForEach(l => l.Dispose()); }).Start();

            Assert.Equal(token, login.GetAuthorisationToken());
        }
    }
}
