// Stand-ins for the desktop framework's menu data (Sage.MMS.Desktop.Common): the navigation
// centre's items and folders, and the feature groups of the menu with their targets.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Sage.Common.UI;
using Sage.MMS.SAA.Client;

namespace Sage.MMS.Desktop.Common
{
    public class NavigationItem
    {
        private string _searchTag;

        [XmlAttribute] public Guid NavigationItemID { get; set; }
        [XmlAttribute] public int UserNumber { get; set; }
        [XmlAttribute] public string Title { get; set; }
        [XmlAttribute] public string Action { get; set; }
        [XmlAttribute] public ActionType ActionType { get; set; }
        [XmlAttribute] public string FeatureTargetGuid { get; set; }
        [XmlAttribute] public string Icon { get; set; }
        public Guid? ParentNavigationItemID { get; set; }
        [XmlIgnore] public bool Edited { get; set; }
        [XmlIgnore] public bool Dirty { get; set; }

        // Setting a tag marks the item as changed.
        [XmlAttribute]
        public string SearchTag
        {
            get { return _searchTag; }
            set { _searchTag = value; Dirty = true; }
        }
    }

    public class FeatureItem
    {
        [XmlAttribute] public long Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlElement("Target")] public List<string> TargetGuids { get; set; } = new List<string>();
        [XmlIgnore] public List<Target> Targets { get; set; } = new List<Target>();
    }

    public class GroupItem
    {
        [XmlAttribute] public long GroupID { get; set; }
        [XmlAttribute] public string Name { get; set; }
        public long? ParentFeatureGroupID { get; set; }
    }

    public class GroupFeatureRelationItem
    {
        [XmlAttribute] public long FeatureItemID { get; set; }
        [XmlAttribute] public long GroupID { get; set; }
    }

    // An entry of the action centre: a module heading or an action under it.
    public class MenuAction
    {
        public MenuAction()
        {
        }

        public MenuAction(ActionType actionType, string title, string action, string searchTag)
        {
            ActionType = actionType;
            Title = title;
            Action = action;
            SearchTag = searchTag;
        }

        public ActionType ActionType { get; set; }
        public string Title { get; set; }
        public string Action { get; set; }
        public string SearchTag { get; set; }
        public List<MenuAction> ChildActions { get; } = new List<MenuAction>();
    }

    public class MenuRole
    {
        public MenuRole(long id, string name)
        {
            Id = id;
            Name = name;
        }

        public long Id { get; }
        public string Name { get; }
    }
}
