// Stand-in for DevExpress: report controls holding their bounds and what the report code sets on them.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A control placed in a band: its bounds, in report units, and its text settings.</summary>
    public class XRControl
    {
        private RectangleF bounds;

        public RectangleF BoundsF
        {
            get => bounds;
            set => bounds = value;
        }

        public PointFloat LocationF
        {
            get => new PointFloat(bounds.X, bounds.Y);
            set => bounds.Location = new PointF(value.X, value.Y);
        }

        public SizeF SizeF
        {
            get => bounds.Size;
            set => bounds.Size = value;
        }

        public float WidthF
        {
            get => bounds.Width;
            set => bounds.Width = value;
        }

        public float HeightF
        {
            get => bounds.Height;
            set => bounds.Height = value;
        }

        public string Text { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public TextAlignment TextAlignment { get; set; }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; }

        /// <summary>Composite format of the page text; {0} is the page number, {1} the page count.</summary>
        public string Format { get; set; }
    }

    public class XRPictureBox : XRControl
    {
        public DevExpress.XtraPrinting.Drawing.ImageSource ImageSource { get; set; }

        public ImageSizeMode Sizing { get; set; }

        public ImageAlignment ImageAlignment { get; set; }
    }

    public class XRTableCell : XRControl
    {
        public BorderSide Borders { get; set; }

        public PaddingInfo Padding { get; set; }
    }

    public class XRTableRow : XRControl
    {
        public List<XRTableCell> Cells { get; } = new List<XRTableCell>();
    }

    public class XRTable : XRControl
    {
        public List<XRTableRow> Rows { get; } = new List<XRTableRow>();
    }

    /// <summary>A chart over the rows of <see cref="DataSource"/>; its line series go on an XY diagram.</summary>
    public class XRChart : XRControl
    {
        public object DataSource { get; set; }

        public Legend Legend { get; } = new Legend();

        public Diagram Diagram { get; } = new XYDiagram();

        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();

        public List<Series> Series { get; } = new List<Series>();
    }

    /// <summary>A report band: a strip of the page holding controls.</summary>
    public class Band : XRControl
    {
        public List<XRControl> Controls { get; } = new List<XRControl>();
    }

    public class TopMarginBand : Band
    {
    }

    public class DetailBand : Band
    {
        /// <summary>Whether the band's content is kept on one page.</summary>
        public bool KeepTogether { get; set; }
    }

    public class PageFooterBand : Band
    {
    }
}
