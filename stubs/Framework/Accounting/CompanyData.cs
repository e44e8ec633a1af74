// Stand-ins for the accounting business objects that the desktop's system information reads
// (Sage.Accounting.SystemManager, .SalesLedger, .CashBook): the connected company's details,
// sales ledger settings, bank accounts and database facts, as the site data holds them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Sage.Accounting.CashBook;
using Sage.MMS.SAA.Client;

namespace Sage.Accounting.SystemManager
{
    public class CompanyDetailFactory
    {
        public static CompanyDetailFactory Factory { get; } = new CompanyDetailFactory();

        public CompanyDetail Fetch() => new CompanyDetail(SiteData.Current.ActiveCompany);
    }

    public class CompanyDetail
    {
        internal CompanyDetail(Company company)
        {
            PaymentCloudCompany = company?.PaymentCloudCompany;
            BankCloudCompany = company?.BankCloudCompany;
        }

        public string PaymentCloudCompany { get; }

        public string BankCloudCompany { get; }
    }

    public class SystemInformationCoordinatorFactory
    {
        public static SystemInformationCoordinatorFactory Factory { get; } = new SystemInformationCoordinatorFactory();

        public SystemInformationCoordinator CreateNew() => new SystemInformationCoordinator();
    }

    public class SystemInformationCoordinator
    {
        // The facts of the connected company's database, by name.
        public Dictionary<string, string> PopulateSage200DataRaw()
        {
            Company company = SiteData.Current.ActiveCompany;
            return company == null ? new Dictionary<string, string>() : company.Information.ToDictionary(i => i.Name, i => i.Value);
        }
    }
}

namespace Sage.Accounting.SalesLedger
{
    public class SalesLedgerFactory
    {
        public static SalesLedgerFactory Factory { get; } = new SalesLedgerFactory();

        public SalesLedger Fetch() => new SalesLedger { UseCardProcessing = SiteData.Current.ActiveCompany?.UseCardProcessing ?? false };
    }

    public class SalesLedger
    {
        public bool UseCardProcessing { get; internal set; }
    }
}

namespace Sage.Accounting.CashBook
{
    public class BanksFactory
    {
        public static BanksFactory Factory { get; } = new BanksFactory();

        public Banks CreateNew() => new Banks(SiteData.Current.ActiveCompany?.Banks ?? new List<Bank>());
    }

    public class Banks : IEnumerable<Bank>
    {
        private readonly List<Bank> _banks;

        internal Banks(List<Bank> banks)
        {
            _banks = banks;
        }

        public IEnumerator<Bank> GetEnumerator() => _banks.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Bank
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public bool SagePaymentsEnabled { get; set; }
        [XmlIgnore] public BankAccount BankAccount => new BankAccount { IsSagePaymentsEnabled = SagePaymentsEnabled };
    }

    public class BankAccount
    {
        public bool IsSagePaymentsEnabled { get; internal set; }
    }
}
