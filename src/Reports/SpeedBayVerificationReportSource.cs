/*
 * Builds the data model for a verification report of a pod checked on a bay. The constructor reads
 * the pod's type, serial number and settings, the bay's serial number, calibration date and
 * firmware, and the old and new test results. It turns them into formatted strings, a pass flag
 * and two row arrays with one row per test. GraphValues applies the same 40-sample sliding average
 * and conversions to either a live stream or a stored sequence.
 */
namespace MyPod.Reports
{
    using MyPod.Model;
    using MyPod.ViewModel.Verification;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Reflection;
    using EZMetrology.EZAnything;
    using EZMetrology.EZAnything.Data;
    using EZMetrology.EZAnything.Data.DynamicSettings;
    using EZMetrology.Extensions;

    public class SpeedBayVerificationReportSource
    {
        /// <summary>
        /// Setting keys; the same calibration-date key is read from both the pod's and the bay's
        /// factory settings.
        /// </summary>
        private const ushort CalibrationDateOfDeviceKey = 1012;
        private const ushort VerificationIntervalKey = 138;

        public string ReportNumber { get; set; }
        public string DeviceSerialNumber { get; set; }
        public string DeviceType { get; set; }
        public string CalibrationDate { get; set; }
        public string LastVerificationDate { get; set; }
        public string NewVerificationDate { get; set; }
        public string VerificationInterval { get; set; }
        public string VerificationResults { get; set; }
        public bool IsVerificationPassed { get; set; }
        public string VerificationToolSerialNumber { get; set; }
        public string VerificationToolCalibrationDate { get; set; }
        public string VerificationToolFirmwareVersion { get; set; }
        public string MyPodVersion { get; set; }

        public string MaximumDeviation { get; set; }

        public SpeedBayVerificationReportSensorDataRow[] SensorDataRows { get; set; }
        public SpeedBayVerificationReportDeviationTableRow[] DeviationTableRows { get; set; }

        /// <summary>
        /// Leaves every string and array null and IsVerificationPassed false.
        /// </summary>
        public SpeedBayVerificationReportSource()
        {
        }

        public SpeedBayVerificationReportSource(EZSimpleDevice pod, EZSimpleDevice bay, VerificationResults results)
        {
            string productNumber;
            // Only SpeedPod and EnergyPod are accepted; any other type throws before any property
            // is set, and the product number is used only in ReportNumber.
            switch (pod.Type)
            {
                case EZMetrology.EZAnything.Data.DeviceType.SpeedPod:
                    productNumber = "21400";
                    DeviceType = "SpeedPod";
                    break;
                case EZMetrology.EZAnything.Data.DeviceType.EnergyPod:
                    productNumber = "21900";
                    DeviceType = "EnergyPod";
                    break;
                default:
                    throw new NotSupportedException("Unsupported device type.");
            }

            // The report number ends with the new verification date as a two-digit year, month and
            // day with no separators.
            ReportNumber = $"M200 - {pod.SerialNumber} - {productNumber} - {results.Date.New.Value:yyMMdd}";
            DeviceSerialNumber = pod.SerialNumber;
            // Convert.ToDateTime needs the stored value to be a DateTime or a string it can parse
            // under the current culture.
            CalibrationDate = $"{Convert.ToDateTime(pod.FactorySettings[(DynamicSettingInfo.Key)CalibrationDateOfDeviceKey].Value):MMMM d, yyyy}";
            LastVerificationDate = $"{results.Date.Old.Value:MMMM d, yyyy}";
            NewVerificationDate = $"{results.Date.New.Value:MMMM d, yyyy}";
            // Largest new test value with two decimals and a percent sign; DefaultIfEmpty keeps
            // Max from running on an empty sequence when there are no tests.
            MaximumDeviation = $"{results.Tests.Select(b => b.New.Value).DefaultIfEmpty().Max():F2}%";
            // A setting value matching none of the three cases leaves VerificationInterval null.
            switch ((VerificationInterval)Enum.ToObject(typeof(VerificationInterval), pod.GeneralSettings[(DynamicSettingInfo.Key)VerificationIntervalKey].Value))
            {
                case EZMetrology.EZAnything.Data.VerificationInterval.ThreeMonths:
                    VerificationInterval = "3 Months";
                    break;
                case EZMetrology.EZAnything.Data.VerificationInterval.SixMonths:
                    VerificationInterval = "6 Months";
                    break;
                case EZMetrology.EZAnything.Data.VerificationInterval.TwelveMonths:
                    VerificationInterval = "12 Months";
                    break;
            }
            // A test whose new evaluation is null counts as not passed; with no tests at all, All
            // returns true and the report shows a pass.
            IsVerificationPassed = results.Tests.All(b => b.New.Evaluation == true);
            VerificationResults = IsVerificationPassed
                                    ? $"{DeviceType} {DeviceSerialNumber} has passed verification, with maximum uncertainty inferior to 1.5% with respect to nominal values."
                                    : $"{DeviceType} {DeviceSerialNumber} has failed verification, with maximum uncertainty superior to 1.5% with respect to nominal values.";
            VerificationToolSerialNumber = bay.SerialNumber;
            VerificationToolCalibrationDate = $"{Convert.ToDateTime(bay.FactorySettings[(DynamicSettingInfo.Key)CalibrationDateOfDeviceKey].Value):MMMM d, yyyy}";
            VerificationToolFirmwareVersion = bay.FirmwareVersion;
            // Version of the assembly containing this class, not of either device.
            MyPodVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Assigning the result of ToArray to an array selects the enumerable GraphValues
            // overload, so all samples are windowed here.
            SensorDataRows = results.Tests.Select(test => new SpeedBayVerificationReportSensorDataRow
            {
                Test = test.Name,
                Samples = GraphValues(test.Samples).ToArray()
            }).ToArray();

            // Rows follow the same test order as SensorDataRows, and a result that does not hold a
            // double shows as N/A. Evaluation maps true, false and null to Pass, Fail and null, so
            // IsPass is true only for Pass.
            DeviationTableRows = results.Tests.Select(value => new SpeedBayVerificationReportDeviationTableRow
            {
                Test = value.Name,
                LastResult = value.Old.Value is double ? $"{value.Old.Value:F2}%" : "N/A",
                NewResult = value.New.Value is double ? $"{value.New.Value:F2}%" : "N/A",
                Evaluation = value.New.Evaluation == true ? "Pass" : value.New.Evaluation == false ? "Fail" : null,
                IsPass = value.New.Evaluation == true,
            }).ToArray();
        }

        /// <summary>
        /// Buffer(40, 1) opens a window at every sample and emits it once it holds 40 samples.
        /// Shorter windows appear only when the source completes, and TakeWhile ends the sequence
        /// at the first one. For example, 100 samples give 61 windows, which start at samples 0
        /// through 60. Each window is averaged, then passed through DegreesToMeters and then
        /// GyroToAbs.
        /// </summary>
        public static IObservable<VerificationGraphValues> GraphValues(IObservable<VerificationGraphValues> values)
        {
            return values
                .Buffer(count: 40, skip: 1)
                .TakeWhile(buffer => buffer.Count == 40)
                .Select(VerificationGraphValues.Mean)
                .Select(VerificationGraphValues.DegreesToMeters)
                .Select(VerificationGraphValues.GyroToAbs);
        }

        /// <summary>
        /// Same pipeline for an in-memory sequence; only chunks of the full length 40 pass
        /// TakeWhile, so fewer than 40 samples give an empty result.
        /// </summary>
        public static IEnumerable<VerificationGraphValues> GraphValues(IEnumerable<VerificationGraphValues> values)
        {
            return values
                .Chunk(40, 1)
                .TakeWhile(chunk => chunk.Length == 40)
                .Select(VerificationGraphValues.Mean)
                .Select(VerificationGraphValues.DegreesToMeters)
                .Select(VerificationGraphValues.GyroToAbs);
        }
    }
}
