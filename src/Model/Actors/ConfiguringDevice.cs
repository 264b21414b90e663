/*
 * Coordinates one connected measuring device by building a shared communicator and a set of
 * managers around it, exposing them, and driving their load and unload sequence from connection
 * events. Connecting runs LoadAll, which moves CurrentState through settings, firmware and profile
 * phases, and any early exit rolls back through UnloadAll. Disconnecting runs UnloadAll, which
 * unloads in reverse order and always ends in Unloaded. Public operations such as reboot, flash
 * saving, setting resets, latch-detect sessions and door activation run inside StartWriteTask, and
 * most of them check a licensed feature first. Events from the communicator and the EZAnything
 * instance are relayed only when they concern this device.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Data.LatchDetect;
using MyPod.Model.DeviceSettings;
using MyPod.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DynamicSetting = MyPod.Model.DeviceSettings.DynamicSetting;

namespace MyPod.Model.Actors
{
    public class ConfiguringDevice : CompositeActorBase, IDisposable
    {
        /// <summary>
        /// Kept so the SaveToFlashReceived subscription can be removed in Dispose and so the latch
        /// manager can be looked up for this device.
        /// </summary>
        private readonly EZAnything _eza;
        private readonly LicenseManager _licensing;
        /// <summary>
        /// Shared by every manager built in Create, so each of them talks to the device through
        /// this single instance.
        /// </summary>
        private readonly DeviceCommunicator _communication;

        public EZSimpleDevice Device => _communication.Device;
        public bool IsCommunicationBusy => _communication.IsBusy;
        public ConnectionManager Connection { get; }
        public MeasurementManager Measurements { get; }
        public StreamManager Stream { get; }
        public SettingsManager Settings { get; }
        public ProfileManager Profiles { get; }
        public FirmwareManager Firmware { get; }
        public Calibrator Calibrator { get; }
        public ImageManager Images { get; }

        /// <summary>
        /// Flag-valued load phase that LoadAll and UnloadAll update; LoadAll refuses to start
        /// unless it equals exactly Unloaded.
        /// </summary>
        private LoadState _currentState;
        public LoadState CurrentState
        {
            get => _currentState;
            private set => SetValue(ref _currentState, value);
        }
        public DoorLocation ActiveDoorLocation => Device.CurrentDoorLocation;

        private string _displayedVIN;
        public string DisplayedVIN
        {
            get => _displayedVIN;
            set => SetValue(ref _displayedVIN, value);
        }
        private string _userVIN;
        public string UserVIN { get => _userVIN; set => SetValue(ref _userVIN, value); }

        public event EventHandler<MeasurementEventArgs> MeasurementReceived;

        #region Reboot

        private DeviceReboot _activeDeviceReboot;
        public DeviceReboot ActiveDeviceReboot { get => _activeDeviceReboot; private set => SetValue(ref _activeDeviceReboot, value); }

        #endregion Reboot

        #region Latch detect

        /// <summary>
        /// Set to true after a load attempt even when no manager could be built, so it means
        /// "attempted", not "available".
        /// </summary>
        private bool _isLatchManagerLoaded;
        public bool IsLatchManagerLoaded { get => _isLatchManagerLoaded; private set => SetValue(ref _isLatchManagerLoaded, value); }
        private LatchDetectManager _latchDetectManager;
        public LatchDetectManager LatchDetectManager { get => _latchDetectManager; private set => SetValue(ref _latchDetectManager, value); }

        private bool SupportsLatchDetect => LatchDetectManager != null;

        private bool _applyingLatchDetectSettings;
        public bool ApplyingLatchDetectSettings { get => _applyingLatchDetectSettings; private set => SetValue(ref _applyingLatchDetectSettings, value); }

        private bool LatchDetectSessionInProgress => ActiveLatchDetectSession != null;
        private LatchDetectSession _activeLatchDetectSession;
        public LatchDetectSession ActiveLatchDetectSession { get => _activeLatchDetectSession; private set => SetValue(ref _activeLatchDetectSession, value); }

        #endregion Latch detect

        /// <summary>
        /// Looked up again on each access, so a feature enabled or disabled at runtime takes effect
        /// on the next call.
        /// </summary>
        private Feature ConfigureDeviceFeature => _licensing.Features[Enums.ConfigFeatures.ConfigureDevice];
        private Feature DeviceSettingsFeature => _licensing.Features[Enums.ConfigFeatures.DeviceSettings];

        public event EventHandler<SaveToFlashReceivedEventArgs> SaveToFlashReceived;

        /// <summary>
        /// Validates licensing first, then the EZAnything instance and the device inline, before
        /// anything is built. The communicator is built first because every manager takes it.
        /// Profiles also take the settings manager, and firmware takes the connection manager,
        /// which fixes this construction order.
        /// </summary>
        public static ConfiguringDevice Create(LicenseManager licensing, EZAnything ezAnything, EZSimpleDevice device)
        {
            if (licensing == null) throw new ArgumentNullException(nameof(licensing));
            var communication = DeviceCommunicator.Create(licensing, ezAnything ?? throw new ArgumentNullException(nameof(ezAnything)), device ?? throw new ArgumentNullException(nameof(device)));
            var connection = ConnectionManager.Create(licensing, communication);
            var measurements = MeasurementManager.Create(ezAnything, licensing, communication);
            var stream = StreamManager.Create(licensing, ezAnything, communication);
            var settings = SettingsManager.Create(licensing, communication);
            var profiles = ProfileManager.Create(licensing, ezAnything, communication, settings);
            var firmware = FirmwareManager.Create(licensing, communication, connection);
            var calibrator = Model.Actors.Calibrator.Create(ezAnything, communication, licensing);
            var images = ImageManager.Create(ezAnything, communication);

            return new ConfiguringDevice(
                licensing,
                ezAnything,
                communication,
                connection,
                measurements,
                stream,
                settings,
                profiles,
                firmware,
                calibrator,
                images);
        }

        /// <summary>
        /// Private so that instances come only from Create, which builds the managers in the
        /// required order.
        /// </summary>
        private ConfiguringDevice(
            LicenseManager licensing,
            EZAnything ezAnything,
            DeviceCommunicator communication,
            ConnectionManager connection,
            MeasurementManager measurements,
            StreamManager stream,
            SettingsManager settings,
            ProfileManager profiles,
            FirmwareManager firmware,
            Calibrator calibrator,
            ImageManager images) : base(communication, connection, settings, profiles, firmware, stream, calibrator, images)
        {
            _eza = ezAnything;
            _eza.SaveToFlashReceived += EZA_SaveToFlashReceived;
            _communication = communication;
            _communication.PropertyChanged += Communication_PropertyChanged;
            _licensing = licensing;
            Connection = connection;
            Measurements = measurements;
            Stream = stream;
            Settings = settings;
            Profiles = profiles;
            Firmware = firmware;
            Calibrator = calibrator;
            Images = images;

            // Set before the Connected subscription so the guard at the top of LoadAll passes on
            // the first connection.
            CurrentState = LoadState.Unloaded;
            Connection.Connected += LoadAll;
            Connection.Disconnecting += UnloadAll;
        }

        /// <summary>
        /// Phases are single bits so they can be grouped. Stable is 1|2 = 3, Loading is 4|8|16 =
        /// 28, Unloading is 32|64|128 = 224, and Unstable is 28|224 = 252.
        /// </summary>
        [Flags]
        public enum LoadState
        {
            Invalid = 0,
            Unloaded = (1 << 0),
            Loaded = (1 << 1),
            LoadingSettings = (1 << 2),
            LoadingFirmware = (1 << 3),
            LoadingProfiles = (1 << 4),
            UnloadingProfiles = (1 << 5),
            UnloadingFirmware = (1 << 6),
            UnloadingSettings = (1 << 7),
            Stable = (Unloaded | Loaded),
            Loading = (LoadingSettings | LoadingFirmware | LoadingProfiles),
            Unloading = (UnloadingProfiles | UnloadingFirmware | UnloadingSettings),
            Unstable = (Loading | Unloading),
        }

        /// <summary>
        /// Loads in three phases: settings-related components, then firmware, then profiles. Each
        /// phase sets CurrentState first so observers see which phase is running. Each manager may
        /// be null and is then skipped.
        /// </summary>
        private Task LoadAll() => StartWriteTask(
            async () =>
            {
                // Sits outside the try, so a repeated call throws without running the rollback in
                // the finally block.
                if (CurrentState != LoadState.Unloaded) throw new InvalidOperationException("All components already loaded!");

                try
                {
                    await InquireAndUpdateInfo();

                    CurrentState = LoadState.LoadingSettings;
                    await LoadLatchManager();
                    await (Settings?.LoadAll() ?? Task.CompletedTask);
                    await (Measurements?.LoadAll() ?? Task.CompletedTask);
                    await (Calibrator?.LoadAll() ?? Task.CompletedTask);
                    await (Images?.LoadAll() ?? Task.CompletedTask);
                    // Ends the settings phase by resetting the door to None and clearing vehicle
                    // data, so every load starts with no active vehicle.
                    await ClearVehicleInformation();

                    CurrentState = LoadState.LoadingFirmware;
                    await (Firmware?.LoadAll() ?? Task.CompletedTask);

                    CurrentState = LoadState.LoadingProfiles;
                    await (Profiles?.LoadAll() ?? Task.CompletedTask);

                    CurrentState = LoadState.Loaded;
                }
                finally
                {
                    // Any exception before Loaded is reached triggers a full UnloadAll. Components
                    // that did load are released, and the state returns to Unloaded, so a later
                    // connection can try again.
                    if (CurrentState != LoadState.Loaded) await UnloadAll();
                }
            });

        /// <summary>
        /// Unloads in the reverse of the load order: profiles, firmware, then the settings-phase
        /// components and finally the latch manager.
        /// </summary>
        private Task UnloadAll() => StartWriteTask(
            async () =>
            {
                try
                {
                    CurrentState = LoadState.UnloadingProfiles;
                    await (Profiles?.UnloadAll() ?? Task.CompletedTask);
                    CurrentState = LoadState.UnloadingFirmware;
                    await (Firmware?.UnloadAll() ?? Task.CompletedTask);
                    CurrentState = LoadState.UnloadingSettings;
                    await (Images?.UnloadAll() ?? Task.CompletedTask);
                    await (Calibrator?.UnloadAll() ?? Task.CompletedTask);
                    await (Measurements?.UnloadAll() ?? Task.CompletedTask);
                    await (Settings?.UnloadAll() ?? Task.CompletedTask);
                    await UnloadLatchManager();
                }
                finally
                {
                    // Runs even when an unload step throws, so CurrentState never stays stuck in
                    // an Unloading phase and LoadAll can run again.
                    CurrentState = LoadState.Unloaded;
                }
            });

        /// <summary>
        /// Asks EZAnything for this device's latch manager. A KeyNotFoundException means the device
        /// lacks a required general setting. In that case the manager stays null and
        /// SupportsLatchDetect is false, so latch operations later throw NotSupportedException.
        /// </summary>
        private Task LoadLatchManager() => StartWriteTask(
            () =>
            {
                // Only UnloadLatchManager clears this flag, so a second load without an unload in
                // between throws.
                if (IsLatchManagerLoaded) throw new InvalidOperationException("Latch Manager already loaded.");

                try
                {
                    LatchDetectManager = _eza.Connect.Select(Device).GetLatchDetectManager();
                }
                catch (KeyNotFoundException e)
                {
                    LatchDetectManager = null;
                    Console.WriteLine(
                          $"{Device} is missing necessary {nameof(SettingsManager.GeneralSettings)} " +
                        $"and so cannot instantiate {nameof(LatchDetectManager)}: {e.Message}");
                }
                IsLatchManagerLoaded = true;
            });

        private Task UnloadLatchManager() => StartWriteTask(
            () =>
            {
                IsLatchManagerLoaded = false;
                // Captures the current manager for disposal at the end of the block. The property
                // is nulled first so that observers stop seeing it. A null manager is simply not
                // disposed.
                using (LatchDetectManager)
                {
                    LatchDetectManager = null;
                }
            });

        public Task InquireAndUpdateInfo() => StartWriteTask(() => _communication.InquireDeviceInfo());

        /// <summary>
        /// MaybeReboot's own result is not used. The outcome is captured in rebootedSuccessfully by
        /// the callback, so it stays false if the callback never runs or throws.
        /// </summary>
        public async Task<bool> Reboot()
        {
            var rebootedSuccessfully = false;
            await Connection.MaybeReboot(async reboot => await StartWriteTask(
                async () =>
                {
                    if (!ConfigureDeviceFeature.IsEnabled) throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");
                    try
                    {
                        // Exposed only while the reboot callback runs. The finally block clears it
                        // whether the reboot succeeds, fails or throws.
                        ActiveDeviceReboot = new DeviceReboot(Device);
                        return rebootedSuccessfully = await reboot(ActiveDeviceReboot);
                    }
                    finally
                    {
                        ActiveDeviceReboot = null;
                    }
                }));
            return rebootedSuccessfully;
        }

        public Task EnterDeepSleep() => StartWriteTask(async () => { await _communication.EnterDeepSleep(); });

        /// <summary>
        /// Writes device setting configuration to flash.
        /// </summary>
        /// <param name="option">Option to specify which device setting configuration to write to flash</param>
        public Task<bool> SaveToFlash(SaveToFlashOption option) => StartWriteTask(async () =>
        {
            try
            {
                await _communication.SaveToFlash(option);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
        });

        /// <summary>
        /// Splits the requested settings between the active profile and the device. For example,
        /// with requests A and B and an active profile holding A, A is reset through Profiles and B
        /// through Settings. With no active profile, all requests go to Settings.
        /// </summary>
        public Task ResetToDefault(IEnumerable<DeviceSetting> settingsToDefault)
        {
            // Checked before the write task starts, so a null argument throws at once, not from
            // the returned task.
            if (settingsToDefault == null) throw new ArgumentNullException(nameof(settingsToDefault));

            return StartWriteTask(
                async () =>
                {
                    if (!DeviceSettingsFeature.IsEnabled) throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");

                    if (Profiles?.ActiveProfile != null)
                    {
                        // Matches on Info. Only requested settings that the active profile
                        // actually contains are reset through the profile.
                        var requestedProfilePairs = Profiles.ActiveProfile.Settings
                            .Join(settingsToDefault, ps => ps.Info, rs => rs.Info, (ps, rs) => (ProfileSetting: ps, RequestedSetting: rs))
                            .ToList();

                        await Profiles.ResetToDefault(requestedProfilePairs.Select(rpp => rpp.ProfileSetting));
                        // Removes the profile-handled requests so they are not also reset as
                        // device settings. Except also collapses duplicate requests.
                        settingsToDefault = settingsToDefault.Except(requestedProfilePairs.Select(rpp => rpp.RequestedSetting));
                    }

                    if (Settings != null)
                    {
                        // Matches the remaining requests against both general and factory
                        // settings. Requests that match neither are silently ignored.
                        var requestedDevicePairs = Settings.GeneralSettings.Concat(Settings.FactorySettings)
                            .Join(settingsToDefault, ds => ds.Info, rs => rs.Info, (ds, rs) => (DeviceSetting: ds, RequestedSetting: rs))
                            .ToList();

                        await Settings.ResetToDefault(requestedDevicePairs.Select(rdp => rdp.DeviceSetting));
                    }
                });
        }

        /// <summary>
        /// Checks run in order: licensed feature, no running session, wireless or remote
        /// connection, then latch support. Only when all pass is a session started and
        /// LatchRecordBackup.Demarcate called.
        /// </summary>
        public Task<bool> StartLatchSettingsSession() => StartWriteTask(() =>
        {
            if (!DeviceSettingsFeature.IsEnabled) throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");
            if (LatchDetectSessionInProgress) throw new InvalidOperationException("Latch session already in progress.");
            if (!(Device.ConnectionType == ConnectionType.Wireless ||
                  Device.ConnectionType == ConnectionType.Remote))
                throw new NotSupportedException("Only supports latch detect session over wireless connection.");
            if (!SupportsLatchDetect) throw new NotSupportedException("Latch detect session not supported for device.");

            ActiveLatchDetectSession = LatchDetectManager.StartSession();
            LatchRecordBackup.Demarcate();
            return true;
        });

        #region Latch
        public Task ApplyLatchSettings(LatchDetectSettings settings)
        {
            // Checked synchronously before the write task, so an oversized measurement list throws
            // at once. A null SourceMeasurements skips the check because the null comparison is
            // false.
            if (settings.SourceMeasurements?.Count > 744)
                throw new ArgumentException($"Must not have more than {744} source measurements.", nameof(settings));
            return StartWriteTask(
                async () =>
                {
                    if (!DeviceSettingsFeature.IsEnabled) throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");

                    if (!SupportsLatchDetect) throw new NotSupportedException("Latch detect settings not supported for device.");

                    try
                    {
                        ApplyingLatchDetectSettings = true;

                        // With no active profile, settings go to the device settings manager.
                        // Otherwise they go to the profile manager. If both managers are null,
                        // nothing is applied, but the flag still toggles.
                        if (Profiles?.ActiveProfile == null && Settings != null)
                        {
                            await Settings.ApplyLatchSettings(LatchDetectManager.Status, settings);
                        }
                        else if (Profiles != null)
                        {
                            await Profiles.ApplyLatchSettings(LatchDetectManager.Status, settings);
                        }
                    }
                    finally { ApplyingLatchDetectSettings = false; }
                });
        }

        /// <summary>
        /// Ends the session, clears it so a new one can start, and calls Demarcate again, matching
        /// the call made when the session started.
        /// </summary>
        public Task EndLatchSettingsSession() => StartWriteTask(() =>
        {
            if (!LatchDetectSessionInProgress) throw new InvalidOperationException($"A latch detect session is NOT in progress.");

            ActiveLatchDetectSession.EndSession();
            ActiveLatchDetectSession = null;
            LatchRecordBackup.Demarcate();
        });
        #endregion Latch

        #region Diagnostic

        public Task<string> RequestDiagnosticJson() => StartWriteTask(async () =>
        {
            return await _communication.RequestDiagnosticJson();
        });

        #endregion Diagnostic

        /// <summary>
        /// Accepts 4 to 6 characters of uppercase letters and digits only. "AB12" passes, "ab12"
        /// fails on case, and "ABC1234" fails on length.
        /// </summary>
        public static bool IsValidVIN(string vin) => !string.IsNullOrEmpty(vin) && vin.Length >= 4 && vin.Length <= 6
            && System.Text.RegularExpressions.Regex.IsMatch(vin, @"^[A-Z0-9]*$");

        /// <summary>
        /// Arguments are validated before the task starts, so invalid input throws synchronously.
        /// Inside the task, the measurement-offset status setting is set to the door, and a fixed
        /// default label is shown when no VIN is given.
        /// </summary>
        public Task ActivateDoor(DoorLocation location, string vin = null)
        {
            if (!Enum.IsDefined(typeof(DoorLocation), location)) throw new ArgumentOutOfRangeException(nameof(location), location, "Undefined DoorLocation value.");
            if (vin != null && !IsValidVIN(vin)) throw new ArgumentException($"{nameof(IsValidVIN)}() returned false.", nameof(vin));
            return StartWriteTask(async () =>
            {
                var s = Settings?.GeneralSettings.OfType<DynamicSetting>().FirstOrDefault(ds => ds.UniqueKey == DynamicSettingInfo.Key.MeasurementOffsetStatus);
                // Skipped when there is no settings manager or no such setting, so door activation
                // still proceeds.
                if (s != null) s.Value = location;
                DisplayedVIN = (vin == null) ? "MYPOD" : vin;
                if (Measurements != null)
                {
                    await Measurements.ActivateDoor(location, DisplayedVIN);
                }
                // Keeps the caller's raw value, which is null when none was given, unlike
                // DisplayedVIN, which holds the default label in that case.
                UserVIN = vin;
                // Raised by hand because ActiveDoorLocation reads Device.CurrentDoorLocation and
                // has no change notification of its own.
                OnPropertyChanged(nameof(ActiveDoorLocation));
            });
        }

        /// <summary>
        /// Activating door None first sets DisplayedVIN to the default label. It is then
        /// overwritten with an empty string after the measurement data is cleared.
        /// </summary>
        public Task ClearVehicleInformation() => StartWriteTask(async () =>
        {
            await ActivateDoor(DoorLocation.None);
            await (Measurements?.ClearVehicleInformation() ?? Task.CompletedTask);
            DisplayedVIN = string.Empty;
            OnPropertyChanged(nameof(ActiveDoorLocation));
        });

        #region Event handlers
        private void Communication_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the communicator built for this instance is subscribed, so any other sender is
            // treated as an error.
            if (!ReferenceEquals(_communication, sender)) throw new ArgumentException("Unexpected sender.");
            switch (e.PropertyName)
            {
                // Forwards the busy flag under this class's property name, so bindings to
                // IsCommunicationBusy refresh.
                case nameof(DeviceCommunicator.IsBusy):
                    OnPropertyChanged(nameof(ConfiguringDevice.IsCommunicationBusy));
                    break;
            }
        }

        private void EZA_SaveToFlashReceived(object sender, SaveToFlashReceivedEventArgs e)
        {
            // The EZAnything event covers every device, so events for other devices are dropped.
            if (e.Device != Device) return;
            SaveToFlashReceived?.Invoke(this, e);
        }
        #endregion Event handlers

        #region IDisposable Support
        /// <summary>
        /// Guards the cleanup so that repeated Dispose calls release the managers and unsubscribe
        /// handlers only once. The base Dispose still runs on every call.
        /// </summary>
        private bool disposedValue = false;

        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Measurements?.Dispose();
                    Stream?.Dispose();
                    Profiles?.Dispose();
                    // Unsubscribed before Connection is disposed so a late connection event cannot
                    // start a load or unload on released managers.
                    Connection.Connected -= LoadAll;
                    Connection.Disconnecting -= UnloadAll;
                    Connection.Dispose();
                    _eza.SaveToFlashReceived -= EZA_SaveToFlashReceived;
                    _communication.PropertyChanged -= Communication_PropertyChanged;
                    // Disposed last because the managers above were built on this communicator.
                    _communication.Dispose();
                }

                disposedValue = true;
            }
            base.Dispose(disposing);
        }
        #endregion IDisposable Support
    }
}
