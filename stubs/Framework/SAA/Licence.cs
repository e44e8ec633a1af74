// Stand-in for the site licence as the administration service reports it
// (Sage.MMS.SAA.Client.Licence): the entitlements held in the site data, if any.
using Sage.MMSAdmin.Licensing.Common;

namespace Sage.MMS.SAA.Client
{
    public class Licence
    {
        internal Licence(SiteData site)
        {
            CustomerEntitlement = site.CustomerEntitlement;
            SoftwareEntitlement = site.SoftwareEntitlement;
        }

        public CustomerEntitlement CustomerEntitlement { get; }

        public SoftwareEntitlement SoftwareEntitlement { get; }

        internal bool HasModule(string name) => SoftwareEntitlement != null && SoftwareEntitlement.Modules.Contains(name);
    }

    public enum SAALedgerNumberEnum
    {
        SAA = 1
    }

    public class TrackingConfiguration
    {
        public string InstallationType { get; set; }
    }
}
