/*
 * Builds the whole report layout in the constructor. The labels and the deviation table all go
 * into one detail band, placed top to bottom by a running vertical offset that each addition moves
 * forward. The text comes from a SpeedBayVerificationReportSource built from the pod, the bay and
 * the results, which stays available as Source.
 */
namespace MyPod.Reports
{
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using EZMetrology.EZAnything;
    using MyPod.ViewModel.Verification;

    /// <summary>
    /// The speed bay verification report: the fields of <see cref="SpeedBayVerificationReportSource"/> one per line,
    /// then its deviation table and the verdict.
    /// </summary>
    public class SpeedBayVerificationReport : XtraReport
    {
        /// <summary>
        /// Every label and the table start at x 0 and span this full width.
        /// </summary>
        private const float Width = 810;

        /// <summary>
        /// KeepTogether asks the band to keep its contents on one page where it can.
        /// </summary>
        private readonly DetailBand detailBand = new DetailBand { KeepTogether = true };
        /// <summary>
        /// This is the next free y offset. It starts at 0 and only grows, so the order of the
        /// AddLine calls and the table decides the layout.
        /// </summary>
        private float currentYPosition;

        public SpeedBayVerificationReportSource Source { get; }

        public SpeedBayVerificationReport(EZSimpleDevice pod, EZSimpleDevice bay, VerificationResults results)
        {
            // Source must exist before the lines below, because each of them reads from it.
            Source = new SpeedBayVerificationReportSource(pod, bay, results);

            this.PageColor = Color.White;
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 20, 20);
            this.Bands.Add(detailBand);

            AddLine($"Verification Report - {Source.ReportNumber}", new Font("Arial", 16, FontStyle.Bold));
            AddLine($"Device: {Source.DeviceType} {Source.DeviceSerialNumber}");
            AddLine($"Calibration date: {Source.CalibrationDate}");
            AddLine($"Last verification: {Source.LastVerificationDate}");
            AddLine($"New verification: {Source.NewVerificationDate}");
            AddLine($"Verification interval: {Source.VerificationInterval}");
            AddLine($"Verification tool: {Source.VerificationToolSerialNumber}, calibrated {Source.VerificationToolCalibrationDate}, firmware {Source.VerificationToolFirmwareVersion}");
            AddLine($"Maximum deviation: {Source.MaximumDeviation}");

            // The height allows 20 for the header plus 20 for each data row; for example, 5 data
            // rows give 6 × 20 = 120.
            var table = new XRTable { BoundsF = new RectangleF(0, currentYPosition, Width, 20 * (Source.DeviationTableRows.Length + 1)) };
            table.Rows.Add(Row("Test", "Last result", "New result", "Evaluation"));
            foreach (var row in Source.DeviationTableRows)
                table.Rows.Add(Row(row.Test, row.LastResult, row.NewResult, row.Evaluation));
            detailBand.Controls.Add(table);
            // Leaves a gap of 10 below the table before the verdict line.
            currentYPosition += table.HeightF + 10;

            AddLine(Source.VerificationResults, new Font("Arial", 10, FontStyle.Bold));
            AddLine($"MyPod {Source.MyPodVersion}");
        }

        private void AddLine(string text, Font font = null)
        {
            // A label with no font given falls back to Arial 10.
            detailBand.Controls.Add(new XRLabel
            {
                Text = text,
                Font = font ?? new Font("Arial", 10),
                ForeColor = Color.Black,
                BoundsF = new RectangleF(0, currentYPosition, Width, 22),
            });
            // Moves down 24 for a label 22 high, which leaves 2 between lines. After the eight
            // header lines, for example, the table starts at 8 × 24 = 192.
            currentYPosition += 24;
        }

        private static XRTableRow Row(params string[] texts)
        {
            // The row height of 20 matches the 20 per row that the table bounds assume.
            var row = new XRTableRow { HeightF = 20 };
            // Adds one bordered cell for each text. The header and every data row pass four texts,
            // so the columns line up.
            foreach (var text in texts)
                row.Cells.Add(new XRTableCell { Text = text, Borders = DevExpress.XtraPrinting.BorderSide.All });
            return row;
        }
    }
}
