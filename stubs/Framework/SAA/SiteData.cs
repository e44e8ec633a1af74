// Stand-in for the data of the framework's administration service (SAA) and sign-in service:
// users, companies, roles and their permission targets and features, menu items, favourites,
// add-ons, the restricted-mode flag and the site's licence. It is kept in the file Site.xml in
// the site root folder (Paths.RootPath), read again whenever the file changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Sage.Common.Contracts;
using Sage.MMS.Desktop.Common;
using Sage.Accounting.CashBook;
using Sage.MMSAdmin.Licensing.Common;

namespace Sage.MMS.SAA.Client
{
    [XmlRoot("Site")]
    public class SiteData
    {
        private static readonly object _sync = new object();
        private static SiteData _loaded;
        private static string _loadedPath;
        private static DateTime _loadedTime;

        [XmlAttribute] public bool RestrictedMode { get; set; }
        [XmlAttribute] public string InstallationType { get; set; }
        [XmlAttribute] public string LatestSurvey { get; set; }
        [XmlElement("Company")] public List<Company> Companies { get; set; } = new List<Company>();
        [XmlElement("User")] public List<User> Users { get; set; } = new List<User>();
        [XmlElement("Role")] public List<Role> Roles { get; set; } = new List<Role>();
        [XmlElement("Target")] public List<Target> Targets { get; set; } = new List<Target>();
        [XmlElement("Feature")] public List<FeatureItem> Features { get; set; } = new List<FeatureItem>();
        [XmlElement("Group")] public List<GroupItem> Groups { get; set; } = new List<GroupItem>();
        [XmlElement("GroupFeature")] public List<GroupFeatureRelationItem> GroupFeatures { get; set; } = new List<GroupFeatureRelationItem>();
        [XmlElement("NavigationItem")] public List<NavigationItem> NavigationItems { get; set; } = new List<NavigationItem>();
        [XmlElement("Favourite")] public List<Favourite> Favourites { get; set; } = new List<Favourite>();
        [XmlElement("AddOn")] public List<ThirdPartyAddOn> AddOns { get; set; } = new List<ThirdPartyAddOn>();
        [XmlElement("ActiveLock")] public List<ActiveLock> ActiveLocks { get; set; } = new List<ActiveLock>();
        public CustomerEntitlement CustomerEntitlement { get; set; }
        public SoftwareEntitlement SoftwareEntitlement { get; set; }

        public static string FilePath => Path.Combine(Paths.RootPath, "Site.xml");

        // The site as stored now; an absent file is an empty site.
        public static SiteData Current
        {
            get
            {
                lock (_sync)
                {
                    string path = FilePath;
                    DateTime time = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
                    if (_loaded == null || path != _loadedPath || time != _loadedTime)
                    {
                        _loaded = new SiteData();
                        if (File.Exists(path))
                        {
                            using (FileStream stream = File.OpenRead(path))
                            {
                                _loaded = (SiteData)new XmlSerializer(typeof(SiteData)).Deserialize(stream);
                            }
                            _loaded.NavigationItems.ForEach(n => n.Dirty = false);
                        }
                        _loadedPath = path;
                        _loadedTime = time;
                    }
                    return _loaded;
                }
            }
        }

        public void Save()
        {
            lock (_sync)
            {
                Directory.CreateDirectory(Paths.RootPath);
                using (FileStream stream = File.Create(FilePath))
                {
                    new XmlSerializer(typeof(SiteData)).Serialize(stream, this);
                }
                _loaded = this;
                _loadedPath = FilePath;
                _loadedTime = File.GetLastWriteTimeUtc(FilePath);
            }
        }

        internal Company ActiveCompany => Companies.FirstOrDefault(c => c.Number == Sage.Common.Contexts.SessionContextValues.CompanyNumber);

        internal User FindUser(int number) => Users.FirstOrDefault(u => u.Number == number);

        internal List<Role> RolesOf(int userNumber)
        {
            User user = FindUser(userNumber);
            return user == null ? new List<Role>() : Roles.Where(r => user.Roles.Contains(r.Name)).ToList();
        }

        internal List<Target> TargetsOf(IEnumerable<Role> roles)
        {
            HashSet<string> guids = new HashSet<string>(roles.SelectMany(r => r.Targets), StringComparer.OrdinalIgnoreCase);
            return Targets.Where(t => guids.Contains(t.Guid)).ToList();
        }
    }

    // A company of the site, with the few facts of its accounting data that the desktop shows.
    public class Company
    {
        [XmlAttribute] public int Number { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public bool ConfiguredForUse { get; set; } = true;
        // Set once the configuration assistant has been started and not yet completed.
        [XmlAttribute] public bool PartiallyConfigured { get; set; }
        [XmlAttribute] public string PaymentCloudCompany { get; set; }
        [XmlAttribute] public string BankCloudCompany { get; set; }
        [XmlAttribute] public bool UseCardProcessing { get; set; }
        [XmlElement("Bank")] public List<Bank> Banks { get; set; } = new List<Bank>();
        // Facts of the company's database (server version, financial year, record counts).
        [XmlElement("Info")] public List<CompanyInfo> Information { get; set; } = new List<CompanyInfo>();
    }

    public class CompanyInfo
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Value { get; set; }
    }

    // A record lock held by a user's login.
    public class ActiveLock
    {
        [XmlAttribute] public long ID { get; set; }
        [XmlAttribute] public int UserID { get; set; }
    }

    public class User
    {
        [XmlAttribute] public int Number { get; set; }
        [XmlAttribute] public string Name { get; set; }
        // SHA-256 of the password, in hexadecimal; empty for an operating-system account that
        // signs in without a password (WindowsAuthentication).
        [XmlAttribute] public string PasswordHash { get; set; }
        [XmlAttribute] public bool WindowsAuthentication { get; set; }
        // Whether the user may add and change workspaces (in the workspace designer).
        [XmlAttribute] public bool CanEditWorkspaces { get; set; }
        [XmlElement("Role")] public List<string> Roles { get; set; } = new List<string>();
        // The companies the user may open; none listed means all of them.
        [XmlElement("Company")] public List<int> Companies { get; set; } = new List<int>();
        // In UTC.
        public DateTime LastLogonTime { get; set; }

        // A copy of the user whose last logon is the one given.
        internal User LoggedOnAfter(DateTime lastLogonTime)
        {
            User user = (User)MemberwiseClone();
            user.LastLogonTime = lastLogonTime;
            return user;
        }
    }

    public class Target
    {
        [XmlAttribute] public string Guid { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Action { get; set; }
        [XmlAttribute] public TargetType Type { get; set; }
        [XmlAttribute] public string SearchTag { get; set; }
    }

    public class ThirdPartyAddOn
    {
        [XmlAttribute] public string Title { get; set; }
        [XmlAttribute] public string Author { get; set; }
        [XmlAttribute] public string Version { get; set; }
    }
}
