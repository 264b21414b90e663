using System.IO;
using MyPod.Model.DeviceProfiles;
using Xunit;

namespace MyPod.Tests
{
	/// <summary>
	/// The profile jobs, from the model methods ProfileManagerViewModel's commands call (the view model is built on
	/// MyPodApp, see DeviceJobTests). The profiles hold no settings (see ProfileFileTests) and are made as
	/// ProfileManager.CreateNewProfile makes them; that method itself adds them to AvailableProfiles through
	/// Application.Current.Dispatcher (WPF).
	/// </summary>
	public class ProfileJobTests
	{
		/// <summary>ActivateProfileCommand and DeactivateProfileCommand call ProfileManager.ActivateProfile and DeactivateProfile.</summary>
		[Fact]
		public async Task ActivateProfile_MakesItTheDevicesActiveProfile_AndDeactivateProfileEndsThat()
		{
			var (_, device, configuring, profile) = await ConnectWithSavedProfile();

			Assert.True(await configuring.Profiles.ActivateProfile(profile));
			Assert.Same(profile.OnDevice, device.ActiveProfile);
			Assert.Same(profile, configuring.Profiles.ActiveProfile);

			await configuring.Profiles.DeactivateProfile();
			Assert.Null(device.ActiveProfile);
			Assert.Null(configuring.Profiles.ActiveProfile);
		}

		/// <summary>ClearDeviceCommand calls ProfileManager.ClearDevice.</summary>
		[Fact]
		public async Task ClearDevice_DeactivatesAndRemovesTheDevicesProfiles()
		{
			var (_, device, configuring, profile) = await ConnectWithSavedProfile();
			Assert.True(await configuring.Profiles.ActivateProfile(profile));

			await configuring.Profiles.ClearDevice();

			Assert.Empty(device.Profiles);
			Assert.Null(device.ActiveProfile);
		}

		/// <summary>
		/// DeleteProfileCommand deactivates the profile if active, calls DynamicSettingProfile.DeleteAsync, then removes
		/// it from AvailableProfiles (through the WPF dispatcher).
		/// </summary>
		[Fact]
		public async Task DeleteAsync_RemovesTheProfileFromTheDeviceAndTheDisk()
		{
			var (_, device, configuring, profile) = await ConnectWithSavedProfile();
			Assert.True(await configuring.Profiles.ActivateProfile(profile));
			await configuring.Profiles.DeactivateProfile();
			bool OnDisk() => Directory.EnumerateFiles(EZMetrology.Data.Settings.EZMetrologyFullPath, "*.xml", SearchOption.AllDirectories)
				.Any(f => Path.GetFileNameWithoutExtension(f) == uint.Parse(profile.UniqueID).ToString());
			Assert.True(OnDisk());

			Assert.True(await profile.DeleteAsync());

			Assert.Empty(device.Profiles);
			Assert.False(OnDisk());
		}

		static async Task<(Model.EZAnything, EZMetrology.EZAnything.EZSimpleDevice, Model.Actors.ConfiguringDevice, DynamicSettingProfile)> ConnectWithSavedProfile()
		{
			var (eza, device, communication, configuring) = await TestData.ConnectDevice();
			var profile = await DynamicSettingProfile.CreateNewAsync(eza, communication);
			Assert.True(await profile.SaveAsync());
			return (eza, device, configuring, profile);
		}
	}
}
