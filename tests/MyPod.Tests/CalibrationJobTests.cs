/*
 * Drives a Calibrator against a calibration bay registered beside a pod of type EZEKIEL_WITH_GUN,
 * then checks the text of a report source built from that pod, a bay and verification results. The
 * first test follows the order the calibrator needs: connect the bay, have the bay report its door
 * closed, start a test, stop it, then send the bay home.
 */
using EZMetrology.Enums;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging.EventArgs;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Reports;
using MyPod.ViewModel.Verification;
using Xunit;
using DynamicSetting = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting;

namespace MyPod.Tests
{
	/// <summary>
	/// The calibration window's jobs, from the Calibrator methods CalibrateWindowViewModel calls (the view model is built
	/// on MyPodApp, see DeviceJobTests; its bay connection goes through ConnectDialog). The calibrator is made as
	/// ConfiguringDevice.Create makes it, for a pod connected by the fixture.
	/// </summary>
	public class CalibrationJobTests
	{
		[Fact]
		public async Task Calibrator_ConnectsTheBay_StartsAndStopsATestOnIt_AndSendsItHome()
		{
			var (eza, licensing, _, communication) = TestData.RegisterDevice(DeviceType.EZEKIEL_WITH_GUN);
			// The pod is connected first, so the calibrator below is created for a connected pod.
			Assert.True(await ConnectionManager.Create(licensing, communication).ConnectOverAny());
			var bay = eza.Connect.Register(new EZSimpleDevice(DeviceType.MetrologyCalibrationBay, Guid.NewGuid().ToString("N"), "Bay", ConnectionType.USB));
			var calibrator = Calibrator.Create(eza, communication, licensing);

			Assert.True(await calibrator.Connect(bay));
			// Ready is expected only once the bay has reported its door closed.
			bay.ReceiveCalibratorMessage(new ReceivedDoorActionEventArgs(bay, CalibratorDoorStatus.Closed));
			Assert.Equal(VerificationTestStatus.Ready, calibrator.TestStatus);

			var test = calibrator.StartTest(VerificationTest.Static, out _);
			// StartTest returns before the bay runs the test, so this polls every 10 ms and
			// WaitAsync fails the test with a timeout after 5 s.
			await Task.Run(async () => { while (!bay.CalibratorTestRunning) await Task.Delay(10); }).WaitAsync(TimeSpan.FromSeconds(5));
			Assert.Equal(VerificationTest.Static, bay.CalibratorTest);

			// ThrowsAnyAsync also accepts derived types such as TaskCanceledException, so either
			// ending of the stopped test passes.
			await Assert.ThrowsAnyAsync<OperationCanceledException>(() => calibrator.StopTest());
			Assert.False(bay.CalibratorTestRunning);
			Assert.Equal(VerificationTestStatus.Stopped, calibrator.TestStatus);

			await calibrator.GoToHomePosition();
			// The home request reaches the bay asynchronously; this polls the bay's counter as
			// above.
			await Task.Run(async () => { while (bay.CalibratorHomeRequests == 0) await Task.Delay(10); }).WaitAsync(TimeSpan.FromSeconds(5));
			Assert.Equal(VerificationTestStatus.Ready, calibrator.TestStatus);
		}

		/// <summary>CalibrateWindowViewModel.GenerateReport builds the report on this source for the window's pod, which
		/// Calibrator.Create serves.</summary>
		[Fact]
		public void ReportSource_ForAPodTheCalibratorServes_IsBuiltForItsProduct()
		{
			var (eza, licensing, pod, communication) = TestData.RegisterDevice(DeviceType.EZEKIEL_WITH_GUN);
			Assert.NotNull(Calibrator.Create(eza, communication, licensing));
			var bay = new EZSimpleDevice(DeviceType.MetrologyCalibrationBay, "B1", "Bay", ConnectionType.USB);
			foreach (var device in new[] { pod, bay })
				device.FactorySettings.Add(new DynamicSetting(new DynamicSettingInfo((DynamicSettingInfo.Key)1012, "Calibration date", DataType.String, "2026-01-02")));
			pod.GeneralSettings.Add(new DynamicSetting(new DynamicSettingInfo((DynamicSettingInfo.Key)138, "Verification interval", DataType.Byte, (byte)VerificationInterval.TwelveMonths)));
			// Only the new verification date is filled; the test dictionary is empty.
			var results = new VerificationResults(new Dictionary<VerificationTest, NumericDynamicSetting>(), null);
			results.Date.New.Value = new DateTime(2026, 12, 14);

			var report = new SpeedBayVerificationReportSource(pod, bay, results);

			// The text is "SpeedPod" although the pod was registered as EZEKIEL_WITH_GUN.
			Assert.Equal("SpeedPod", report.DeviceType);
			// The last group matches results.Date.New set above, as two-digit year, month and day.
			Assert.Equal($"M200 - {pod.SerialNumber} - 21400 - 261214", report.ReportNumber);
			// Comes from the TwelveMonths interval stored as a byte in the pod's general settings.
			Assert.Equal("12 Months", report.VerificationInterval);
		}
	}
}
