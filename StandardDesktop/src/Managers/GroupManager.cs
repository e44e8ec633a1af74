/*
 * Builds and caches groups of name/value system information, one group per type in ListOfTypes,
 * and returns them as a list or an HTML page. GetSysInfoGroupData maps a group number to a type by
 * position, creates it by reflection, passes a shared Sage200InformationManager to the types that
 * take one, and turns its dictionary into SysInfo rows. Groups are cached in _groupsDict by
 * number, so each type is queried once per GroupManager. GetAllGroups and GetAsHTML fill the cache
 * by walking every index first; GetNames reads each type's static DISPLAY_NAME without creating
 * instances.
 */
using StandardDesktop.Helper;
using StandardDesktop.Models;
using StandardDesktop.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StandardDesktop.Managers
{
    internal class GroupManager
    {
        #region Members

        /// <summary>
        /// Order matters: a group number is an index into this list, and GetNames returns names in
        /// the same order.
        /// </summary>
        public static readonly IEnumerable<Type> ListOfTypes = new List<Type>()
        {
            typeof(GeneralInfo),
            typeof(HardwareInfo),
            typeof(FeaturesInfo),
            typeof(RecordsInfo),
            typeof(InvoicesAndOrdersInfo),
            typeof(ContactInfo),
            typeof(ThirdPartyAddOnsInfo)
        };

        /// <summary>
        /// These types are constructed with the shared Sage200InformationManager as their only
        /// constructor argument; the rest need a parameterless constructor.
        /// </summary>
        private readonly static IEnumerable<Type> NeedsManager = new List<Type>()
        {
            typeof(HardwareInfo),
            typeof(RecordsInfo),
            typeof(InvoicesAndOrdersInfo)
        };

        private volatile Dictionary<int, SysInfoGroup> _groupsDict;
        /// <summary>
        /// Created on the first group that needs it and reused by later groups, so the Sage 200
        /// data is loaded once per GroupManager.
        /// </summary>
        private Sage200InformationManager _manager;

        #endregion

        #region Constructor

        public GroupManager()
        {
            _groupsDict = new Dictionary<int, SysInfoGroup>();
        }

        #endregion

        #region Public Methods

        public SysInfoGroup GetSysInfoGroupData(int groupNumber)
        {
            SysInfoGroup sysInfoGroup = new SysInfoGroup();

            // On a miss TryGetValue sets sysInfoGroup to its default value, so the instance
            // created above is replaced and out-of-range numbers return that default.
            if (_groupsDict.TryGetValue(groupNumber, out sysInfoGroup))
            {
                return sysInfoGroup;
            }
            else
            {
                if (groupNumber >= ListOfTypes.ToList().Count || groupNumber < 0)
                {
                    return sysInfoGroup;
                }
                else
                {
                    Type typeToUse = ListOfTypes.ToList()[groupNumber];

                    ISystemInfo tempObj;

                    if (NeedsManager.Any(t => t == typeToUse))
                    {
                        if (_manager == null)
                        {
                            _manager = new Sage200InformationManager();
                        }

                        tempObj = (ISystemInfo)Activator.CreateInstance(typeToUse, new object[] { _manager });
                    }
                    else
                    {
                        tempObj = (ISystemInfo)Activator.CreateInstance(typeToUse);
                    }

                    Dictionary<string, string> info = tempObj.GetSystemInformations();
                    List<SysInfo> sysInfos = new List<SysInfo>();

                    foreach (KeyValuePair<string, string> kvp in info)
                    {
                        sysInfos.Add(new SysInfo(kvp.Key, kvp.Value));
                    }

                    // Every listed type must declare a public static DISPLAY_NAME field; GetField
                    // returns null otherwise and this line throws.
                    string displayName = (string)typeToUse.GetField("DISPLAY_NAME").GetValue(null) ?? string.Empty;

                    // A group with no rows or no display name is not cached and is returned as the
                    // default value, so it is rebuilt on each call and absent from GetAllGroups.
                    if (sysInfos.Count > 0 && !string.IsNullOrWhiteSpace(displayName))
                    {
                        // Checks the cache again before adding, since Dictionary.Add throws on a
                        // key that is already present.
                        if (_groupsDict.TryGetValue(groupNumber, out sysInfoGroup))
                        {
                            return sysInfoGroup;
                        }

                        sysInfoGroup = new SysInfoGroup(displayName, sysInfos);

                        if (sysInfoGroup != null)
                        {
                            _groupsDict.Add(groupNumber, sysInfoGroup);
                        }
                    }

                    return sysInfoGroup;
                }
            }
        }

        public List<SysInfoGroup> GetAllGroups()
        {
            for (int i = 0; i < ListOfTypes.ToList().Count; i++)
            {
                GetSysInfoGroupData(i);
            }

            // Values come from the dictionary, so their order is not guaranteed to follow group
            // numbers, and uncached groups are left out.
            return _groupsDict.Values.ToList();
        }

        public string GetAsHTML()
        {
            // Fills the cache for every index first, because only cached groups are rendered
            // below.
            GetAllGroups();

            StringBuilder sb = new StringBuilder();

            sb.Append("<html>");

            sb.Append("<head><style>");
            sb.Append("th { text-align:left;color:#63666A;font-weight:bold;font-size:22px;}");
            sb.Append("td { color:#63666A;font-size:13px;font-family:Adelle Sans Serif;}");
            sb.Append("body { background-color:#FFFFFF;}");
            sb.Append("td #add { padding-top:0px;}");
            sb.Append(".head { width:200px;}");
            sb.Append("td span {display:block;}");
            sb.Append("</style></head>");

            sb.Append("<body>");

            List<SysInfoGroup> groupList = _groupsDict.Values.ToList();

            foreach (SysInfoGroup group in groupList)
            {
                sb.AppendFormat("<table><tr><th class='head'>{0}</th></tr>", System.Net.WebUtility.HtmlEncode(group.Name));

                foreach (SysInfo info in group.SystemInfos)
                {
                    // The Contact Us address is split on CRLF, which matches the
                    // Environment.NewLine join on Windows, into one span per line; the td span
                    // {display:block} rule stacks them. Encoding first leaves CR and LF intact for
                    // the split.
                    if (group.Name == "Contact Us" && info.PropertyName == "Address")
                    {
                        sb.Append("<tr><td id='add' valign='top'>");
                        sb.Append(System.Net.WebUtility.HtmlEncode(info.PropertyName));
                        sb.Append("</td><td>");

                        string escapedString = System.Net.WebUtility.HtmlEncode(info.PropertyValue);

                        string[] lines = escapedString.Split(new[] { "\r\n" }, StringSplitOptions.None);

                        foreach (string s in lines)
                        {
                            sb.AppendFormat("<span>{0}</span>", s);
                        }

                        sb.Append("</td></tr>");
                    }
                    else
                    {
                        sb.Append("<tr><td>");
                        sb.Append(System.Net.WebUtility.HtmlEncode(info.PropertyName));
                        sb.Append("</td><td>");
                        sb.Append(System.Net.WebUtility.HtmlEncode(info.PropertyValue));
                        sb.Append("</td></tr>");
                    }
                }

                sb.Append("</table><hr/>");
            }

            sb.Append("</body></html>");

            return sb.ToString();
        }

        public List<string> GetNames()
        {
            List<string> names = new List<string>();

            foreach (Type type in ListOfTypes)
            {
                // Unlike GetSysInfoGroupData this does not replace a null name with an empty
                // string.
                names.Add((string)type.GetField("DISPLAY_NAME").GetValue(null));
            }

            return names;
        }

        #endregion
    }
}
