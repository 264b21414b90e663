using EZMetrology.EZAnything.Data;
using MyPod.ViewModel.Dialogs;
using Xunit;

namespace MyPod.Tests
{
	/// <summary>
	/// The measuring jobs, from the model method their command calls (the view models are built on MyPodApp, see
	/// DeviceJobTests).
	/// </summary>
	public class MeasuringJobTests
	{
		/// <summary>ActiveDoorsViewModel's door and VIN setters call ConfiguringDevice.ActivateDoor; ClearVehicleInfoCommand calls ClearVehicleInformation.</summary>
		[Fact]
		public async Task ActivateDoor_ShowsTheVINOnTheDevice_AndClearVehicleInformationErasesIt()
		{
			var (_, device, _, configuring) = await TestData.ConnectDevice();

			await configuring.ActivateDoor(DoorLocation.LeftFront, "AB12");
			Assert.Equal(DoorLocation.LeftFront, device.CurrentDoorLocation);
			Assert.Equal("AB12", device.DisplayedVins.Last());
			Assert.Equal(("AB12", "AB12"), (configuring.DisplayedVIN, configuring.UserVIN));

			await configuring.ClearVehicleInformation();
			Assert.Equal(DoorLocation.None, device.CurrentDoorLocation);
			Assert.Empty(device.DisplayedVins);
			Assert.Equal((string.Empty, (string)null), (configuring.DisplayedVIN, configuring.UserVIN));
		}

		/// <summary>
		/// MeasurementPanelViewModel.SaveMeasurementCommand asks for the name through SaveMeasurementPopUpDialog (WPF), then
		/// calls MeasurementManager.SaveLastMeasurementToDeviceSD.
		/// </summary>
		[Fact]
		public async Task SaveLastMeasurementToDeviceSD_SavesItOnTheDeviceUnderTheName()
		{
			var (_, device, _, configuring) = await TestData.ConnectDevice();

			Assert.True(await configuring.Measurements.SaveLastMeasurementToDeviceSD("door1"));

			Assert.Equal("door1", Assert.Single(device.SavedMeasurements));
		}

		/// <summary>
		/// The manual-mode dialog opens with its pod's countdown view model, which works out the countdown from the name of
		/// the frequency the pod's setting holds.
		/// </summary>
		[Fact]
		public void ManualModeCountdown_ReadsTheFrequencyFromEachPodsSetting()
		{
			Assert.Equal(16, TestData.WithoutConstructor<ForcePodManualModeCountdownViewModel>().RefreshCountdown(2000, ForceFrequency.Hz_125));
			Assert.Equal(3, TestData.WithoutConstructor<ForcePodManualModeCountdownViewModel>().RefreshCountdown(2000, ForceFrequency.OREADERS_600HZ));
			Assert.Equal(32, TestData.WithoutConstructor<InertialSensorManualModeCountdownViewModel>().RefreshCountdown(2000, GyroAndAccelFrequencies.FREQ_62_5HZ));
			Assert.Equal(400, TestData.WithoutConstructor<PressurePodManualModeCountdownViewModel>().RefreshCountdown(2000, PressureSamplesPerSecond.SAMPLES_PER_SECOND_5));
			Assert.Equal(3, TestData.WithoutConstructor<SensorPodManualModeCountdownViewModel>().RefreshCountdown(2000, SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_600HZ));
		}
	}
}
