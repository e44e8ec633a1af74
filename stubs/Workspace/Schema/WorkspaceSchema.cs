// Stand-in for the workspace schema (Schema.V7_0): the workspaces, panels, relationships and views
// (content parts) that the workspace store keeps, as XmlSerializer classes, and the library
// elements of the store's files (DesktopLibrary/WorkspaceLibrary/Workspaces/Workspace and
// DesktopLibrary/ViewLibrary/Views/View).
using System.Xml;
using System.Xml.Serialization;

namespace Schema.V7_0
{
    public enum FilterOperator
    {
        [XmlEnum("0")]
        Item0,
        None,
        NoFilter,
        Equal,
        Contains,
        NotContains,
        StartsWith,
        EndsWith,
        Between,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        GreaterThanEqual,
        LessThanEqual,
        Like,
        NotLike,
        LikeUnanchoredBeginning,
        LikeUnanchoredEnding
    }

    public enum AggregationFunction
    {
        None,
        Value,
        Project,
        Category,
        SUM,
        AVG,
        MIN,
        MAX,
        COUNT
    }

    public enum FilterApplyTime
    {
        WithQuery,
        BeforeGroup,
        AfterGroup
    }

    public class Workspace
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Caption { get; set; }

        [XmlAttribute]
        public string Category { get; set; }

        [XmlAttribute]
        public string Layout { get; set; }

        public Panel[] Panels { get; set; }

        public Relationship[] Relationships { get; set; }
    }

    public class Panel
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Type { get; set; }

        [XmlAnyElement]
        public XmlElement Any { get; set; }
    }

    public class Relationship
    {
        [XmlAttribute]
        public string Type { get; set; }

        public RelationshipEndPoint Source { get; set; }

        public RelationshipEndPoint Target { get; set; }
    }

    public class RelationshipEndPoint
    {
        [XmlAttribute]
        public string PanelId { get; set; }

        [XmlAttribute]
        public string FieldName { get; set; }
    }

    public class View
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Caption { get; set; }

        [XmlAttribute]
        public string Type { get; set; }

        [XmlAttribute]
        public string Version { get; set; }

        public Action[] Actions { get; set; }

        public Report[] Reports { get; set; }

        [XmlAnyElement]
        public XmlElement Any { get; set; }
    }

    public class Action
    {
        [XmlAttribute]
        public string Target { get; set; }

        [XmlAttribute]
        public bool Default { get; set; }

        [XmlAttribute]
        public bool IsVisible { get; set; }

        [XmlAttribute]
        public bool ShowOnToolbar { get; set; }
    }

    public class Report
    {
        [XmlAttribute]
        public string Target { get; set; }
    }

    public class Column
    {
        [XmlAttribute]
        public string FieldName { get; set; }

        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public string FieldType { get; set; }

        [XmlAttribute]
        public string DefaultStyle { get; set; }

        [XmlAttribute]
        public FilterOperator FilterOperator { get; set; }

        [XmlAttribute]
        public bool IsAggregatable { get; set; }

        [XmlAttribute]
        public bool IsAlwaysHidden { get; set; }

        [XmlAttribute]
        public bool IsSortable { get; set; }

        [XmlAttribute]
        public bool IsVisible { get; set; }
    }

    public class Sort
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public bool ascending { get; set; }
    }

    public class DesktopLibrary
    {
        public WorkspaceLibrary WorkspaceLibrary { get; set; }

        public ViewLibrary ViewLibrary { get; set; }
    }

    public class WorkspaceLibrary
    {
        public Workspace[] Workspaces { get; set; }
    }

    public class ViewLibrary
    {
        public View[] Views { get; set; }
    }
}
