/*
 * Builds the "Invoices & Orders" section by taking entries from the shared
 * Sage200InformationManager whose keys contain "Invoice", "Sales Order" or "Purchase Order". The
 * three filtered dictionaries are merged through CombineWith in that order; the manager comes from
 * the constructor, and no values are computed here.
 */
using StandardDesktop.Helper;
using StandardDesktop.Managers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandardDesktop.Models.Data
{
    internal class InvoicesAndOrdersInfo : ISystemInfo
    {
        public static readonly string DISPLAY_NAME = "Invoices & Orders";
        private Sage200InformationManager _manager;

        public InvoicesAndOrdersInfo(Sage200InformationManager manager)
        {
            _manager = manager;
        }

        public Dictionary<string, string> GetSystemInformations()
        {
            Dictionary<string, string> systemInformation = new Dictionary<string, string>();

            systemInformation = systemInformation.CombineWith(_manager.GetSage200DataDictionary(x => x.Key.Contains("Invoice")));
            systemInformation = systemInformation.CombineWith(_manager.GetSage200DataDictionary(x => x.Key.Contains("Sales Order")));
            systemInformation = systemInformation.CombineWith(_manager.GetSage200DataDictionary(x => x.Key.Contains("Purchase Order")));

            return systemInformation;
        }
    }
}
