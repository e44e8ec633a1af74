// Stand-in for the framework's content-part and panel configurations (Sage.Workspace.Core): the
// settings of list, details and chart content parts and of simple, composite and information
// panels, as XmlSerializer classes stored in the Any element of a view or a panel.
using System.Xml.Serialization;
using Schema.V7_0;

namespace Sage.Workspace.Core
{
    public enum ChartType
    {
        Column,
        Bar,
        Line,
        Area,
        Pie,
        Doughnut,
        Point,
        Bubble,
        ScatterLine,
        Cylinder,
        CylinderBar
    }

    public enum SortDirection
    {
        None,
        Ascending,
        Descending
    }

    public enum ScaleTypes
    {
        Auto,
        Fixed
    }

    public enum MarkerTypes
    {
        None,
        Circle,
        Square,
        Triangle,
        Diamond
    }

    public class SortableContentPartConfig
    {
        [XmlAttribute]
        public string DefinitionId { get; set; }

        public Sort[] Sorts { get; set; }
    }

    public class ListContentPartConfig : SortableContentPartConfig
    {
        public Column[] Columns { get; set; }

        [XmlAttribute]
        public bool NewColumnsVisible { get; set; }

        [XmlAttribute]
        public bool AllowAdvanceFilter { get; set; }

        [XmlAttribute]
        public bool AllowToolbarFilter { get; set; }
    }

    public class DetailsContentPartConfig : ListContentPartConfig
    {
        [XmlAttribute]
        public int NumberOfColumns { get; set; }

        [XmlAttribute]
        public bool SupressLabels { get; set; }
    }

    public class ChartContentPartConfig : SortableContentPartConfig
    {
        public SeriesDataField[] SeriesDataFields { get; set; }

        public ChartSettings ChartSettings { get; set; } = new ChartSettings();
    }

    public class ChartSettings
    {
        [XmlAttribute]
        public ChartType ChartType { get; set; }

        [XmlAttribute]
        public int MaxRecords { get; set; }

        [XmlAttribute]
        public string LabelField { get; set; }

        [XmlAttribute]
        public string TrendLineField { get; set; }

        [XmlAttribute]
        public string LabelXAxis { get; set; }

        [XmlAttribute]
        public string LabelYAxis { get; set; }

        [XmlAttribute]
        public ScaleTypes YScaleType { get; set; }

        [XmlAttribute]
        public double YScaleMax { get; set; }

        [XmlAttribute]
        public bool PositionLegendAtBottom { get; set; }
    }

    /// <summary>A column of a chart, with its series settings.</summary>
    public class SeriesDataField : Column
    {
        [XmlAttribute]
        public string FilterFromValue { get; set; }

        [XmlAttribute]
        public string FilterToValue { get; set; }

        [XmlAttribute]
        public FilterApplyTime ApplyFilter { get; set; }

        [XmlIgnore]
        public bool ApplyFilterSpecified { get; set; }

        [XmlAttribute]
        public AggregationFunction Aggregator { get; set; }

        [XmlIgnore]
        public bool AggregatorSpecified { get; set; }

        [XmlAttribute]
        public string MarkerFormat { get; set; }

        [XmlAttribute]
        public string SeriesColour { get; set; }
    }

    public class SimplePanelConfig
    {
        [XmlAttribute]
        public string View { get; set; }
    }

    public class CompositePanelConfig
    {
        [XmlAttribute]
        public string DisplayMode { get; set; }

        public Schema.V7_0.Panel[] Panels { get; set; }
    }

    public class InformationPanelConfig : CompositePanelConfig
    {
    }
}
