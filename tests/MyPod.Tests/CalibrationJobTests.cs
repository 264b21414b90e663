using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging.EventArgs;
using MyPod.Model.Actors;
using Xunit;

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
			Assert.True(await ConnectionManager.Create(licensing, communication).ConnectOverAny());
			var bay = eza.Connect.Register(new EZSimpleDevice(DeviceType.MetrologyCalibrationBay, Guid.NewGuid().ToString("N"), "Bay", ConnectionType.USB));
			var calibrator = Calibrator.Create(eza, communication, licensing);

			Assert.True(await calibrator.Connect(bay));
			bay.ReceiveCalibratorMessage(new ReceivedDoorActionEventArgs(bay, CalibratorDoorStatus.Closed));
			Assert.Equal(VerificationTestStatus.Ready, calibrator.TestStatus);

			var test = calibrator.StartTest(VerificationTest.Static, out _);
			await Task.Run(async () => { while (!bay.CalibratorTestRunning) await Task.Delay(10); }).WaitAsync(TimeSpan.FromSeconds(5));
			Assert.Equal(VerificationTest.Static, bay.CalibratorTest);

			await Assert.ThrowsAnyAsync<OperationCanceledException>(() => calibrator.StopTest());
			Assert.False(bay.CalibratorTestRunning);
			Assert.Equal(VerificationTestStatus.Stopped, calibrator.TestStatus);

			await calibrator.GoToHomePosition();
			await Task.Run(async () => { while (bay.CalibratorHomeRequests == 0) await Task.Delay(10); }).WaitAsync(TimeSpan.FromSeconds(5));
			Assert.Equal(VerificationTestStatus.Ready, calibrator.TestStatus);
		}
	}
}
