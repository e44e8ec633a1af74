/*
 * Reports which Sage 200 modules and payment or banking services are switched on, as a dictionary
 * mapping each feature label to Enabled or Disabled. Module flags come from
 * Sage.Accounting.Application, card processing from the sales ledger, invoice payments and bank
 * cloud from the company detail, and supplier payments from the bank accounts.
 */
using Sage.Accounting.CashBook;
using Sage.Accounting.SalesLedger;
using Sage.Accounting.SystemManager;
using System.Collections.Generic;

namespace StandardDesktop.Models.Data
{
    class FeaturesInfo : ISystemInfo
    {
        #region Members

        public static readonly string DISPLAY_NAME = "Features Enabled";
        /// <summary>
        /// Shared value text so every entry reads exactly Enabled or Disabled.
        /// </summary>
        private const string ENABLED = "Enabled";
        private const string DISABLED = "Disabled";

        #endregion

        #region Public Methods

        public Dictionary<string, string> GetSystemInformations()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            // Each label checks one LedgerNumberEnum module, and some labels differ from the enum
            // name, e.g. Invoicing checks SalesInvoicing and Business Intelligence checks
            // StatisticalReporting.
            dict.Add("Sales", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.SalesLedger) ? ENABLED : DISABLED);
            dict.Add("Purchase", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.PurchaseLedger) ? ENABLED : DISABLED);
            dict.Add("Nominal", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.NominalLedger) ? ENABLED : DISABLED);
            dict.Add("Fixed Assets", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.FixedAssets) ? ENABLED : DISABLED);
            dict.Add("Cash Book", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.CashBook) ? ENABLED : DISABLED);
            dict.Add("Stock", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.Stock) ? ENABLED : DISABLED);
            dict.Add("Price Book", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.PriceBook) ? ENABLED : DISABLED);
            dict.Add("Invoicing", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.SalesInvoicing) ? ENABLED : DISABLED);
            dict.Add("Sales Orders", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.SalesOrderProcessing) ? ENABLED : DISABLED);
            dict.Add("Purchase Orders", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.PurchaseOrderProcessing) ? ENABLED : DISABLED);
            dict.Add("Bill of Materials", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.BillsOfMaterials) ? ENABLED : DISABLED);
            dict.Add("Project Accounting", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.ProjectAccounting) ? ENABLED : DISABLED);
            dict.Add("Manufacturing", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.Manufacturing) ? ENABLED : DISABLED);
            dict.Add("Business Intelligence", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.StatisticalReporting) ? ENABLED : DISABLED);
            // Scripting is the one flag read from its own property rather than through
            // IsModuleEnabled.
            dict.Add("Scripting", Sage.Accounting.Application.IsScriptingEnabled ? ENABLED : DISABLED);
            dict.Add("Additional Excel Reports", Sage.Accounting.Application.IsModuleEnabled(Sage.Accounting.LedgerNumberEnum.AdditionalReports) ? ENABLED : DISABLED);

            // Card processing is read from the sales ledger settings object returned by Fetch.
            SalesLedger salesLedger = SalesLedgerFactory.Factory.Fetch();
            dict.Add("Online Card Provider", salesLedger.UseCardProcessing ? ENABLED : DISABLED);

            bool isSupplierPaymentsEnabled = false;

            CompanyDetail companyDetail = CompanyDetailFactory.Factory.Fetch();

            // The company counts as using each cloud service when its company name for that
            // service is non-empty; null and empty both mean Disabled.
            bool isInvoicePaymentsEnabled = !string.IsNullOrEmpty(companyDetail.PaymentCloudCompany);
            bool isBankCloudEnabled = !string.IsNullOrEmpty(companyDetail.BankCloudCompany);

            // Entries are added in display order, and GroupManager lists rows in the order the
            // dictionary enumerates them.
            dict.Add("Invoice Payments", isInvoicePaymentsEnabled ? ENABLED : DISABLED);

            Banks banks = BanksFactory.Factory.CreateNew();

            // Supplier Payments is Enabled if at least one bank account has payments enabled; the
            // loop stops at the first match, and no banks means Disabled.
            foreach (Bank bank in banks)
            {
                if (bank.BankAccount.IsSagePaymentsEnabled)
                {
                    isSupplierPaymentsEnabled = true;
                    break;
                }
            }

            dict.Add("Supplier Payments", isSupplierPaymentsEnabled ? ENABLED : DISABLED);
            dict.Add("Bank Cloud", isBankCloudEnabled ? ENABLED : DISABLED);

            return dict;
        }

        #endregion
    }
}
