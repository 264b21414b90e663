using System.IO;
using EZMetrology.DRM;
using EZMetrology.Enums;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Enums;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using Xunit;
using DynamicSetting = MyPod.Model.DeviceSettings.DynamicSetting;
using EZDynamicSetting = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting;
using InitState = MyPod.Model.Actors.ConnectionManager.InitState;

namespace MyPod.Tests
{
	/// <summary>
	/// Connecting to a device. ConfiguringDevice loads its managers when the connection is ready, and
	/// SettingsManager.LoadAll adds the settings through Application.Current.Dispatcher (WPF), so these tests drive the
	/// ConnectionManager and DeviceCommunicator that ConfiguringDevice.Create joins, and load the settings as LoadAll reads them.
	/// </summary>
	public class ConnectionTests
	{
		[Fact]
		public async Task ConnectionManager_ConnectsRegisteredDevice_LoadsItsSettings_AndWritesOneThatReadsBack()
		{
			var (_, licensing, device, communication) = TestData.RegisterDevice();
			device.GeneralSettings.Add(new EZDynamicSetting(new DynamicSettingInfo(DynamicSettingInfo.Key.DoorRadius, "Door radius", DataType.Float, 1000f)));
			var connection = ConnectionManager.Create(licensing, communication);

			Assert.True(await connection.ConnectOverAny());
			Assert.Equal(InitState.Ready, connection.CurrentState);
			Assert.Equal(InitializationStatus.Initialized, device.Status);

			var loaded = (await communication.QueryDevice(d => d.GeneralSettings)).Select(DynamicSetting.Create).ToList();
			var radius = Assert.Single(loaded);
			Assert.Equal(1000f, radius.Value);

			await communication.SetSettingsInBatch(new[] { ((DeviceSetting)radius, (object)1250f) });
			Assert.Equal(1250f, await communication.QueryDevice(d => d.GeneralSettings[DynamicSettingInfo.Key.DoorRadius].Value));
			Assert.Equal(1250f, radius.Value);
		}

		/// <summary>
		/// The saved-devices file the README's start line puts where the stand-in reads it: the model the program starts
		/// with (EZAnything, as MyPodApp.Create makes it) finds a speed pod and a calibration bay, each setting in the
		/// collection its table's group names (OperationMode: MyPod, General; LatchAnalysisModuleEnabled: Settings, Factory).
		/// </summary>
		[Fact]
		public void ShippedSavedDevices_GiveASpeedPodAndACalibrationBay_WithTheirSettingsInTheirGroups()
		{
			var devices = ShippedSavedDevices();
			var pod = Assert.Single(devices, d => d.Type == DeviceType.SpeedPod);
			Assert.Single(devices, d => d.Type == DeviceType.MetrologyCalibrationBay);
			Assert.True(pod.GeneralSettings.ContainsKey(DynamicSettingInfo.Key.OperationMode));
			Assert.True(pod.FactorySettings.ContainsKey(DynamicSettingInfo.Key.LatchAnalysisModuleEnabled));
		}

		/// <summary>
		/// The shipped speed pod's calibration date reads as the program reads it (Convert.ToDateTime), its window tolerances
		/// are the 2x2 table the window-shake tab checks, and it holds profile settings.
		/// </summary>
		[Fact]
		public void ShippedSpeedPod_HasADateTheProgramReads_AWindowToleranceTable_AndProfileSettings()
		{
			var pod = Assert.Single(ShippedSavedDevices(), d => d.Type == DeviceType.SpeedPod);

			Assert.Equal(new DateTimeOffset(2026, 10, 14, 0, 0, 0, TimeSpan.Zero).LocalDateTime, Convert.ToDateTime(pod.FactorySettings[DynamicSettingInfo.Key.CalibrationDate].Value));
			var table = Assert.IsType<float[,]>(pod.GeneralSettings[DynamicSettingInfo.Key.WindowTolerances].Value);
			Assert.Equal((2, 2), (table.GetLength(0), table.GetLength(1)));
			Assert.NotEmpty(pod.ProfileSettings);
		}

		private static List<EZMetrology.EZAnything.EZSimpleDevice> ShippedSavedDevices()
		{
			var file = Path.Combine(EZMetrology.Data.Settings.AppFullPath, "SavedDevices.xml");
			File.Copy(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/EZMetrology/SavedDevices.xml"), file, true);
			try
			{
				return new Model.EZAnything(new ProductChecker(Product.MyPod, 0)).Connect.Devices.ToList();
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public async Task ConnectionManager_WithConfigureDeviceOff_RefusesToConnect()
		{
			var (_, licensing, device, communication) = TestData.RegisterDevice();
			licensing.Features[ConfigFeatures.ConfigureDevice].IsEnabled = false;
			var connection = ConnectionManager.Create(licensing, communication);

			await Assert.ThrowsAsync<InvalidOperationException>(() => connection.ConnectOverAny());
			Assert.Equal(ConnectionStatuses.Offline, device.ConnectionStatus);
		}

		[Fact]
		public async Task ConnectionManager_FailedConnect_ReturnsFalseAndEndsDisconnected()
		{
			var (_, licensing, _, communication) = TestData.RegisterDevice();
			var connection = ConnectionManager.Create(licensing, communication);

			Assert.False(await connection.ConnectOver(ConnectionType.Wireless));
			Assert.Equal(InitState.Disconnected, connection.CurrentState);
		}

		[Fact]
		public async Task ConnectionManager_LostConnectionWhileReady_Disconnects()
		{
			var (eza, licensing, device, communication) = TestData.RegisterDevice();
			var connection = ConnectionManager.Create(licensing, communication);
			Assert.True(await connection.ConnectOverAny());
			var disconnected = new TaskCompletionSource();
			connection.Disconnected += () => { disconnected.TrySetResult(); return Task.CompletedTask; };

			eza.Connect.LoseConnection(device);

			await disconnected.Task.WaitAsync(TimeSpan.FromSeconds(5));
			Assert.Equal(InitState.Disconnected, connection.CurrentState);
		}

		[Fact]
		public async Task ConnectionManager_ReconnectAskedByTheDevice_ReconnectsWithoutReportingDisconnected()
		{
			var (eza, licensing, device, communication) = TestData.RegisterDevice();
			var other = eza.Connect.Register(new EZSimpleDevice(DeviceType.SpeedPod, Guid.NewGuid().ToString("N"), "Other pod", ConnectionType.USB));
			var connection = ConnectionManager.Create(licensing, communication);
			Assert.True(await connection.ConnectOverAny());
			int disconnecting = 0, disconnected = 0;
			var reconnected = new TaskCompletionSource();
			connection.Disconnecting += () => { disconnecting++; return Task.CompletedTask; };
			connection.Disconnected += () => { disconnected++; return Task.CompletedTask; };
			connection.Connected += () => { reconnected.TrySetResult(); return Task.CompletedTask; };

			other.RequestReconnect();
			device.RequestReconnect();

			await reconnected.Task.WaitAsync(TimeSpan.FromSeconds(5));
			// Queued behind any other reconnect; a connect while ready changes nothing.
			Assert.True(await connection.ConnectOverAny());
			Assert.Equal((1, 0), (disconnecting, disconnected));
			Assert.Equal(InitState.Ready, connection.CurrentState);
			Assert.Equal(ConnectionStatuses.Connected, device.ConnectionStatus);
		}

		[Fact]
		public async Task DeviceConfigurer_NoDeviceAtTheCOMPort_ReturnsFalseAndWaits()
		{
			// MyPodApp.Create also makes the DeviceManager, whose search runs through the WPF dispatcher.
			var (eza, licensing, _, _) = TestData.RegisterDevice();
			var configurer = DeviceConfigurer.Create(licensing, eza);

			Assert.IsType<ArgumentException>(Record.Exception(() => { _ = configurer.ConfigureCOMPortDevice("3"); }));
			Assert.False(await configurer.ConfigureCOMPortDevice("COM99"));
			Assert.Equal(DeviceConfigurer.ConfiguringState.Waiting, configurer.CurrentState);
			Assert.Null(configurer.ConfiguringDevice);
		}
	}
}
