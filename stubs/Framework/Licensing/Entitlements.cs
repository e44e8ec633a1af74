// Stand-ins for the licensing library's entitlements (Sage.MMSAdmin.Licensing.Common), as the
// site data holds them: the customer's (a trial has an expiry date) and the software's (serial
// number, users and the enabled modules). The site has only what its data says.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Sage.Common;

namespace Sage.MMSAdmin.Licensing.Common
{
    public class CustomerEntitlement
    {
        [XmlAttribute] public string CustomerIdentifier { get; set; }
        // DateTime.MinValue when the licence does not expire.
        [XmlAttribute] public DateTime ExpiryDate { get; set; }

        public int DaysLeftToExpire => (ExpiryDate.Date - Clock.Today).Days;
    }

    public class SoftwareEntitlement
    {
        [XmlAttribute] public string SoftwareSerialNumber { get; set; }
        [XmlAttribute] public int TotalNumberOfConcurrentUser { get; set; }
        [XmlAttribute] public int NumberOfActualNamedWebUsers { get; set; }
        // Module names of Sage.Accounting.LedgerNumberEnum, SAALedgerNumberEnum or "Scripting".
        [XmlElement("Module")] public List<string> Modules { get; set; } = new List<string>();
    }
}
