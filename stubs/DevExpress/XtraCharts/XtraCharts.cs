// Stand-in for DevExpress: chart parts holding what the report code sets on them; no chart is drawn.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Line
    }

    public enum ChartTitleDockStyle
    {
        None
    }

    public class Legend
    {
        public DefaultBoolean Visibility { get; set; }
    }

    public class ChartTitle
    {
        public string Text { get; set; }

        public Font Font { get; set; }

        public StringAlignment Alignment { get; set; }

        public ChartTitleDockStyle Dock { get; set; }

        public Color TextColor { get; set; }
    }

    public class AxisLabel
    {
        public bool Visible { get; set; } = true;
    }

    public class Axis
    {
        public AxisLabel Label { get; } = new AxisLabel();
    }

    public class Diagram
    {
    }

    /// <summary>The diagram of a chart with X and Y axes, as line series are drawn on.</summary>
    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
    }

    public class LineStyle
    {
        public int Thickness { get; set; }
    }

    public class SeriesViewBase
    {
    }

    public class LineSeriesView : SeriesViewBase
    {
        public Color Color { get; set; }

        public DefaultBoolean MarkerVisibility { get; set; }

        public LineStyle LineStyle { get; } = new LineStyle();
    }

    /// <summary>A series reading its argument and values from the named members of the chart's data rows.</summary>
    public class Series
    {
        public Series(string name, ViewType viewType)
        {
            Name = name;
            if (viewType == ViewType.Line) View = new LineSeriesView();
        }

        public string Name { get; set; }

        public SeriesViewBase View { get; set; }

        public string ArgumentDataMember { get; set; }

        public List<string> ValueDataMembers { get; } = new List<string>();

        public DefaultBoolean LabelsVisibility { get; set; }

        public string LegendTextPattern { get; set; }
    }
}
