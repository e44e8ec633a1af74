/*
 * Supplies the fixed details for the Contact Us group: a multi-line postal address and a support
 * page address.
 */
using StandardDesktop.Helper;
using System.Collections.Generic;

namespace StandardDesktop.Models.Data
{
    class ContactInfo : ISystemInfo
    {
        #region Members

        public static readonly string DISPLAY_NAME = "Contact Us";

        #endregion

        #region Public Methods

        public Dictionary<string, string> GetSystemInformations()
        {
            var dict = new Dictionary<string, string>();

            var addressLines = new[] { "Customer Services",
                                        "Example Software Ltd",
                                        "1 Example Park",
                                        "Sampletown",
                                        "AB1 2CD"
                                      };

            // The string[] Add extension joins the lines with Environment.NewLine into one value,
            // which GroupManager.GetAsHTML splits back into lines.
            dict.Add("Address", addressLines);
            dict.Add("Support Page", "help.example/public/help.aspx#/customer/support/desktop-pro");
            return dict;
        }

        #endregion
    }
}
