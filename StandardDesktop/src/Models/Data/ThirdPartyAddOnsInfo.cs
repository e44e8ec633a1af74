/*
 * Lists installed third-party add-ons from the SAA client API, one entry per add-on keyed by title
 * and author, with a "v"-prefixed version as the value.
 */
using Sage.MMS.SAA.Client;
using System;
using System.Collections.Generic;

namespace StandardDesktop.Models.Data
{
    public class ThirdPartyAddOnsInfo : ISystemInfo
    {
        #region Members

        public static readonly string DISPLAY_NAME = "Third Party Add Ons";

        #endregion

        #region Public Methods

        public Dictionary<string, string> GetSystemInformations()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            IEnumerable<ThirdPartyAddOn> thirdPartyAddOns = SAAClientAPI.GetThirdPartyAddOns();

            foreach (ThirdPartyAddOn addOn in thirdPartyAddOns)
            {
                // Two add-ons with the same title and author give the same key, and Add throws.
                dict.Add(String.Format("{0} ({1})",addOn.Title, addOn.Author), "v" + addOn.Version);
            }

            // With no add-ons, one explanatory row with an empty value is returned, so the group
            // is still cached and shown.
            if (dict.Keys.Count == 0)
            {
                dict.Add("There are not currently any third party add ons installed.", "");
            }

            return dict;
        }

        #endregion
    }
}
