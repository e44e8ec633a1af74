// Stand-in for the accounting application object (Sage.Accounting.Application): the site
// licence, its enabled modules and the connected company, from the administration service's
// site data.
using System;
using System.Linq;
using System.Reflection;
using Sage.MMS.SAA.Client;

namespace Sage.Accounting
{
    public static class Application
    {
        public static Licence Licence => SAAClientAPI.Licence;

        // A module is enabled when the licence's software entitlement lists it by any of its
        // names.
        public static bool IsModuleEnabled(LedgerNumberEnum module)
        {
            Licence licence = Licence;
            return licence.SoftwareEntitlement != null && licence.SoftwareEntitlement.Modules.Any(name =>
            {
                LedgerNumberEnum listed;
                return Enum.TryParse(name, out listed) && listed == module;
            });
        }

        public static bool IsScriptingEnabled => Licence.HasModule("Scripting");

        public static Company StaticActiveCompany => SiteData.Current.ActiveCompany;

        public static string VersionString => (Assembly.GetEntryAssembly() ?? typeof(Application).Assembly).GetName().Version.ToString();
    }

    // The accounting modules; the upper-case names are older names of the same modules.
    public enum LedgerNumberEnum
    {
        SalesLedger = 1,
        PurchaseLedger = 2,
        NominalLedger = 3,
        CashBook = 4,
        Stock = 5,
        SalesOrderProcessing = 6,
        PurchaseOrderProcessing = 7,
        BillsOfMaterials = 8,
        ProjectAccounting = 9,
        Manufacturing = 10,
        StatisticalReporting = 11,
        FixedAssets = 12,
        PriceBook = 13,
        SalesInvoicing = 14,
        AdditionalReports = 15,
        Education = 16,
        SALES = SalesLedger,
        PURCHASE = PurchaseLedger,
        NOMINAL = NominalLedger,
        BANK = CashBook,
        STOCK = Stock,
        SALESORDERS = SalesOrderProcessing,
        PURCHASEORDERS = PurchaseOrderProcessing,
        BILLOFMATERIALS = BillsOfMaterials,
        PROJECTS = ProjectAccounting,
        MANUFACTURING = Manufacturing,
        BI = StatisticalReporting
    }
}
