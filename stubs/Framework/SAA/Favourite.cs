// Stand-in for the administration service's favourite (Sage.MMS.SAA.Client.Favourite): a
// user's saved desktop action or folder (ActionType.None), kept in the site data.
using System.Xml.Serialization;
using Sage.Common.UI;

namespace Sage.MMS.SAA.Client
{
    public class Favourite
    {
        [XmlAttribute] public long FavouriteID { get; set; }
        [XmlAttribute] public int UserNumber { get; set; }
        [XmlAttribute] public string Title { get; set; }
        [XmlAttribute] public string Action { get; set; }
        [XmlAttribute] public ActionType ActionType { get; set; }
        [XmlAttribute] public int Position { get; set; }
        public long? ParentFavouriteID { get; set; }
        [XmlIgnore] public bool Dirty { get; set; }
    }
}
