/*
 * Builds a printable DevExpress verification report for one device in a single constructor call.
 * The report has a logo and title in the top margin, and a footer with page numbers. The detail
 * band holds labels for the device, the verification device and both dates. Below them, for each
 * test speed that has samples, it places an acceleration chart and a gyroscope chart side by side.
 * It ends with a before/after deviation table and an overall pass or fail sentence. A running Y
 * position is passed by ref from one builder to the next, so each block is stacked below the
 * previous one, and the builders must run in the constructor's order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using EZMetrology.EZAnything;
using MyPod.ViewModel.Verification;
using System.Linq;

namespace MyPod.Model.Actors.Verification
{
    /// <summary>
    /// A report whose whole layout is built in its constructor; nothing is drawn from a designer
    /// file, so every control's position and size comes from the code below.
    /// </summary>
    public class VerificationReport : XtraReport
    {
        #region Fields and Members

        private XRLabel headerLabel;
        private XRLabel podDeviceLabel;
        private XRLabel calibratorLabel;
        private XRLabel calibrationDateLabel;
        private XRLabel verificationDateLabel;
        private XRLabel staticChartTitleLabel;
        private XRLabel slowChartTitleLabel;
        private XRLabel mediumChartTitleLabel;
        private XRLabel fastChartTitleLabel;
        private XRLabel footerLabel;

        private XRTable table;

        private XRChart staticAccelerationChart;
        private XRChart slowAccelerationChart;
        private XRChart mediumAccelerationChart;
        private XRChart fastAccelerationChart;
        private XRChart staticGyroscopeChart;
        private XRChart slowGyroscopeChart;
        private XRChart mediumGyroscopeChart;
        private XRChart fastGyroscopeChart;

        #endregion

        #region Constructor and Creators

        /// <summary>
        /// Each test-value sequence is turned into a list once, so it can be counted and also bound
        /// as a chart data source. The calibration date is shown as yyyy-MM-dd, while the
        /// verification date is taken from the new result's own display text.
        /// </summary>
        public VerificationReport(EZSimpleDevice podDevice, VerificationResults results, IEnumerable<VerificationGraphValues> StaticTestValues, IEnumerable<VerificationGraphValues> SlowTestValues, IEnumerable<VerificationGraphValues> MediumTestValues, IEnumerable<VerificationGraphValues> FastTestValues, Calibrator calibrator, DateTime calibrationDate)
        {
            // Shared layout cursor inside the detail band. It is reset by AddHeader and then
            // advanced by AddLabels, AddCharts and AddTable in turn.
            float currentYPosition = 0;

            // Configure the report
            this.PageColor = Color.White;
            // Margins of 20 on every side also feed the available-width sums in AddCharts, the
            // chart builders and AddFooter.
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.ShowPreviewMarginLines = true;

            // Configure the TopMarginBand (Header)
            TopMarginBand topMarginBand = new TopMarginBand
            {
                HeightF = 70
            };

            // Configure the DetailBand
            DetailBand detailBand = new DetailBand
            {
                KeepTogether = true
            };

            // Configure the PageFooterBand
            PageFooterBand pageFooterBand = new PageFooterBand
            {
                HeightF = 20
            };

            // Add bands to the report
            this.Bands.AddRange(new Band[] { topMarginBand, detailBand, pageFooterBand });

            // Add labels or panels to the header
            AddHeader(topMarginBand, podDevice, ref currentYPosition);

            // Add labels with some info to the detail band
            AddLabels(detailBand, podDevice, calibrator, $"{calibrationDate:yyyy-MM-dd}", results.Date.New.Display, ref currentYPosition);

           //Add charts to the detail band
            AddCharts(staticAccelerationChart, slowAccelerationChart, mediumAccelerationChart, fastAccelerationChart, staticGyroscopeChart, slowGyroscopeChart, mediumGyroscopeChart, fastGyroscopeChart, detailBand, StaticTestValues.ToList(), SlowTestValues.ToList(), MediumTestValues.ToList(), FastTestValues.ToList(), ref currentYPosition);

            // Add Table to detail band
            AddTable(detailBand, results, ref currentYPosition, podDevice);

            // Configure the PageFooterBand
            AddFooter(pageFooterBand);
        }

        /// <summary>
        /// Fills the top margin band, which is 70 high, with the logo and the title. Because these
        /// controls live in the margin band, the detail band's cursor starts again at 0.
        /// </summary>
        private void AddHeader(TopMarginBand titleBand, EZSimpleDevice PodDevice, ref float currentYPosition)
        {
            var appDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The image path is built from the application's base directory. If the file is not
            // there, the Bitmap constructor throws and the report is never created.
            var imagePath = appDirectory + @"Resources\EZMetrology2022.jpg";

            // BoundsF is assigned last in the initializer, so it overrides SizeF: the logo ends up
            // 65 by 65 at (10, 10), stretched to fit.
            XRPictureBox logo = new XRPictureBox
            {
                ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(new Bitmap(imagePath)),
                SizeF = new SizeF(55, 55),
                Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage,
                ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.BottomLeft,
                BoundsF = new Rectangle(10, 10, 65, 65),
            };

            titleBand.Controls.Add(logo);

            // Create the XRLabel for the header with specified settings
            headerLabel = new XRLabel()
            {
                Text = $"Verification Report - {PodDevice.Name}",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Font = new Font("Arial", 20, FontStyle.Bold),
                ForeColor = Color.Black,
                WidthF = 800,  // Need this, for centering the label on the page
                HeightF = 40, // Need this, for centering the label on the page
                BoundsF = new Rectangle(0, 0, 790, 70),
            };

            // Add the label to the TitleBand
            titleBand.Controls.Add(headerLabel);

            // Update the current Y position
            currentYPosition = 0;
        }

        /// <summary>
        /// Stacks four centered labels from the current cursor. The gaps are 10, 2, 2 and 10.
        /// Starting at 0, the labels sit at 0, 30, 52 and 74, and the cursor ends at 104.
        /// </summary>
        private void AddLabels(DetailBand detailBand, EZSimpleDevice PodDevice, Calibrator calibrator, string calibrationDate, String verificationDate, ref float currentYPosition)
        {
            // Create the first XRLabel
            podDeviceLabel = new XRLabel()
            {
                Text = $"Device - {PodDevice.Name}",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Font = new Font("Arial", 12),
                ForeColor = Color.Black,
                WidthF = 800,  // Need this, for centering the label on the page
                HeightF = 20, // Need this, for centering the label on the page
                BoundsF = new Rectangle(10, 10, 790, 20),
            };

            // LocationF moves the label to the cursor and replaces the Y value given in BoundsF.
            // Only the 790 by 20 size from BoundsF remains.
            podDeviceLabel.LocationF = new DevExpress.Utils.PointFloat(10, currentYPosition);
            detailBand.Controls.Add(podDeviceLabel);
            currentYPosition += podDeviceLabel.HeightF + 10;

            // calibrator.BayDevice must not be null here, or building the label text throws.
            calibratorLabel = new XRLabel()
            {
                Text = $"Verification Device - {calibrator.BayDevice.Name}",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Font = new Font("Arial", 12),
                ForeColor = Color.Black,
                WidthF = 800,  // Need this, for centering the label on the page
                HeightF = 20, // Need this, for centering the label on the page
                BoundsF = new Rectangle(10, 50, 790, 20),
            };

            calibratorLabel.LocationF = new DevExpress.Utils.PointFloat(10, currentYPosition);
            detailBand.Controls.Add(calibratorLabel);
            currentYPosition += calibratorLabel.HeightF + 2;

            calibrationDateLabel = new XRLabel()
            {
                Text = $"Calibration Date - {calibrationDate}",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Font = new Font("Arial", 12),
                ForeColor = Color.Black,
                WidthF = 800,  // Need this, for centering the label on the page
                HeightF = 20, // Need this, for centering the label on the page
                BoundsF = new Rectangle(10, 90, 790, 20),
            };

            calibrationDateLabel.LocationF = new DevExpress.Utils.PointFloat(10, currentYPosition);
            detailBand.Controls.Add(calibrationDateLabel);
            currentYPosition += calibrationDateLabel.HeightF + 2;

            // Create the fourth XRLabel
            verificationDateLabel = new XRLabel()
            {
                Text = $"Verification Date - {verificationDate}",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Font = new Font("Arial", 10),
                ForeColor = Color.Black,
                WidthF = 800,  // Need this, for centering the label on the page
                HeightF = 20, // Need this, for centering the label on the page
                BoundsF = new Rectangle(10, (int)currentYPosition, 790, 20),
            };

            verificationDateLabel.LocationF = new DevExpress.Utils.PointFloat(10, currentYPosition);
            detailBand.Controls.Add(verificationDateLabel);
            currentYPosition += verificationDateLabel.HeightF + 10;
        }

        /// <summary>
        /// Lays out a heading, a four-column table and a summary sentence. All offsets are relative
        /// to the cursor on entry. Starting from Y = 400, the heading is at 420 and the cursor
        /// moves to 420. The table is at 450 and the cursor moves to 520. The summary line is then
        /// at 570.
        /// </summary>
        private void AddTable(DetailBand detailBand, VerificationResults results, ref float currentYPosition, EZSimpleDevice podDevice)
        {
            XRLabel tableLabel = new XRLabel
            {
                Text = "Deviation Table",
                Font = new Font("Arial", 12, FontStyle.Bold),
                BoundsF = new Rectangle(20, (int)currentYPosition + 20, 500, 20)
            };
            // The cursor moves only by the heading's height, so the 20 and 30 offsets added in the
            // BoundsF values are extra spacing that the cursor does not record.
            currentYPosition += tableLabel.HeightF;

            table = new XRTable
            {
                BoundsF = new Rectangle(20, (int)currentYPosition + 30, 750, 100)
            };
            // The table height is read before any rows are added, so the cursor moves by the 100
            // given in BoundsF. It does not grow with the number of tests.
            currentYPosition += table.HeightF;

            // Column headers
            XRTableRow headerRow = new XRTableRow
            {
                HeightF = 10
            };

            // Column order is Test, Before, After, Evaluation. Each row added below must supply
            // four cells in that same order.
            headerRow.Cells.AddRange(new XRTableCell[] {
                 CreateTableCell("Test", false),
                 CreateTableCell("Before", false),
                 CreateTableCell("After", false),
                 CreateTableCell("Evaluation", false)
            });
            table.Rows.Add(headerRow);

            // Add the Date row
            XRTableRow dateRow = new XRTableRow();
            // The date row has no evaluation, so its fourth cell is empty text and keeps the
            // column grid aligned.
            dateRow.Cells.AddRange(new XRTableCell[]{   CreateTableCell("Date", false),
                                                        CreateTableCell(results.Date.Old.Display, false),
                                                        CreateTableCell(results.Date.New.Display, false),
                                                        CreateTableCell("", false) });

            table.Rows.Add(dateRow);

            // Add one row per test with its deviation before and after and its evaluation
            foreach (var test in results.Tests)
            {
                XRTableRow testRow = new XRTableRow();
                // The Evaluation column shows only the new result's evaluation; the old result's
                // evaluation is not shown.
                testRow.Cells.AddRange(new XRTableCell[]{   CreateTableCell(test.Name, false),
                                                            CreateTableCell(test.Old.Display, false),
                                                            CreateTableCell(test.New.Display, false),
                                                            CreateEvaluationCell(test.New.Evaluation) });
                table.Rows.Add(testRow);
            }

            double maxDeviation;
            // One call gives both values: the out parameter carries the largest new deviation, and
            // the return value decides the passed or failed wording.
            var result = CalculateOverallResult(out maxDeviation, results) ? "passed" : "failed";

            XRLabel resultLabel = new XRLabel
            {
                Text = $"{podDevice?.Name} {result} verification with a maximum deviation of {maxDeviation}%",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Font = new Font("Arial", 12, FontStyle.Bold),
                BoundsF = new Rectangle(0, (int)currentYPosition + 50, 790, 15)
            };

            // The controls are added to the band only after all three have been built. Their order
            // in the band matches their vertical order.
            detailBand.Controls.Add(tableLabel);
            detailBand.Controls.Add(table);
            detailBand.Controls.Add(resultLabel);
        }

        /// <summary>
        /// If isHeader is true, the cell uses 10 pt bold; if false, it uses 9 pt regular. Every
        /// cell gets a full border, centered text and 2 units of padding.
        /// </summary>
        private XRTableCell CreateTableCell(string text, bool isHeader)
        {
            XRTableCell cell = new XRTableCell
            {
                Text = text,
                Font = new Font("Arial", isHeader ? 10 : 9, isHeader ? FontStyle.Bold : FontStyle.Regular),
                Borders = DevExpress.XtraPrinting.BorderSide.All,
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2)
            };

            return cell;
        }

        /// <summary>
        /// Turns a tri-state evaluation into cell text: null gives a single space, true gives Pass
        /// and false gives Fail. Otherwise it looks like a regular data cell.
        /// </summary>
        private XRTableCell CreateEvaluationCell(bool? testEval)
        {
            XRTableCell cell = new XRTableCell
            {
                Text = testEval == null ? " " : testEval == true ? "Pass" : "Fail",
                Font = new Font("Arial", 9, FontStyle.Regular),
                Borders = DevExpress.XtraPrinting.BorderSide.All,
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2),
                ForeColor = Color.Black
            };
            return cell;
        }
              
        /// <summary>
        /// Adds one row of two charts per test speed, in the order static, slow, medium and fast. A
        /// speed with no samples is skipped and does not move the cursor. Each row that is drawn
        /// moves the cursor by 150 plus a 2 gap.
        /// </summary>
        private void AddCharts(XRChart staticAccelerationChart, XRChart slowAccelerationChart, XRChart mediumAccelerationChart, XRChart fastAccelerationChart, XRChart staticGyroscopeChart, XRChart slowGyroscopeChart, XRChart mediumGyroscopeChart, XRChart fastGyroscopeChart, DetailBand detailBand, List<VerificationGraphValues> staticTestValues, List<VerificationGraphValues> slowTestValues, List<VerificationGraphValues> mediumTestValues, List<VerificationGraphValues> fastTestValues, ref float currentYPosition)
        {
            // Calculate available width for charts
            float availableWidth = PageWidth - (Margins.Left + Margins.Right);

            // Static Position
            //static test info present
            if (staticTestValues.Count > 0)
            {
                staticAccelerationChart = CreateAccelerationChart(staticTestValues, "Static Test Acceleration Graph");
                // Each chart takes half the printable width minus 10. If PageWidth were 850, the
                // available width would be 810, each chart 395 wide, and the gyroscope chart would
                // start at x = 405.
                staticAccelerationChart.WidthF = (availableWidth / 2) - 10; // Set width to half the available width
                staticAccelerationChart.LocationF = new DevExpress.Utils.PointFloat(0, currentYPosition);
                detailBand.Controls.Add(staticAccelerationChart);

                staticGyroscopeChart = CreateGyroscopeChart(staticTestValues, "Static Test Gyroscope Graph");
                staticGyroscopeChart.WidthF = (availableWidth / 2) - 10; // Set width to half the available width
                // The gyroscope chart is placed right of the acceleration chart with a 10 gap, so
                // the pair together uses the full printable width.
                staticGyroscopeChart.LocationF = new DevExpress.Utils.PointFloat(staticAccelerationChart.WidthF + 10, currentYPosition);
                detailBand.Controls.Add(staticGyroscopeChart);

                currentYPosition += staticGyroscopeChart.HeightF + 2; // Space between chart rows
            }

            // Slow Position
            if (slowTestValues.Count > 0)
            {
                slowAccelerationChart = CreateAccelerationChart(slowTestValues, "Slow Test Acceleration Graph");
                slowAccelerationChart.WidthF = (availableWidth / 2) - 10;
                slowAccelerationChart.LocationF = new DevExpress.Utils.PointFloat(0, currentYPosition);
                detailBand.Controls.Add(slowAccelerationChart);

                slowGyroscopeChart = CreateGyroscopeChart(slowTestValues, "Slow Test Gyroscope Graph");
                slowGyroscopeChart.WidthF = (availableWidth / 2) - 10;
                slowGyroscopeChart.LocationF = new DevExpress.Utils.PointFloat(slowAccelerationChart.WidthF + 10, currentYPosition);
                detailBand.Controls.Add(slowGyroscopeChart);

                currentYPosition += slowGyroscopeChart.HeightF + 2;
            }

            // Medium Position
            if (mediumTestValues.Count > 0)
            {
                mediumAccelerationChart = CreateAccelerationChart(mediumTestValues, "Medium Test Acceleration Graph");
                mediumAccelerationChart.WidthF = (availableWidth / 2) - 10;
                mediumAccelerationChart.LocationF = new DevExpress.Utils.PointFloat(0, currentYPosition);
                detailBand.Controls.Add(mediumAccelerationChart);

                mediumGyroscopeChart = CreateGyroscopeChart(mediumTestValues, "Medium Test Gyroscope Graph");
                mediumGyroscopeChart.WidthF = (availableWidth / 2) - 10;
                mediumGyroscopeChart.LocationF = new DevExpress.Utils.PointFloat(mediumAccelerationChart.WidthF + 10, currentYPosition);
                detailBand.Controls.Add(mediumGyroscopeChart);

                currentYPosition += mediumGyroscopeChart.HeightF + 2;
            }

            // Fast Position
            if (fastTestValues.Count > 0)
            {
                fastAccelerationChart = CreateAccelerationChart(fastTestValues, "Fast Test Acceleration Graph");
                fastAccelerationChart.WidthF = (availableWidth / 2) - 10;
                fastAccelerationChart.LocationF = new DevExpress.Utils.PointFloat(0, currentYPosition);
                detailBand.Controls.Add(fastAccelerationChart);

                fastGyroscopeChart = CreateGyroscopeChart(fastTestValues, "Fast Test Gyroscope Graph");
                fastGyroscopeChart.WidthF = (availableWidth / 2) - 10;
                fastGyroscopeChart.LocationF = new DevExpress.Utils.PointFloat(fastAccelerationChart.WidthF + 10, currentYPosition);
                detailBand.Controls.Add(fastGyroscopeChart);

                currentYPosition += fastGyroscopeChart.HeightF + 2;
            }
        }


        /// <summary>
        /// Builds a 150-high line chart bound to the sample list. Channels 1 to 3 are plotted as X,
        /// Y and Z acceleration against the Time member.
        /// </summary>
        private XRChart CreateAccelerationChart(List<VerificationGraphValues> data, string chartTitle)
        {
            XRChart chart = new XRChart
            {
                WidthF = (PageWidth - Margins.Left - Margins.Right) / 2 - 10,  // Set width to half of page width to fit two charts in one row
                HeightF = 150,
                DataSource = data
            };

            chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;

            // The cast is checked because the chart may not have an XY diagram yet. In that case
            // the X-axis labels keep their default visibility.
            var diagram = chart.Diagram as XYDiagram;
            if (diagram != null)
            {
                diagram.AxisX.Label.Visible = false;
            }

            // The member names are looked up by name on each VerificationGraphValues item when the
            // chart binds its data.
            AddSeriesToChart(chart, "Accel X", "Channel1", "Time", "Accel X", Color.Red);
            AddSeriesToChart(chart, "Accel Y", "Channel2", "Time", "Accel Y", Color.Green);
            AddSeriesToChart(chart, "Accel Z", "Channel3", "Time", "Accel Z", Color.Blue);

            chart.Titles.Add(new ChartTitle
            {
                Text = chartTitle,
                Font = new Font("Arial", 10, FontStyle.Bold),
                Alignment = StringAlignment.Center,
                Dock = ChartTitleDockStyle.None,
                TextColor = Color.Black,
            });

            return chart;
        }

        /// <summary>
        /// Same layout as the acceleration chart, but it plots channels 4 to 6 as X, Y and Z
        /// gyroscope rates.
        /// </summary>
        private XRChart CreateGyroscopeChart(List<VerificationGraphValues> data, string chartTitle)
        {
            XRChart chart = new XRChart
            {
                WidthF = (PageWidth - Margins.Left - Margins.Right) / 2 - 10,  // Set width to half of page width to fit two charts in one row
                HeightF = 150,
                DataSource = data
            };

            chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;

            var diagram = chart.Diagram as XYDiagram;
            if (diagram != null)
            {
                diagram.AxisX.Label.Visible = false;
            }

            AddSeriesToChart(chart, "Gyro X", "Channel4", "Time", "Gyro X", Color.Red);
            AddSeriesToChart(chart, "Gyro Y", "Channel5", "Time", "Gyro Y", Color.Green);
            AddSeriesToChart(chart, "Gyro Z", "Channel6", "Time", "Gyro Z", Color.Blue);

            chart.Titles.Add(new ChartTitle
            {
                Text = chartTitle,
                Font = new Font("Arial", 10, FontStyle.Bold),
                Alignment = StringAlignment.Center,
                Dock = ChartTitleDockStyle.None,
                TextColor = Color.Black,
            });

            return chart;
        }

        /// <summary>
        /// Adds one line series bound by member name. Time is the argument and a single value
        /// member is plotted, using the given color. Markers and per-point value labels are shown,
        /// and the legend shows the given text.
        /// </summary>
        private void AddSeriesToChart(XRChart chart, string seriesName, string valueMember, string argumentMember, string legendText, Color lineColor)
        {
            Series series = new Series(seriesName, ViewType.Line)
            {
                ArgumentDataMember = argumentMember,
                View = new LineSeriesView
                {
                    Color = lineColor,
                    MarkerVisibility = DevExpress.Utils.DefaultBoolean.True,
                    LineStyle = { Thickness = 1 }
                },
                LabelsVisibility = DevExpress.Utils.DefaultBoolean.True,
                LegendTextPattern = legendText
            };
            // A line series takes one value per point, so exactly one value member is registered.
            series.ValueDataMembers.AddRange(new string[] { valueMember });
            chart.Series.Add(series);
        }

        /// <summary>
        /// Adds a centered page counter to the footer band, for example "Page 2 of 3".
        /// </summary>
        private void AddFooter(PageFooterBand pageFooterBand)
        {
            var pageInfo = new XRPageInfo
            {
                PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal,
                Format = "Page {0} of {1}",
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter,
                Font = new Font("Arial", 8, FontStyle.Italic),
                ForeColor = Color.Black
            };

            // Calculate Location.X of pageInfo to be Centered
            pageInfo.LocationF = new PointF(
                x: (this.PageWidth - this.Margins.Left - this.Margins.Right - pageInfo.WidthF) / 2,
                y: 0
            );

            // The X position centers the counter's width within the printable width. The Y value
            // of 0 places it at the top of the 20-high footer band.
            pageFooterBand.Controls.Add(pageInfo);
        }

        // Function to determine the overall result
        public bool CalculateOverallResult(out double maxDeviation, VerificationResults newResults)
        {
            // Calculate the maximum deviation
            maxDeviation = newResults.Tests
                .Select(a => a.New.Value)
                .Where(a => a is double)
                .Select(a => (double)a.Value)
                .DefaultIfEmpty(0)
                .Max();

            // Determine if all test evaluations pass
            return newResults.Tests
                .Select(a => a.New.Evaluation)
                .Where(a => a is bool)
                .All(a => a == true);
        }
        #endregion
    }
}
