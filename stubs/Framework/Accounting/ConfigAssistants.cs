// Stand-ins for the system manager's configuration assistant objects
// (Sage.Accounting.SystemManager): whether the connected company's set-up was started and not
// finished, and the confirmation that it is complete, kept in the site data.
using Sage.MMS.SAA.Client;

namespace Sage.Accounting.SystemManager
{
    public class SYSConfigAssistantFactory
    {
        public static SYSConfigAssistantFactory Factory { get; } = new SYSConfigAssistantFactory();

        public bool PartialComplete() => SiteData.Current.ActiveCompany?.PartiallyConfigured ?? false;
    }

    public class SYSConfigAssistantsFactory
    {
        public static SYSConfigAssistantsFactory Factory { get; } = new SYSConfigAssistantsFactory();

        public SYSConfigAssistants CreateNew() => new SYSConfigAssistants();
    }

    public class SYSConfigAssistants
    {
        // Marks the connected company as configured for use.
        public void ConfirmComplete()
        {
            SiteData site = SiteData.Current;
            Company company = site.ActiveCompany;
            if (company != null)
            {
                company.ConfiguredForUse = true;
                company.PartiallyConfigured = false;
                site.Save();
            }
        }
    }
}
