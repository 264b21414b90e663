using System.IO;
using System.Runtime.CompilerServices;
using EZMetrology.DRM;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using MyPod.Model.Actors;
using Xunit;

// The program's files (saved devices, profiles, backups, logs) lie in one folder per test run; tests run one at a time so
// that no two write the saved-devices file at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyPod.Tests
{
	static class TestData
	{
		/// <summary>
		/// Points this user's local application data (under which EZMetrology.Data.Settings keeps the program's files) at a
		/// fresh folder of this test run, before any test touches it.
		/// </summary>
		[ModuleInitializer]
		internal static void UseFreshDataFolder()
		{
			var folder = Path.Combine(Path.GetTempPath(), "MyPod.Tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
			AppDomain.CurrentDomain.ProcessExit += (_, _) => { try { Directory.Delete(folder, true); } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { } };
		}

		/// <summary>A view model built on MyPodApp (WPF at run time), made without its constructor.</summary>
		internal static T WithoutConstructor<T>() => (T)RuntimeHelpers.GetUninitializedObject(typeof(T));

		/// <summary>The model's device connection as ConfiguringDevice.Create joins it, for a device registered with the stand-in.</summary>
		internal static (Model.EZAnything Eza, LicenseManager Licensing, EZSimpleDevice Device, DeviceCommunicator Communication) RegisterDevice(DeviceType type = DeviceType.SpeedPod, ConnectionType connection = ConnectionType.USB)
		{
			var checker = new ProductChecker(Product.MyPod, 0);
			var eza = new Model.EZAnything(checker);
			var licensing = LicenseManager.Create(checker);
			var device = eza.Connect.Register(new EZSimpleDevice(type, Guid.NewGuid().ToString("N"), "Pod", connection) { COMPortAddress = "COM3", FirmwareNum = 40 });
			return (eza, licensing, device, DeviceCommunicator.Create(licensing, eza, device));
		}

		/// <summary>
		/// A ConfiguringDevice (as DeviceConfigurer.ConfigureKnownDevice makes it) on a stand-in device that is connected.
		/// Its own connection would load its managers on Connected, and SettingsManager.LoadAll adds the settings through
		/// Application.Current.Dispatcher (WPF), so the device is connected through the fixture's ConnectionManager and the
		/// ConfiguringDevice's managers stay unloaded: its settings and profile lists are empty.
		/// </summary>
		internal static async Task<(Model.EZAnything Eza, EZSimpleDevice Device, DeviceCommunicator Communication, ConfiguringDevice Configuring)> ConnectDevice()
		{
			var (eza, licensing, device, communication) = RegisterDevice();
			if (!await ConnectionManager.Create(licensing, communication).ConnectOverAny()) throw new InvalidOperationException($"{device} did not connect.");
			return (eza, device, communication, ConfiguringDevice.Create(licensing, eza, device));
		}
	}
}
