using System.Configuration;

namespace Sage.BankFeeds.Client
{
    public static class BankFeedsClient
    {
        /// <summary>
        /// The bank-feeds service's base URL, from the application's configuration (key BankFeedsServiceURL).
        /// </summary>
        public static string ReadBankServiceURL()
        {
            return ConfigurationManager.AppSettings["BankFeedsServiceURL"];
        }
    }
}
