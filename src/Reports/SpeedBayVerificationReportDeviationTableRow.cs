/*
 * Plain data holder for one row of the deviation table: a test name, its old and new results, and
 * a pass verdict.
 */
namespace MyPod.Reports
{
    public class SpeedBayVerificationReportDeviationTableRow
    {
        public string Test { get; set; }
        public string LastResult { get; set;}
        public string NewResult { get; set; }
        public string Evaluation { get; set; }
        public bool IsPass { get; set; }
    }
}
