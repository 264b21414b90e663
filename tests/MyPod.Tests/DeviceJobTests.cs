using EZMetrology.Enums;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using Xunit;

namespace MyPod.Tests
{
	/// <summary>
	/// The device jobs, from the model method their command calls: every view model is built on MyPodApp, whose
	/// DeviceManager starts its search through Application.Current.Dispatcher (WPF), and the configuring device is the
	/// one of <see cref="TestData.ConnectDevice"/>.
	/// </summary>
	public class DeviceJobTests
	{
		/// <summary>DeviceConfigurerViewModel.SaveToDeviceFlashCommand calls ConfiguringDevice.SaveToFlash(PreserveUserSettings).</summary>
		[Fact]
		public async Task SaveToFlash_PutsTheDevicesSettingValuesIntoItsFlash()
		{
			var (_, device, _, configuring) = await TestData.ConnectDevice();
			device.GeneralSettings.Add(new DynamicSetting(new DynamicSettingInfo(DynamicSettingInfo.Key.DoorRadius, "Door radius", DataType.Float, 1000f)));

			Assert.True(await configuring.SaveToFlash(SaveToFlashOption.PreserveUserSettings));

			Assert.Equal(1000f, device.FlashSettings[DynamicSettingInfo.Key.DoorRadius]);
		}

		/// <summary>
		/// DeviceConfigurerViewModel.StartDeepSleepCommand asks through EZMDialogView, then calls
		/// ConfiguringDevice.EnterDeepSleep and DeviceConfigurer.StopConfiguringDevice (whose unload crosses WPF).
		/// </summary>
		[Fact]
		public async Task EnterDeepSleep_PutsTheDeviceToSleep()
		{
			var (_, device, _, configuring) = await TestData.ConnectDevice();

			await configuring.EnterDeepSleep();

			Assert.True(device.IsInDeepSleep);
		}

		/// <summary>DiagnosticDialogViewModel reads ConfiguringDevice.RequestDiagnosticJson; its export goes through SaveFileDialog.</summary>
		[Fact]
		public async Task RequestDiagnosticJson_GivesTheDevicesDiagnostics()
		{
			var (_, device, _, configuring) = await TestData.ConnectDevice();

			var json = System.Text.Json.JsonDocument.Parse(await configuring.RequestDiagnosticJson()).RootElement;

			Assert.Equal(device.SerialNumber, json.GetProperty("SerialNumber").GetString());
		}
	}
}
