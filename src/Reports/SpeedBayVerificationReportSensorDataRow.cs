/*
 * Plain data holder pairing a test name with its smoothed graph samples.
 */
namespace MyPod.Reports
{
    using Model;

    public class SpeedBayVerificationReportSensorDataRow
    {
        public string Test { get; set; }
        public VerificationGraphValues[] Samples { get; set; }
    }
}
