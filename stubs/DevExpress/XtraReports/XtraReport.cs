// Stand-in for DevExpress: a report holds its page settings and bands; it is not rendered. The print
// tool's preview lists the report's texts in a plain window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        /// <summary>Page width in hundredths of an inch: Letter paper, 8.5 inches.</summary>
        public int PageWidth { get; set; } = 850;

        public System.Drawing.Printing.Margins Margins { get; set; } = new System.Drawing.Printing.Margins();

        public Color PageColor { get; set; }

        public bool ShowPreviewMarginLines { get; set; }

        public List<Band> Bands { get; } = new List<Band>();
    }

    public class ReportPrintTool : IDisposable
    {
        private readonly XtraReport report;
        private Window previewWindow;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        /// <summary>Shows the texts of the report's labels, tables and charts, band by band, until the window is closed.</summary>
        public void ShowPreviewDialog()
        {
            var lines = new StackPanel { Margin = new Thickness(8) };
            foreach (XRControl control in report.Bands.SelectMany(band => band.Controls))
            {
                foreach (string text in Texts(control))
                    lines.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap });
            }
            previewWindow = new Window
            {
                Title = report.GetType().Name,
                Width = 640,
                Height = 720,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Content = new ScrollViewer { Content = lines }
            };
            previewWindow.ShowDialog();
        }

        public void Dispose()
        {
            previewWindow?.Close();
            previewWindow = null;
        }

        private static IEnumerable<string> Texts(XRControl control)
        {
            switch (control)
            {
                case XRTable table:
                    return table.Rows.Select(row => string.Join(" | ", row.Cells.Select(cell => cell.Text)));
                case XRChart chart:
                    return chart.Titles.Select(title => title.Text)
                        .Concat(new[] { string.Join(", ", chart.Series.Select(series => series.LegendTextPattern ?? series.Name)) });
                case XRPageInfo _:
                case XRPictureBox _:
                    return Enumerable.Empty<string>();
                default:
                    return string.IsNullOrEmpty(control.Text) ? Enumerable.Empty<string>() : new[] { control.Text };
            }
        }
    }
}
