using System.IO;
using EZMetrology.Enums;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.DeviceProfiles;
using MyPod.ViewModel.Dialogs.DeviceProfiles.ConflictResolution;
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
			var (_, device, _, configuring, profile) = await ConnectWithSavedProfile();

			Assert.True(await configuring.Profiles.ActivateProfile(profile));
			Assert.Same(Assert.Single(device.Profiles), device.ActiveProfile);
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
			var (_, device, _, configuring, profile) = await ConnectWithSavedProfile();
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
			var (_, device, _, configuring, profile) = await ConnectWithSavedProfile();
			Assert.True(await configuring.Profiles.ActivateProfile(profile));
			await configuring.Profiles.DeactivateProfile();
			bool OnDisk() => Directory.EnumerateFiles(EZMetrology.Data.Settings.EZMetrologyFullPath, "*.xml", SearchOption.AllDirectories)
				.Any(f => Path.GetFileNameWithoutExtension(f) == uint.Parse(profile.UniqueID).ToString());
			Assert.True(OnDisk());

			Assert.True(await profile.DeleteAsync());

			Assert.Empty(device.Profiles);
			Assert.False(OnDisk());
		}

		/// <summary>
		/// After connecting, DeviceConfigurerViewModel.ConfigureKnownDevice hands the profiles in conflict to
		/// ProfileConflictResolutionPopUpDialog.Show (a WPF window over this view model) and resolves each with the choice
		/// made. The profiles are listed as ProfileManager.LoadAll lists them (it then adds them through the WPF dispatcher).
		/// The conflict: the device's copy was renamed and holds a setting the local one lacks. Keeping the local copy is the choice whose
		/// path makes no profile setting (profile settings are made through DefinedDynamicSettings, see DeviceSettingTests).
		/// </summary>
		[Fact]
		public async Task ConflictResolution_KeepLocalCommand_RestoresTheDevicesCopyFromTheLocalOne()
		{
			var (eza, device, communication, configuring, profile) = await ConnectWithSavedProfile();
			Assert.True(await configuring.Profiles.ActivateProfile(profile));
			var radius = new DynamicSettingInfo(DynamicSettingInfo.Key.DoorRadius, "Door radius", DataType.Float, 1000f);
			device.ProfileSettings.Add(new DynamicSetting(radius));
			var onDevice = device.Profiles.Single();
			onDevice.Settings.Add(new DynamicSetting(radius));
			onDevice.Name = "Changed on the device";
			var inConflict = (await DynamicSettingProfile.CreateAllForAsync(eza, communication)).Where(p => p.HasConflict).ToArray();
			var dialog = new ProfileConflictResolutionDialogPopUpViewModel(inConflict);

			dialog.KeepLocalCommand.Execute(null);
			await Task.WhenAll(dialog.GetAllResolutions().Select(r => r.Profile.ResolveConflictAsync(r.Resolution)));

			Assert.Equal(profile.UniqueID, Assert.Single(inConflict).UniqueID);
			Assert.Equal(profile.Name, onDevice.Name);
			Assert.Empty(onDevice.Settings);
		}

		static async Task<(Model.EZAnything, EZMetrology.EZAnything.EZSimpleDevice, Model.Actors.DeviceCommunicator, Model.Actors.ConfiguringDevice, DynamicSettingProfile)> ConnectWithSavedProfile()
		{
			var (eza, device, communication, configuring) = await TestData.ConnectDevice();
			var profile = await DynamicSettingProfile.CreateNewAsync(eza, communication);
			Assert.True(await profile.SaveAsync());
			return (eza, device, communication, configuring, profile);
		}
	}
}
