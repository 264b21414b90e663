/*
 * Exposes the model's last known device, the name of its active setting profile, and a command
 * that starts or stops configuring that device. The constructor subscribes weakly to the model's
 * LastKnownDevice and ActiveProfile changes and copies them into LastDevice and ActiveProfile.
 * Each of those setters moves a weak listener from the old object to the new one, so
 * ActiveProfileName raises a change notification when the device, the profile or the profile's
 * name changes.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data.SettingProfiles;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using System.ComponentModel;
using System.Linq;
using MyPod.Model;
using MyPod.Model.DeviceProfiles;

namespace MyPod.ViewModel
{
	public class LastDeviceViewModel : BindableBase
	{
		/// <summary>
		/// Backing field written only through LastDevice, so the device's ActiveProfile listener
		/// stays attached to the current device.
		/// </summary>
		private EZSimpleDevice _lastDevice;

		#region Setting Profiles
		private DeviceSettingProfile _activeProfile;
		#endregion

		public DeviceConfigModel Model { get; }
		public ConnectViewModel ConnectViewModel { get; }

		#region Commands / Accessors
		public EZSimpleDevice LastDevice 
		{ 
			get => _lastDevice;
			// Detaching from the previous device before attaching to the new one stops a replaced
			// device from refreshing ActiveProfileName. The final call refreshes the name even
			// when the new device is null.
			private set => SetValue(ref _lastDevice, value, this, static (vmdl, prev, curr) =>
			{
				if (prev != null)
					PropertyChangedEventManager.RemoveHandler(prev, vmdl.OnLastDeviceActiveProfileChanged, nameof(EZSimpleDevice.ActiveProfile));

				if (curr != null)
					PropertyChangedEventManager.AddHandler(curr, vmdl.OnLastDeviceActiveProfileChanged, nameof(EZSimpleDevice.ActiveProfile));

				vmdl.OnLastDeviceActiveProfileChanged();
			});
		}
		public DeviceSettingProfile ActiveProfile
		{
			get => _activeProfile;
			// Follows the same pattern as LastDevice but listens to the profile's Name, so
			// renaming the current profile also refreshes ActiveProfileName.
			set => SetValue(ref _activeProfile, value, this, static (vmdl, prev, curr) =>
			{
				if (prev != null)
					PropertyChangedEventManager.RemoveHandler(prev, vmdl.OnActiveProfilePropertyChanged, nameof(DeviceSettingProfile.Name));

				if (curr != null)
					PropertyChangedEventManager.AddHandler(curr, vmdl.OnActiveProfilePropertyChanged, nameof(DeviceSettingProfile.Name));

				vmdl.OnActiveProfileNameChanged();
			});
		}

		public string ActiveProfileName
		{
			// Returns null when no device is known. For the device being configured, it returns
			// the name of the model's ActiveProfile. For any other device, it returns the device's
			// own profile name only if its type is in SettingProfile.SupportedDevices and
			// DeviceReady is true. For example, a supported device that is not ready yields null.
			get
			{
				var device = Model.LastKnownDevice;
				if (device == null)
					return default;
				else if (device == Model.ConfiguringDevice)
					return Model.ActiveProfile?.Name;
				else // Is connected?
				{
					var hasSettingProfile = SettingProfile.SupportedDevices.Contains(device.Type);
					var isConnected = device.DeviceReady;
					if (hasSettingProfile && isConnected)
					{
						return device.ActiveProfile?.Name;
					}
					else
						return default;
				}
			}
		}

		/// <summary>
		/// A new RelayCommand is created each time this property is read.
		/// </summary>
		public RelayCommand ToggleDeviceConnectedCommand => new(ToggleDeviceConnected);
		#endregion

		public LastDeviceViewModel(DeviceConfigModel model, ConnectViewModel connectViewModel = null)
		{
			Model = model;
			// When no ConnectViewModel is passed in, one built over the same model is used.
			ConnectViewModel = connectViewModel ?? new ConnectViewModel(Model);

			// Register events
			PropertyChangedEventManager.AddHandler(Model, (sender, e) => LastDevice = Model.LastKnownDevice, nameof(DeviceConfigModel.LastKnownDevice));
			PropertyChangedEventManager.AddHandler(Model, (sender, e) => ActiveProfile = Model.ActiveProfile, nameof(DeviceConfigModel.ActiveProfile));
		}

		#region Commands / Accessors
		public async void ToggleDeviceConnected()
		{
			// Does nothing when there is no last device or when the matching Can check fails. For
			// the configuring device, any open latch-detect session is ended before configuring
			// stops. For any other device, configuring starts through ConnectViewModel.
			if (LastDevice != default)
			{
				if (LastDevice == Model.ConfiguringDevice)
				{
					if (Model.ActiveLatchDetectSession != null)
					{
						if (!Model.CanEndLatchSettingsSession(saveChanges: true))
							return;

						await Model.EndLatchSettingsSession(saveChanges: false);
					}

					if (!Model.CanStopConfiguringDevice())
					{
						return;
					}
					await Model.StopConfiguringDevice();
				}
				else
				{
					if (!Model.CanConfigureKnownDevice(LastDevice))
					{
						return;
					}
					await ConnectViewModel.ConfigureKnownDevice(LastDevice);
				}
			}
		}
		#endregion

		#region Event Handlers
		private void OnDeviceActiveProfileChanged(LastDeviceViewModel vmdl, EZSimpleDevice prev, EZSimpleDevice curr)
		{
			if (prev != default)
				PropertyChangedEventManager.RemoveHandler(prev, OnLastDeviceActiveProfileChanged, nameof(EZSimpleDevice.ActiveProfile));

			if (curr != default)
				PropertyChangedEventManager.AddHandler(curr, OnLastDeviceActiveProfileChanged, nameof(EZSimpleDevice.ActiveProfile));

			// Can be from set or last device.
			OnLastDeviceActiveProfileChanged();
		}

		/// <summary>
		/// Both the device listener and the profile listener end up here, because ActiveProfileName
		/// depends on the device and the profile alike.
		/// </summary>
		private void OnLastDeviceActiveProfileChanged()
		{
			OnPropertyChanged(nameof(ActiveProfileName));
		}
		private void OnLastDeviceActiveProfileChanged(object sender, PropertyChangedEventArgs e)
		{
			OnLastDeviceActiveProfileChanged();
		}

		private void OnActiveProfileNameChanged(LastDeviceViewModel vmdl, DeviceSettingProfile prev, DeviceSettingProfile curr)
		{
			if (prev is not null)
				PropertyChangedEventManager.RemoveHandler(prev, OnActiveProfilePropertyChanged, nameof(prev.Name));

			if (curr is not null)
				PropertyChangedEventManager.AddHandler(curr, OnActiveProfilePropertyChanged, nameof(prev.Name));

			OnActiveProfileNameChanged();
		}

		private void OnActiveProfileNameChanged()
		{
			OnPropertyChanged(nameof(ActiveProfileName));
		}
		private void OnActiveProfilePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnActiveProfileNameChanged();
		}
		#endregion
	}
}
