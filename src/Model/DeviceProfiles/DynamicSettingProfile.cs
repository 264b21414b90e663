/*
 * Wraps one setting profile as a single object that pairs a file-system copy (a ManagedProfile)
 * with an optional device profile carrying the same unique ID. Reads come from the file-system
 * definition: each setting is exposed as a DynamicSetting whose ValueRouter reads from that
 * definition. Writes go through UpdateOrAddAsync, which updates the file copy first and then, in
 * the background, the device copy. Event handlers watch the definition's settings, the managed
 * profile collection and the device's profile list, and respond by rebuilding settings, saving to
 * disk, or raising Deleted when a copy disappears. Mutations run inside StartWriteTask and device
 * access goes through DeviceCommunicator, and a profile known only from the device must be
 * downloaded before its settings can be edited. Static factories build instances from an imported
 * file, a managed profile, a device-only profile, a blank new profile, or every profile for a
 * device at once.
 */
using EZMetrology.Data;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Data.DynamicSettings.Persistence;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.EZAnything.Data.SettingProfiles;
using EZMetrology.EZAnything.Data.SettingProfiles.Lazy;
using EZMetrology.EZAnything.Data.SettingProfiles.Persistence;
using EZMetrology.Extensions;
using MyPod.Enums;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using DynamicSetting = MyPod.Model.DeviceSettings.DynamicSetting;
using EZDynamicSetting = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting;

namespace MyPod.Model.DeviceProfiles
{
    public class DynamicSettingProfile : DeviceSettingProfile
    {
        /// <summary>
        /// Name given to every profile built by CreateNewAsync; CopyAsync and the other factories
        /// take their names from their sources instead.
        /// </summary>
        private const string NAME_PROFILE_NEW = "New Profile";
        /// <summary>
        /// Message for the InvalidOperationException that the public edit methods throw
        /// synchronously while NeedsDeviceDownload is true, before any write task is scheduled.
        /// </summary>
        private const string NEEDS_DOWNLOAD_MSG = "Must be downloaded from device before changes are allowed";
        /// <summary>
        /// Upper bound on the count of LatchDetectSettings.SourceMeasurements that
        /// ApplyLatchSettingsAsync accepts; a larger count is rejected before anything is written.
        /// </summary>
        private const int MAXIMUM_SOURCE_MEASUREMENTS = 744;

        private readonly EZAnything _eza;
        /// <summary>
        /// The managed file-system copy, fixed for this object's lifetime; its UniqueID decides
        /// which device profile may be paired through OnDevice.
        /// </summary>
        private readonly ManagedProfile _inFileSystem;
        /// <summary>
        /// Both collections are kept in fields so that Dispose unsubscribes from the same instances
        /// the constructor subscribed to.
        /// </summary>
        private readonly INotifyCollectionChanged _connectProfilesINCC;
        private readonly INotifyCollectionChanged _deviceProfilesINCC;

        /// <summary>
        /// Device profile with the same UniqueID, or null when the profile exists only in the file
        /// system; assigned through OnDevice so that the ID check and the change notifications
        /// always run.
        /// </summary>
        private EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile _onDevice;
        /// <summary>
        /// File-system and device dates captured when the constructor detected a conflict; null
        /// means no conflict. Only the constructor assigns it, and ResolveConflictAsync reads it.
        /// </summary>
        private (DateTimeOffset InFileSystem, DateTimeOffset OnDevice)? _conflict;
        /// <summary>
        /// Local record of whether this profile should be the device's active one; ActivateAsync
        /// and DeactivateAsync set it, and nothing here reads it back from the device.
        /// </summary>
        private bool _shouldBeActiveProfile;

        /// <summary>
        /// Appends " (Copy)" until the name is no longer taken, re-enumerating existingNames on
        /// each pass. For example, with "Probe" and "Probe (Copy)" taken, "Probe" becomes "Probe
        /// (Copy) (Copy)". The default string comparison is case-sensitive, so a name that differs
        /// only in case does not count as taken.
        /// </summary>
        private static String GetConflictFreeName(String desiredName, IEnumerable<String> existingNames)
        {
            while (existingNames.Contains(desiredName))
                desiredName += " (Copy)";

            return desiredName;
        }

        /// <summary>
        /// Initializes the device's profile names, then looks up the device profile with the
        /// definition's UniqueID. The bool from TryGetProfile is discarded, and whatever the out
        /// parameter holds is returned.
        /// </summary>
        private static async Task<EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile> GetMatchingFrom(EZSimpleDevice device, EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile definition)
        {
            _ = await device.Profiles.InitializeNamesAsync().ConfigureAwait(continueOnCapturedContext: false);
            _ = device.Profiles.TryGetProfile(definition.UniqueID, out EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile result);

            return result;
        }

        /// <summary>
        /// When the device profile is lazily loaded and might conflict with the file copy, waits
        /// for its date to load, so the constructor's conflict check and the _conflict tuple use
        /// the device's real date. onDevice is returned unchanged in every case.
        /// </summary>
        private static async Task<EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile> EnsureConflictDateDownloaded(EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile inFileSystem, EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile onDevice = null)
        {
            if (onDevice is LazySettingProfile lazyDevice &&
                inFileSystem.MightHaveConflict(lazyDevice))
            {
                _ = await lazyDevice.AsyncDate.ConfigureAwait(continueOnCapturedContext: false);
            }

            return onDevice;
        }

        /// <summary>
        /// Read through the base class's DeviceCommunicator on every access, so it always reflects
        /// that communicator's current device.
        /// </summary>
        private EZSimpleDevice Device => DeviceCommunicator.Device;

        private ManagedProfile InFileSystem => _inFileSystem;

        /// <summary>
        /// The setter throws ArgumentException for a profile with a different UniqueID. Setting
        /// null raises Deleted with the Device type, and any change notifies IsSavedToDevice,
        /// NeedsDeviceDownload and Locations. The field starts as null, so the constructor's
        /// assignment of null returns at the equality check and raises nothing.
        /// </summary>
        public EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile OnDevice
        {
            get => _onDevice;
            private set
            {
                if (_onDevice == value) return;

                if (value != null &&
                    InFileSystem.UniqueID != value.UniqueID)
                    throw new ArgumentException("OnDevice must have same ID as InFileSystem.");

                _onDevice = value;

                if (_onDevice == null)
                    OnDeleted(DeletedEventArgs.DeletionType.Device);

                OnPropertyChanged(nameof(IsSavedToDevice));
                OnPropertyChanged(nameof(NeedsDeviceDownload));
                OnPropertyChanged(nameof(Locations));
            }
        }

        public bool HasConflict => _conflict.HasValue;

        /// <summary>
        /// A change raises PropertyChanged for IsActive, because IsActive simply returns this flag.
        /// </summary>
        private bool ShouldBeActiveProfile
        {
            get => _shouldBeActiveProfile;
            set
            {
                if (_shouldBeActiveProfile != value)
                {
                    _shouldBeActiveProfile = value;
                    OnPropertyChanged(nameof(IsActive));
                }
            }
        }

        /// <summary>
        /// True only while ActivateAsync's write task runs; it is set and cleared in try/finally
        /// and surfaced as IsActivating.
        /// </summary>
        private bool IsCurrentlyActivating
        {
            get;
            set;
        }

        /// <summary>
        /// Combines the two save states into flags: a profile saved in both places gives Device |
        /// FileSystem, and one saved in neither gives None.
        /// </summary>
        private ProfileLocation CurrentlySavedLocations
        {
            get
            {
                var locations = ProfileLocation.None;

                if (IsSavedToDevice)
                    locations = ProfileLocation.Device;

                if (IsSavedToFileSystem)
                    locations |= ProfileLocation.FileSystem;

                return locations;
            }
        }

        /// <summary>
        /// While this is true, InFileSystem_SettingsChanged returns before its rebuild-and-save
        /// step, so this class's own edits to the definition do not trigger another
        /// ResetDeviceSettings and save.
        /// </summary>
        private bool IsUpdating
        {
            get;
            set;
        }

        /// <summary>
        /// Records whether the file copy has been saved to disk. Connect_Profiles_CollectionChanged
        /// raises the file-system Deleted event only while this is true, and then clears it so that
        /// event fires once.
        /// </summary>
        private bool WasSaved
        {
            get;
            set;
        }

        /// <summary>
        /// Reads the name from the file copy. Writing renames the file definition at once, but
        /// renames the device copy through a device command whose task is discarded, so the device
        /// rename may finish later and its failures are not observed here.
        /// </summary>
        public override String Name
        {
            get => InFileSystem.Name;
            set
            {
                InFileSystem.Definition.Name = value;

                if (OnDevice != null)
                    _ = DeviceCommunicator.CommandDevice(device => OnDevice.Name = value);
            }
        }

        /// <summary>
        /// The standard D10 format pads an integer to ten digits, so an ID of 42 becomes
        /// "0000000042"; Checksum below is formatted the same way.
        /// </summary>
        public override String UniqueID => InFileSystem.UniqueID.ToString("D10");

        public override String Checksum => InFileSystem.Definition.Checksum.ToString("D10");

        public override DateTimeOffset DateCreated => InFileSystem.DateCreated;

        public override DateTimeOffset DateModified => InFileSystem.DateModified;

        /// <summary>
        /// Reflects only the file-system copy, so a profile that exists only on the device reports
        /// as unsaved.
        /// </summary>
        public override Boolean IsSaved => IsSavedToFileSystem;

        public override Boolean IsActive => ShouldBeActiveProfile;

        public override Boolean IsActivating => IsCurrentlyActivating;

        /// <summary>
        /// True only when the definition holds a Locked setting whose value is the Boolean true; a
        /// missing setting or a non-Boolean value counts as unlocked.
        /// </summary>
        public override Boolean IsLocked =>
            InFileSystem.Definition.Settings.TryGetValue(DynamicSettingInfo.Key.Locked, out EZDynamicSetting value) &&
            value.Value is Boolean locked && locked;

        public override ProfileLocation Locations => CurrentlySavedLocations;

        public Boolean IsSavedToDevice => OnDevice != null;

        public Boolean IsSavedToFileSystem => InFileSystem.IsSaved;

        /// <summary>
        /// True for a device-only profile whose settings have not been fetched yet: it is absent
        /// from disk, present on the device, and its file definition is empty. Edit methods throw
        /// while this is true, and save, copy and activation download first.
        /// </summary>
        public Boolean NeedsDeviceDownload => !IsSavedToFileSystem && IsSavedToDevice && InFileSystem.Definition.Settings.Count <= 0;

        /// <summary>
        /// Raised by OnDeleted for both deletion types: the file-system one comes from
        /// Connect_Profiles_CollectionChanged, and the device one comes from OnDevice becoming
        /// null.
        /// </summary>
        public event EventHandler<DeletedEventArgs> Deleted;

        /// <summary>
        /// Checks that the copy named by the args is really gone and throws
        /// InvalidOperationException otherwise. A file-system deletion also raises the base class's
        /// event, while a device deletion raises only this class's Deleted.
        /// </summary>
        protected void OnDeleted(DeletedEventArgs args)
        {
            switch (args.Type)
            {
                case DeletedEventArgs.DeletionType.FileSystem:
                    if (!IsSavedToFileSystem)
                    {
                        base.OnDeleted(args);
                        Deleted?.Invoke(this, args);
                    }
                    else
                        throw new InvalidOperationException("Must be deleted in file system to raise Deleted for these args.");
                    break;

                case DeletedEventArgs.DeletionType.Device:
                    if (!IsSavedToDevice)
                        Deleted?.Invoke(this, args);
                    else
                        throw new InvalidOperationException("Must be deleted on device to raise Deleted for these args.");
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(args), args, $"{args.Type} is invalid.");
            }
        }

        protected void OnDeleted(DeletedEventArgs.DeletionType type) => OnDeleted(new DeletedEventArgs(this, type));

        /// <summary>
        /// Private, so instances come from the static factories. Requires ezAnything to manage the
        /// profile and any given device profile to be in the device's list. It then subscribes to
        /// change events, pairs OnDevice, records any conflict, and builds the setting view models.
        /// </summary>
        private DynamicSettingProfile(EZAnything ezAnything, DeviceCommunicator deviceCommunicator, ManagedProfile inFileSystem, EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile onDevice = null) :
            base(deviceCommunicator, null)
        {
            _eza = ezAnything ?? throw new ArgumentNullException(nameof(ezAnything));
            _inFileSystem = inFileSystem ?? throw new ArgumentNullException(nameof(inFileSystem));

            if (!_eza.Connect.Profiles.IsManaging(inFileSystem))
                throw new ArgumentOutOfRangeException(nameof(inFileSystem), inFileSystem, "Not managed by ezAnything.");

            if (onDevice != null &&
                !Device.Profiles.Contains(onDevice))
                throw new ArgumentOutOfRangeException(nameof(onDevice), onDevice, "Not found within device.");

            // The managed collection is looked up by the device's type, the same lookup that
            // Connect_Profiles_CollectionChanged uses to check its sender.
            _connectProfilesINCC = _eza.Connect.Profiles[Device.Type];
            _deviceProfilesINCC = Device.Profiles;

            _inFileSystem.PropertyChanged += InFileSystem_PropertyChanged;
            _inFileSystem.Definition.PropertyChanged += InFileSystem_Definition_PropertyChanged;

            _connectProfilesINCC.CollectionChanged += Connect_Profiles_CollectionChanged;
            _deviceProfilesINCC.CollectionChanged += Device_Profiles_CollectionChanged;

            OnDevice = onDevice;
            // Remembered so that a later removal from the managed collection can be recognized as
            // the deletion of a profile that had been saved.
            WasSaved = InFileSystem.IsSaved;
            // Conflict detection is skipped while a download is pending, since the file definition
            // has no settings yet. When a conflict is found, only the two dates are kept, for
            // ResolveConflictAsync's MostRecent choice.
            if (!NeedsDeviceDownload &&
                InFileSystem.Definition.HasConflict(OnDevice, Device.ProfileSettings))
                _conflict = (InFileSystem.Definition.Date, OnDevice.Date);

            ResetDeviceSettings();

            // Subscribed only after the initial ResetDeviceSettings, so the replacements made
            // during construction reach no handler.
            InFileSystem.Definition.Settings.SettingsChanged += InFileSystem_SettingsChanged;
        }

        /// <summary>
        /// Each view model gets a ValueRouter bound to this profile and key, so it reads from the
        /// file definition and writes through UpdateOrAddAsync; every one is placed in the General
        /// group.
        /// </summary>
        private DynamicSetting CreateDeviceSetting(DynamicSettingInfo dynamicSettingInfo) => DynamicSetting.Create(new ValueRouter(this, dynamicSettingInfo.UniqueKey), dynamicSettingInfo, Device, DynamicSettingGroup.General);

        /// <summary>
        /// Rebuilds DeviceSettings from the file definition. Old view models are copied out and the
        /// list is cleared before they are disposed, so none is disposed while still listed.
        /// IsUpdating stays true until the end, so the settings-changed notification released when
        /// the deferral ends does not start another reset.
        /// </summary>
        private void ResetDeviceSettings()
        {
            try
            {
                IsUpdating = true;

                // preserve temporarily
                var oldDeviceSettings = DeviceSettings.ToList();

                // build new device settings
                DeviceSettings.Clear();

                // cleanup old device settings
                foreach (var oldDeviceSetting in oldDeviceSettings)
                    oldDeviceSetting.Dispose();

                if (InFileSystem.Definition.Settings.Count > 0)
                {
                    // The deferral holds SettingsChanged until the block ends, which is still
                    // inside the IsUpdating window.
                    using (var defer = InFileSystem.Definition.Settings.DeferSettingsChanged())
                    {
                        // take the device's description where key and data type match, but keep the file system setting value
                        var joinedSettings = InFileSystem.Definition.Settings.LeftJoin(
                                Device.ProfileSettings,
                                file => (file.UniqueKey, file.DataType),
                                device => (device.UniqueKey, device.DataType),
                                file => file,
                                (file, device) => new EZDynamicSetting(device, file.AsDataTypeValue()))
                            .ToList();

                        // The left join keeps every file setting. Matched ones carry the device's
                        // description with the file's value, and unmatched ones pass through
                        // unchanged. Each replaces its own entry in the definition and gets one
                        // view model, so DeviceSettings ends with exactly one view model per file
                        // setting.
                        foreach (var dynamicSetting in joinedSettings)
                        {
                            InFileSystem.Definition.Settings.Replace(dynamicSetting);

                            DeviceSettings.Add(CreateDeviceSetting(dynamicSetting));
                        }
                    }
                }
            }
            finally
            {
                IsUpdating = false;
            }
        }

        /// <summary>
        /// Writes value into the profile and reports what kind of change was made. For example, an
        /// existing Int32 setting given another Int32 is changed in place (Value). The same setting
        /// given a String is replaced with a new setting (Replace). A key the profile lacks is
        /// added (Add). New and replacement settings take their description from
        /// Device.ProfileSettings.
        /// </summary>
        private UpdateAction UpdateSettingProfile(EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile profile, DynamicSettingInfo.Key setting, Object value)
        {
            using (profile.Settings.DeferSettingsChanged())
            {
                // The data type is derived from the runtime value and compared with the existing
                // setting's type to choose between an in-place change and a replacement.
                var typedValue = new DataTypeValue(value);
                if (profile.Settings.TryGetValue(setting, out EZDynamicSetting existingSetting))
                {
                    if (!(existingSetting.DataType == typedValue.DataType))
                    {
                        profile.Settings.Replace(new EZDynamicSetting(Device.ProfileSettings[setting], typedValue));

                        return UpdateAction.Replace;
                    }
                    else
                    {
                        existingSetting.Value = value; return UpdateAction.Value;
                    }
                }
                else
                {
                    profile.Settings.Add(new EZDynamicSetting(Device.ProfileSettings[setting], typedValue));

                    return UpdateAction.Add;
                }
            }
        }

        /// <summary>
        /// Runs updateAction on the device copy under a settings deferral inside a device command.
        /// It then reassigns the captured reference to OnDevice, which raises notifications only if
        /// OnDevice no longer refers to that instance. When the profile has no device copy, nothing
        /// is sent to the device, but ActivateAsync still runs if the profile is marked active.
        /// </summary>
        private async Task HandleOnDeviceUpdateAsync(Action<EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile> updateAction)
        {
            if (updateAction == null)
                throw new ArgumentNullException(nameof(updateAction));

            if (IsSavedToDevice)
            {
                // Captured once, so the command and the reassignment below use the same instance
                // even if OnDevice changes meanwhile.
                var onDevice = OnDevice;
                await DeviceCommunicator.CommandDevice(_ =>
                {
                    using (onDevice.Settings.DeferSettingsChanged())
                    {
                        updateAction(onDevice);
                    }
                }).ConfigureAwait(continueOnCapturedContext: false);

                OnDevice = onDevice;
            }

            if (ShouldBeActiveProfile)
                await ActivateAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Called by ActivateAsync before activation. It adds every setting the device offers but
        /// the file definition lacks, using the device's default value, and writes only to the file
        /// copy.
        /// </summary>
        private async Task EnsureComplete()
        {
            // Requirements:
            // 1. Have the same number of settings as the device has for potential user access.
            // 2. Represent same (or better description) of device.

            // Preconditions: Device profile must have been downloaded
            if (NeedsDeviceDownload)
                throw new InvalidOperationException("Not yet downloaded from the device.");

            // Scenario: File System has fewer settings than device
            // Afterwards: File System has same settings count as device.
            var missingSettings = await DeviceCommunicator.QueryDevice(
                readDevice => readDevice.ProfileSettings.Where(ds => !InFileSystem.Definition.Settings.ContainsKey(ds.UniqueKey)).Select(ds => (ds.UniqueKey, ds.Default)).ToList()
            ).ConfigureAwait(continueOnCapturedContext: false);
            // Saves only when something was added, so a complete profile is not rewritten on each
            // activation.
            if (missingSettings.Count > 0)
            {
                foreach (var setting in missingSettings)
                    await UpdateOrAddAsync(setting.UniqueKey, setting.Default, inFileSystemOnly: true).ConfigureAwait(continueOnCapturedContext: false);

                await SaveAsync().ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        /// <summary>
        /// Returns true when nothing was needed and false after a download. Callers here discard
        /// the result and call it only for the side effect of downloading.
        /// </summary>
        private async Task<Boolean> EnsureDownloadedFromDeviceAsync()
        {
            if (!NeedsDeviceDownload) return true;

            await DownloadFromDeviceAsync().ConfigureAwait(continueOnCapturedContext: false);

            return false;
        }

        /// <summary>
        /// Shared write path for one setting. It downloads if needed, coerces the value to the
        /// device's expected type, updates the file definition, and keeps DeviceSettings in step.
        /// It returns the new view model for Add or Replace, and null when an existing value
        /// changed in place, since that setting's ValueRouter already reads the new value.
        /// </summary>
        private Task<DynamicSetting> UpdateOrAddAsync(DynamicSettingInfo.Key settingKey, Object newValue, Boolean inFileSystemOnly = false)
        {
            return StartWriteTask(async () =>
            {
                DynamicSetting updatedSetting = null;

                _ = await EnsureDownloadedFromDeviceAsync().ConfigureAwait(continueOnCapturedContext: false);

                try
                {
                    IsUpdating = true;

                    // The expected description comes from the device's GeneralSettings and is cast
                    // to DynamicSettingInfo; its data type and default decide the type that value
                    // must have.
                    var expectedSettingInfo = await DeviceCommunicator.QueryDevice(
                        device => (DynamicSettingInfo)device.GeneralSettings[settingKey]
                    ).ConfigureAwait(continueOnCapturedContext: false);

                    // retrieve value type from device
                    var expectedValueType = DynamicSetting.GetProperType(expectedSettingInfo.DataType, expectedSettingInfo.Default);

                    // new value must be the same, or be able to be coerced to, expected Type
                    if (expectedValueType != newValue.GetType())
                        newValue = DeviceSetting.ConvertValue(expectedValueType, newValue);

                    var updateResult = UpdateSettingProfile(InFileSystem.Definition, settingKey, newValue);
                    switch (updateResult)
                    {
                        case UpdateAction.Replace:
                            // Single throws unless exactly one view model has this key;
                            // ResetDeviceSettings and this method each keep one view model per
                            // file setting.
                            var existingSetting = DeviceSettings.Single(ds => ((DynamicSetting)ds).UniqueKey == settingKey);
                            _ = DeviceSettings.Remove(existingSetting);
                            existingSetting.Dispose();
                            // Falls through so that the replaced setting gets a fresh view model
                            // built from its new type.
                            goto case UpdateAction.Add;

                        case UpdateAction.Add:
                            DynamicSettingInfo addedSettingInfo = InFileSystem.Definition.Settings[settingKey];

                            // combine the profile's description of the setting with the device's one
                            addedSettingInfo = ((ReadOnlyDictionary<DynamicSettingInfo.Key, DynamicSettingInfo>)EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile.GetCanonicalSet(
                                EZMetrology.Extensions.Generic.Yield(addedSettingInfo),
                                EZMetrology.Extensions.Generic.Yield(expectedSettingInfo)))[settingKey];

                            updatedSetting = CreateDeviceSetting(addedSettingInfo);
                            DeviceSettings.Add(updatedSetting);

                            break;
                    }

                    // The device write is started and its task discarded, so this method's task
                    // can complete before the device copy changes, and failures on the device side
                    // are not observed here.
                    if (!inFileSystemOnly)
                        _ = HandleOnDeviceUpdateAsync(onDevice => UpdateSettingProfile(onDevice, settingKey, newValue));

                    return updatedSetting;
                }
                finally
                {
                    IsUpdating = false;
                }
            });
        }

        /// <summary>
        /// Removes the key from the file definition and disposes its view model, returning true
        /// only when the file definition held that key. Unless inFileSystemOnly is set, removal
        /// from the device copy is requested either way.
        /// </summary>
        private Task<Boolean> RemoveAsync(DynamicSettingInfo.Key settingKey, Boolean inFileSystemOnly = false)
        {
            return StartWriteTask(async () =>
            {
                DynamicSetting deviceSetting = null;

                _ = await EnsureDownloadedFromDeviceAsync().ConfigureAwait(continueOnCapturedContext: false);

                try
                {
                    IsUpdating = true;

                    if (InFileSystem.Definition.Settings.Remove(settingKey))
                    {
                        deviceSetting = (DynamicSetting)DeviceSettings.Single(ds => ((DynamicSetting)ds).UniqueKey == settingKey);
                        _ = DeviceSettings.Remove(deviceSetting);
                        deviceSetting.Dispose();
                    }

                    if (!inFileSystemOnly)
                        _ = HandleOnDeviceUpdateAsync(onDevice => onDevice.Settings.Remove(settingKey));

                    return deviceSetting != null;
                }
                finally
                {
                    IsUpdating = false;
                }
            });
        }

        /// <summary>
        /// Valid only while NeedsDeviceDownload is true, and throws before scheduling otherwise. It
        /// fetches the settings from the device under QueryDevice, awaiting lazy loads, then
        /// restores the file definition from OnDevice and builds one view model per downloaded
        /// setting.
        /// </summary>
        public Task DownloadFromDeviceAsync()
        {
            if (!NeedsDeviceDownload) throw new InvalidOperationException("Already downloaded from device.");

            return StartWriteTask(async () =>
            {
                var (settingsOnDevice, dateOnDevice) = await DeviceCommunicator.QueryDevice(
                    async _ =>
                    {
                        var onDevice = OnDevice;
                        // A lazily loaded device profile is awaited for both its settings and its
                        // date; any other profile is read directly.
                        if (onDevice is LazySettingProfile lazy)
                            return
                            (
                                Settings: await lazy.AsyncSettings.ConfigureAwait(continueOnCapturedContext: false),
                                Date: await lazy.AsyncDate.ConfigureAwait(continueOnCapturedContext: false)
                            );
                        else
                            return
                            (
                                OnDevice.Settings,
                                OnDevice.Date
                            );

                    }).ConfigureAwait(continueOnCapturedContext: false);

                try
                {
                    IsUpdating = true;
                    // IsUpdating keeps any settings-changed notification from Restore from
                    // starting a reset and save of its own.
                    InFileSystem.Definition.Restore(OnDevice);
                    foreach (var dynamicSetting in settingsOnDevice)
                        DeviceSettings.Add(CreateDeviceSetting(dynamicSetting));
                }
                finally
                {
                    IsUpdating = false;
                }

                // The definition now holds the downloaded settings, so NeedsDeviceDownload
                // normally turns false and listeners need to re-read it.
                OnPropertyChanged(nameof(NeedsDeviceDownload));
            });
        }

        /// <summary>
        /// Throws synchronously for an undefined option or when there is no conflict. The task
        /// yields a new profile only for CopyDevice, and null for every other option.
        /// </summary>
        public Task<DynamicSettingProfile> ResolveConflictAsync(ConflictResolution.ResolutionOptions resolution)
        {
            if (!Enum.IsDefined(typeof(ConflictResolution.ResolutionOptions), resolution))
                throw new ArgumentOutOfRangeException(nameof(resolution), resolution, "Undefined ResolutionOptions");
            if (!HasConflict)
                throw new InvalidOperationException($"{nameof(HasConflict)} must be true.");

            return StartWriteTask(async () =>
            {
                switch (resolution)
                {
                    // Ties go to the local copy. For example, a file date of 10:00 and a device
                    // date of 10:05 choose KeepDevice, while equal dates choose KeepLocal.
                    case ConflictResolution.ResolutionOptions.MostRecent:
                        var (inFileSystemDate, onDeviceDate) = _conflict.Value;
                        if (onDeviceDate <= inFileSystemDate)
                            goto case ConflictResolution.ResolutionOptions.KeepLocal;
                        goto case ConflictResolution.ResolutionOptions.KeepDevice;

                    case ConflictResolution.ResolutionOptions.KeepLocal:
                        // Overwrites the device copy with the file definition inside a device
                        // command.
                        await DeviceCommunicator.CommandDevice(_ =>
                        {
                            OnDevice.Restore(InFileSystem.Definition);
                        }).ConfigureAwait(continueOnCapturedContext: false);
                        break;

                    case ConflictResolution.ResolutionOptions.KeepDevice:
                        // Overwrites the file definition with the device copy. IsUpdating is not
                        // set here, so any settings-changed notification that Restore raises
                        // reaches InFileSystem_SettingsChanged, which then rebuilds and saves.
                        await DeviceCommunicator.QueryDevice(_ =>
                        {
                            InFileSystem.Definition.Restore(OnDevice);
                        }).ConfigureAwait(continueOnCapturedContext: false);
                        break;

                    case ConflictResolution.ResolutionOptions.CopyDevice:
                        // Add a copy of the device version that uses the OnDevice date, then restore the device from the file system
                        var copyNewProfile = await DeviceCommunicator.CommandDevice(device =>
                        {
                            // The copy's name adds the device's conflict date in local time, for
                            // example "Probe (" followed by that date-time as text and ")"; the
                            // date-time text follows the current culture's formatting.
                            var conflictDeviceDate = _conflict.Value.OnDevice;

                            var copyLocalSameAsDeviceProfile = new EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile();
                            copyLocalSameAsDeviceProfile.Copy(OnDevice);
                            copyLocalSameAsDeviceProfile.Name = $"{OnDevice.Name} ({conflictDeviceDate.LocalDateTime})";

                            OnDevice.Restore(InFileSystem.Definition);
                            _ = device.Profiles.Add(copyLocalSameAsDeviceProfile);

                            // The copy is added to the device's list first because the constructor
                            // throws when the device profile is not in that list. The new wrapper
                            // gets a fresh managed profile for the copy and is paired with the
                            // copy itself.
                            return new DynamicSettingProfile(_eza, DeviceCommunicator, _eza.Connect.Profiles.CreateManagedProfile(device.Type, copyLocalSameAsDeviceProfile), copyLocalSameAsDeviceProfile);
                        }).ConfigureAwait(continueOnCapturedContext: false);

                        return copyNewProfile;

                    default:
                        throw new NotImplementedException($"{resolution} not handled yet.");
                }

                // The cast gives the lambda a typed null, so its return type is inferred as
                // DynamicSettingProfile to match the CopyDevice branch.
                return (DynamicSettingProfile)null;
            });
        }

        /// <summary>
        /// Throws synchronously while a download is pending or when the info is not an
        /// IDynamicSettingInfo. Inside the task, a key already present with the same type is
        /// rejected. An existing key of another type reaches UpdateOrAddAsync, which replaces it,
        /// and the result includes the device write.
        /// </summary>
        public override Task<DeviceSetting> AddSettingAsync(IDeviceSettingInfo settingInfo, Object initialValue)
        {
            if (NeedsDeviceDownload)
                throw new InvalidOperationException(NEEDS_DOWNLOAD_MSG);

            if ((settingInfo is IDynamicSettingInfo dynamicInfo))
            {
                return StartWriteTask<DeviceSetting>(async () =>
                {
                    if (InFileSystem.Definition.Settings.TryGetValue(dynamicInfo.UniqueKey, out EZDynamicSetting existing) &&
                        DynamicSetting.GetProperType(existing.DataType, existing.Value) == settingInfo.DataType)
                        throw new ArgumentException($"Already added {settingInfo} to {this}.", nameof(settingInfo));

                    var result = await UpdateOrAddAsync(dynamicInfo.UniqueKey, initialValue).ConfigureAwait(continueOnCapturedContext: false);

                    return result;
                });
            }
            else
                throw new ArgumentException("DynamicSettingProfile only supports adding IDynamicSettingInfo.", nameof(settingInfo));
        }

        public override Task<Boolean> RemoveSettingAsync(IDeviceSettingInfo settingInfo)
        {
            if (NeedsDeviceDownload)
                throw new InvalidOperationException(NEEDS_DOWNLOAD_MSG);

            switch (settingInfo)
            {
                case IKnownDynamicSettingInfo dynamicInfo:
                    // Only IKnownDynamicSettingInfo is accepted. The write task wraps RemoveAsync,
                    // which starts a write task of its own, and the removal also reaches the
                    // device copy.
                    return StartWriteTask(() => RemoveAsync(dynamicInfo.UniqueKey));

                default:
                    throw new ArgumentException("Invalid IDynamicSettingInfo.");
            }
        }

        /// <summary>
        /// Checks run synchronously before any task starts: status must be non-null and belong to
        /// this Device, the source measurement count must be within range, and no download may be
        /// pending.
        /// </summary>
        public override Task<IEnumerable<DeviceSetting>> ApplyLatchSettingsAsync(LatchDetectStatus status, LatchDetectSettings settings)
        {
            _ = status ?? throw new ArgumentNullException(nameof(status));
            if (Device != status.Device)
                throw new ArgumentException("status is not for Device.");
            // A null SourceMeasurements counts as zero, so it passes this check.
            if ((settings.SourceMeasurements?.Count ?? 0) > MAXIMUM_SOURCE_MEASUREMENTS)
                throw new ArgumentException($"Must have no more than {MAXIMUM_SOURCE_MEASUREMENTS} source measurements.", nameof(settings));

            if (NeedsDeviceDownload)
                throw new InvalidOperationException(NEEDS_DOWNLOAD_MSG);

            return StartWriteTask(async () =>
            {
                // 17 is only the list's initial capacity; the list grows if more settings are
                // added.
                var addedSettings = new List<DeviceSetting>(17);

                // build latch settings to add to profile
#pragma warning disable IDE0090 // Use 'new(...)'  (not avaialble in .NET 4.7.x)
                var latchDetectSettingsProfile = new EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile();
#pragma warning restore IDE0090 //  Use 'new(...)'
                // status fills a scratch profile, and only that profile's settings are copied into
                // this one below.
                status.ApplySettingsToProfile(settings, latchDetectSettingsProfile);

                // Suspend writing File System profile until complete
                try
                {
                    using (InFileSystem.Definition.Settings.DeferSettingsChanged())
                    {
                        foreach (var setting in latchDetectSettingsProfile.Settings)
                        {
                            // Each setting is written only to the file copy. Added or replaced
                            // settings return view models and are collected, while in-place value
                            // changes return null and are skipped.
                            var deviceSetting = await UpdateOrAddAsync(setting.UniqueKey, setting.Value, inFileSystemOnly: true).ConfigureAwait(continueOnCapturedContext: false);

                            if (deviceSetting != null)
                                addedSettings.Add(deviceSetting);
                        }

                        IsUpdating = true;
                    }
                }
                finally
                {
                    IsUpdating = false;
                }
                // The settings-changed handler, held off above, would have saved the profile.
                _ = SaveAsync();

                // Apply to OnDevice profile
                _ = HandleOnDeviceUpdateAsync(onDevice => status.ApplySettingsToProfile(settings, onDevice));

                return (IEnumerable<DeviceSetting>)addedSettings;
            });
        }

        /// <summary>
        /// Only settings that are also in this profile's DeviceSettings are reset; others passed in
        /// are ignored. The file side uses each setting's Default from the file definition, while
        /// the device side uses the device copy's Default for the same key.
        /// </summary>
        public override Task ResetToDefaultAsync(IEnumerable<DeviceSetting> settingsToDefault)
        {
            if (NeedsDeviceDownload)
                throw new InvalidOperationException(NEEDS_DOWNLOAD_MSG);

            return StartWriteTask(async () =>
            {
                // Evaluated once into a list, so both the file pass and the device lambda work on
                // the same set.
                var defaultingSettings = DeviceSettings.Intersect(settingsToDefault).OfType<DynamicSetting>().ToList();

                // Reset defaults in File System
                using (InFileSystem.Definition.Settings.DeferSettingsChanged())
                {
                    foreach (var dynamicSetting in defaultingSettings)
                    {
                        var ezaSetting = InFileSystem.Definition.Settings[dynamicSetting.UniqueKey];
                        _ = await UpdateOrAddAsync(ezaSetting.UniqueKey, ezaSetting.Default, inFileSystemOnly: true).ConfigureAwait(continueOnCapturedContext: false);
                    }
                }

                // Reset defaults on Device's profile (on Device)
                _ = HandleOnDeviceUpdateAsync(onDevice =>
                {
                    foreach (var vm in defaultingSettings)
                    {
                        var parametersSetting = onDevice.Settings[vm.UniqueKey];

                        _ = UpdateSettingProfile(onDevice, vm.UniqueKey, parametersSetting.Default);
                    }
                });
            });
        }

        /// <summary>
        /// Marks activation in progress, completes the file definition when possible, then asks the
        /// device to activate either the device copy or the file definition. Success is judged by
        /// the identity of the profile the device returns. The task yields false only when that
        /// identity does not match; on success the profile is downloaded if needed and marked
        /// active.
        /// </summary>
        public override Task<Boolean> ActivateAsync()
        {
            return StartWriteTask(async () =>
            {
                try
                {
                    IsCurrentlyActivating = true;

                    // EnsureComplete adds missing device settings to the file definition, so it is
                    // skipped while the definition is still empty pending a download.
                    if (!NeedsDeviceDownload)
                    {
                        await EnsureComplete().ConfigureAwait(continueOnCapturedContext: false);
                    }

                    // Some devices may require the current active profile always
                    var toActivate = OnDevice ?? InFileSystem.Definition;

                    // don't activate it if it is already activated
                    if (await DeviceCommunicator.QueryDevice(device => ReferenceEquals(device.ActiveProfile, toActivate)).ConfigureAwait(continueOnCapturedContext: false))
                    {
                        // proceed, may need some profile data off of device
                        _ = await EnsureDownloadedFromDeviceAsync().ConfigureAwait(continueOnCapturedContext: false);

                        // Reports success without another activation request when the device
                        // already holds this exact instance as its active profile.
                        ShouldBeActiveProfile = true;

                        return true;
                    }

                    var onDevice = OnDevice;

                    // Spare inner activation from restoring a lazy profile when it does not need to be
                    if (onDevice is LazySettingProfile lazy &&
                        !lazy.IsSettingsCreated &&
                        !NeedsDeviceDownload)
                        toActivate = InFileSystem.Definition;

                    // a conflicting profile is activated from its file system version
                    if (HasConflict)
                        toActivate = InFileSystem.Definition;

                    // Activate the profile
                    var activated = await DeviceCommunicator.ActivateProfile(toActivate).ConfigureAwait(continueOnCapturedContext: false);

                    // failed
                    if (!toActivate.IdentityMatches(activated))
                    {
                        ShouldBeActiveProfile = false;

                        return false;
                    }

                    // Also synchronize OnDevice after activation
                    OnDevice = activated;

                    // successful 
                    _ = await EnsureDownloadedFromDeviceAsync().ConfigureAwait(continueOnCapturedContext: false);
                    ShouldBeActiveProfile = true;

                    return true;
                }
                finally
                {
                    IsCurrentlyActivating = false;
                }
            });
        }

        /// <summary>
        /// The active flag is cleared immediately, before the device is contacted, and the task
        /// yields true once DeactivateProfile completes.
        /// </summary>
        public override Task<Boolean> DeactivateAsync()
        {
            ShouldBeActiveProfile = false;

            return StartWriteTask(async () =>
            {
                // request device do deactivate in the background
                await DeviceCommunicator.DeactivateProfile().ConfigureAwait(continueOnCapturedContext: false);

                return true;
            });
        }

        /// <summary>
        /// Downloads first, so a device-only profile is not written to disk with an empty settings
        /// list. An IOException is logged to the console and yields false; any other exception
        /// propagates through the task.
        /// </summary>
        public override Task<Boolean> SaveAsync()
        {
            return StartWriteTask(async () =>
            {
                _ = await EnsureDownloadedFromDeviceAsync().ConfigureAwait(continueOnCapturedContext: false);

                try
                {
                    InFileSystem.SaveToDisk();
                    WasSaved = true;

                    OnPropertyChanged(nameof(IsSaved));
                    OnPropertyChanged(nameof(IsSavedToFileSystem));
                    OnPropertyChanged(nameof(NeedsDeviceDownload));
                    OnPropertyChanged(nameof(Locations));

                    return true;
                }
                catch (IOException ioex)
                {
                    Console.WriteLine($"Error: Could not save \"{Name}\" profile to file system.");
                    Console.WriteLine(ioex);
                }

                return false;
            });
        }

        /// <summary>
        /// The copy exists only in the file system: it holds cloned settings, is not paired with a
        /// device profile, and is not saved until SaveAsync runs. A pending download is run in a
        /// write task first, so the clones are not taken from an empty definition.
        /// </summary>
        public override Task<DeviceSettingProfile> CopyAsync()
        {
            return StartReadTask<DeviceSettingProfile>(async () =>
            {
                if (NeedsDeviceDownload)
                    _ = await StartWriteTask(EnsureDownloadedFromDeviceAsync).ConfigureAwait(continueOnCapturedContext: false);

                var definition = InFileSystem.Definition;

                var name = definition.Name;
                var settings = definition.Settings.Select(eza => eza.Clone());
                // The constructor receives null for the ID and date. The object initializer then
                // sets Name again, and that conflict-free name among this device type's managed
                // profiles wins.
                definition = new EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile(null, null, name, settings)
#pragma warning disable IDE0017 // Simplify object initialization
                {
                    Name = GetConflictFreeName(definition.Name, _eza.Connect.Profiles[Device.Type].Select(pp => pp.Name))
                };
#pragma warning restore IDE0017 // Simplify object initialization
                return new DynamicSettingProfile(_eza, DeviceCommunicator, _eza.Connect.Profiles.CreateManagedProfile(Device.Type, definition));
            });
        }

        /// <summary>
        /// Removes the device copy first and the disk file second, so an IOException on disk yields
        /// false after the device copy is already gone. Deleted is not raised here; it comes from
        /// the collection-changed handlers when the owning collections drop the profile.
        /// </summary>
        public override Task<Boolean> DeleteAsync()
        {
            return StartWriteTask(async () =>
            {
                if (IsSavedToDevice)
                {
                    _ = await DeviceCommunicator.CommandDevice(device => device.Profiles.Remove(OnDevice)).ConfigureAwait(continueOnCapturedContext: false);

                    OnPropertyChanged(nameof(IsSavedToDevice));
                }

                try
                {
                    InFileSystem.DeleteFromDisk();

                    OnPropertyChanged(nameof(IsSaved));
                    OnPropertyChanged(nameof(IsSavedToFileSystem));
                }
                catch (IOException ioex)
                {
                    Console.WriteLine($"Error: Could not delete \"{Name}\" profile from file system.");
                    Console.WriteLine(ioex);

                    return false;
                }

                OnPropertyChanged(nameof(NeedsDeviceDownload));
                OnPropertyChanged(nameof(Locations));

                return true;
            });
        }

        /// <summary>
        /// Builds the file description under QueryDevice because the XML commenter needs the
        /// device's GeneralSettings. File.WriteAllText replaces any existing file at filePath, and
        /// an IOException is logged and yields false.
        /// </summary>
        public override Task<Boolean> ExportAsync(String filePath)
        {
            return StartReadTask(async () =>
            {
                var profileFile = await DeviceCommunicator.QueryDevice(device =>
                {
                    var profileSettings = InFileSystem.Definition.Settings
                        .Select(eza => (PersistentProfile.ProfileSetting)eza);

                    var commenter = new DefaultSettingXmlCommenter(device.GeneralSettings);

                    // The managed UniqueID is cast to UInt32 for the persisted form, and both
                    // dates come from the managed profile.
                    return new PersistentProfile.ProfileFile(InFileSystem.Name, (UInt32)InFileSystem.UniqueID, InFileSystem.DateCreated, InFileSystem.DateModified, profileSettings, commenter);
                }
                ).ConfigureAwait(continueOnCapturedContext: false);

                try
                {
                    var content = PersistentProfile.ProfileFile.ToXmlContents(profileFile);
                    File.WriteAllText(filePath, content);

                    return true;
                }
                catch (IOException ioex)
                {
                    Console.WriteLine($"Error: Could not save \"{Name}\" profile xml to file system.");
                    Console.WriteLine(ioex);
                }

                return false;
            });
        }

        /// <summary>
        /// Forwards the managed profile's changes under this object's property names, and throws
        /// for events from any other sender.
        /// </summary>
        private void InFileSystem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!ReferenceEquals(InFileSystem, sender))
                throw new ArgumentException("Unexpected sender.", nameof(sender));

            switch (e.PropertyName)
            {
                case nameof(InFileSystem.Name):
                    OnPropertyChanged(nameof(Name));
                    break;

                case nameof(InFileSystem.UniqueID):
                    OnPropertyChanged(nameof(UniqueID));
                    break;

                case nameof(InFileSystem.DateCreated):
                    OnPropertyChanged(nameof(DateCreated));
                    break;

                case nameof(InFileSystem.DateModified):
                    OnPropertyChanged(nameof(DateModified));
                    break;
            }
        }

        /// <summary>
        /// Only Checksum is forwarded; other definition property changes are ignored here.
        /// </summary>
        private void InFileSystem_Definition_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(InFileSystem.Definition.Checksum):
                    OnPropertyChanged(nameof(Checksum));
                    break;
            }
        }

        /// <summary>
        /// The Locked check comes before the IsUpdating check, so IsLocked refreshes even during
        /// this class's own edits. A change made from outside with at least one entry rebuilds the
        /// view models and saves, without waiting for either.
        /// </summary>
        private void InFileSystem_SettingsChanged(object sender, DynamicSettingCollection.SettingsChangedEventArgs e)
        {
            if (!ReferenceEquals(InFileSystem.Definition.Settings, sender))
                throw new ArgumentException("Unexpected sender.", nameof(sender));

            if (e.SettingChanges.ContainsKey(DynamicSettingInfo.Key.Locked))
                OnPropertyChanged(nameof(IsLocked));

            if (IsUpdating) return;

            if (e.SettingChanges.Count <= 0) return;

            // update (fire and forget)
            RunOrStartWriteTask(() =>
            {
                ResetDeviceSettings();
                _ = SaveAsync();
            });
        }

        /// <summary>
        /// When the device's list no longer contains OnDevice, clears OnDevice inside a write task,
        /// and the setter raises Deleted with the Device type.
        /// </summary>
        private void Device_Profiles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!ReferenceEquals(Device.Profiles, sender))
                throw new ArgumentException("Unexpected sender.", nameof(sender));

            if (IsSavedToDevice &&
                !Device.Profiles.Contains(OnDevice))
                _ = RunOrStartWriteTask(() => OnDevice = null);
        }

        /// <summary>
        /// Only a profile that had been saved reacts when it leaves the managed collection.
        /// WasSaved is cleared before OnDeleted, so the file-system deletion event fires once, and
        /// OnDeleted's check that the file copy is no longer saved must hold by then.
        /// </summary>
        private void Connect_Profiles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!ReferenceEquals(_eza.Connect.Profiles[Device.Type], sender))
                throw new ArgumentException("Unexpected sender.", nameof(sender));

            if (WasSaved &&
                !_eza.Connect.Profiles[Device.Type].Contains(InFileSystem))
                RunOrStartWriteTask(() =>
                {
                    WasSaved = false;
                    OnDeleted(DeletedEventArgs.DeletionType.FileSystem);
                });
        }

        /// <summary>
        /// Reads and parses the XML on a thread-pool thread. Imported settings carry only a key and
        /// typed value until the constructor's ResetDeviceSettings joins them with the device's
        /// descriptions. The result is not paired with a device profile and is not saved to disk.
        /// IOException and XmlException are logged and yield null; other exceptions propagate.
        /// </summary>
        public static async Task<DynamicSettingProfile> CreateFromImportAsync(EZAnything ezAnything, DeviceCommunicator deviceCommunicator, String filePath)
        {
            if (ezAnything == null)
                throw new ArgumentNullException(nameof(ezAnything));
            if (deviceCommunicator == null)
                throw new ArgumentNullException(nameof(deviceCommunicator));
            if (filePath == null)
                throw new ArgumentNullException(nameof(filePath));

            try
            {
                var imported = await Task.Run(() =>
                {
                    using (var stream = File.OpenRead(filePath))
                        return PersistentProfile.ProfileFile.CreateFromXml(stream);
                }).ConfigureAwait(continueOnCapturedContext: false);

                // The imported DateModified becomes the new definition's date, and the imported
                // UniqueID is cast to the profile ID type.
                return new DynamicSettingProfile(ezAnything, deviceCommunicator, ezAnything.Connect.Profiles.CreateManagedProfile(deviceCommunicator.Device.Type, new EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile((EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile.ID)imported.UniqueID, imported.DateModified, imported.Name, imported.Settings.Select(ps => new EZDynamicSetting(new DynamicSettingInfo(ps.UniqueKey, ps.AsDataTypeValue()))))));
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException)
            {
                Console.WriteLine($"Error: Could not import {nameof(DynamicSettingProfile)} from \"{filePath}\".");
                Console.WriteLine(ex);
            }

            return null;
        }

        /// <summary>
        /// Pairs a managed profile with the device profile carrying its UniqueID, if any. The
        /// device date is loaded first only when a conflict is possible, and the result is
        /// constructed inside QueryDevice.
        /// </summary>
        public static Task<DynamicSettingProfile> CreateFromManagedAsync(EZAnything ezAnything, DeviceCommunicator deviceCommunicator, ManagedProfile profile)
        {
            if (ezAnything == null)
                throw new ArgumentNullException(nameof(ezAnything));
            if (deviceCommunicator == null)
                throw new ArgumentNullException(nameof(deviceCommunicator));
            if (profile == null)
                throw new ArgumentNullException(nameof(profile));

            return deviceCommunicator.QueryDevice(async device =>
            {
                // conflicts may apply if the date on device and the definition date are not the same
                var onDevice = await GetMatchingFrom(device, profile.Definition).ConfigureAwait(continueOnCapturedContext: false);

                // Use full date but only if relevant
                var defAsync = await EnsureConflictDateDownloaded(profile.Definition, onDevice).ConfigureAwait(continueOnCapturedContext: false);

                return new DynamicSettingProfile(ezAnything, deviceCommunicator, profile, defAsync);
            });
        }

        // Vocabulary: Device Only (file system of device is the only thing known about it)
        public static async Task<DynamicSettingProfile> CreateFromDeviceOnlyAsync(EZAnything ezAnything, DeviceCommunicator deviceCommunicator, EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile profile)
        {
            if (ezAnything == null)
                throw new ArgumentNullException(nameof(ezAnything));
            if (deviceCommunicator == null)
                throw new ArgumentNullException(nameof(deviceCommunicator));
            if (profile == null)
                throw new ArgumentNullException(nameof(profile));

            // A profile that is not lazy is passed both as the source of the managed profile and
            // as the device copy.
            var managedDefinition = profile;
            // Need a second copy anyway, so only copy this if it is lazy (specifically)
            if (managedDefinition is LazySettingProfile lazy)
                managedDefinition = new EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile(lazy.UniqueID, DateTimeOffset.Now, await lazy.AsyncName.ConfigureAwait(continueOnCapturedContext: false));

            return await deviceCommunicator.QueryDevice(device => new DynamicSettingProfile(ezAnything, deviceCommunicator, ezAnything.Connect.Profiles.CreateManagedProfile(deviceCommunicator.Device.Type, managedDefinition), profile)).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Builds an unsaved profile with a generated ID, the current time, the name "New Profile",
        /// and one setting for each entry in the device's ProfileSettings; nothing is written to
        /// disk or to the device.
        /// </summary>
        public static Task<DynamicSettingProfile> CreateNewAsync(EZAnything ezAnything, DeviceCommunicator deviceCommunicator)
        {
            if (ezAnything == null)
                throw new ArgumentNullException(nameof(ezAnything));
            if (deviceCommunicator == null)
                throw new ArgumentNullException(nameof(deviceCommunicator));

            return deviceCommunicator.QueryDevice(device => new DynamicSettingProfile(ezAnything, deviceCommunicator, ezAnything.Connect.Profiles.CreateManagedProfile(device.Type, new EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile(EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile.ID.Generate(), DateTimeOffset.Now, NAME_PROFILE_NEW, device.ProfileSettings.Select(setting => new EZDynamicSetting((DynamicSettingInfo)setting))))));
        }

        public static Task<IEnumerable<DynamicSettingProfile>> CreateAllForAsync(EZAnything ezAnything, DeviceCommunicator deviceCommunicator)
        {

            if (ezAnything == null)
                throw new ArgumentNullException(nameof(ezAnything));
            if (deviceCommunicator == null)
                throw new ArgumentNullException(nameof(deviceCommunicator));

            // Wraps every managed profile for the device type, removing each matched device
            // profile from a pending list, and then wraps the device profiles left over. For
            // example, with 3 device profiles and 2 managed ones, one of which matches, the result
            // is 2 managed wrappers plus 2 device-only wrappers, 4 in all.
            return deviceCommunicator.QueryDevice(async device =>
            {
                var capacityDevice = device.Profiles.Count + 1; // active profile can always exist, even if not in a collection
                var capacityCreated = ezAnything.Connect.Profiles[device.Type].Count + capacityDevice;

                var createdProfiles = new List<DynamicSettingProfile>(capacityCreated);
                var deviceProfiles = new List<EZMetrology.EZAnything.Data.SettingProfiles.SettingProfile>(capacityDevice);
                deviceProfiles.AddRange(device.Profiles);

                // The device's profile names are initialized before any wrapper is built; the
                // result of the call is discarded.
                _ = await device.Profiles.InitializeNamesAsync().ConfigureAwait(continueOnCapturedContext: false);

                // Merge composite into a single picture (which ones were already created)
                foreach (var fileSystemProfile in ezAnything.Connect.Profiles[device.Type])
                {
                    // A wrapper is built for each managed profile whether or not the device holds
                    // a matching copy.
                    var profile = await CreateFromManagedAsync(ezAnything, deviceCommunicator, fileSystemProfile).ConfigureAwait(continueOnCapturedContext: false);

                    // already matched with a device profile
                    if (profile.OnDevice != null)
                        _ = deviceProfiles.Remove(profile.OnDevice);

                    // Every managed profile is included, paired or not.
                    createdProfiles.Add(profile);
                }

                // create new copies of those not in file system
                foreach (var deviceProfile in deviceProfiles)
                {
                    // Propagation issues: May have been removed by a different process since enumeration
                    if (!device.Profiles.Contains(deviceProfile))
                        continue;

                    createdProfiles.Add(await CreateFromDeviceOnlyAsync(ezAnything, deviceCommunicator, deviceProfile).ConfigureAwait(continueOnCapturedContext: false));
                }

                return (IEnumerable<DynamicSettingProfile>)createdProfiles;
            });
        }

        /// <summary>
        /// Detaches the five handlers the constructor attached, using the stored collections,
        /// before the base class disposes.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                _inFileSystem.PropertyChanged -= InFileSystem_PropertyChanged;
                _inFileSystem.Definition.PropertyChanged -= InFileSystem_Definition_PropertyChanged;
                _inFileSystem.Definition.Settings.SettingsChanged -= InFileSystem_SettingsChanged;

                _deviceProfilesINCC.CollectionChanged -= Device_Profiles_CollectionChanged;
                _connectProfilesINCC.CollectionChanged -= Connect_Profiles_CollectionChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Carries which copy vanished, so listeners can tell a disk deletion from a device
        /// deletion.
        /// </summary>
        public class DeletedEventArgs : DeviceSettingProfile.DeletedEventArgs
        {
            /// <summary>
            /// Hides the base Profile with a typed one; the cast holds because the only constructor
            /// takes a DynamicSettingProfile.
            /// </summary>
            new public DynamicSettingProfile Profile => (DynamicSettingProfile)base.Profile;

            public DeletionType Type
            {
                get;
            }

            public DeletedEventArgs(DynamicSettingProfile profile, DeletionType type) : base(profile) => Type = type;

            public enum DeletionType
            {
                FileSystem,
                Device
            }
        }

        /// <summary>
        /// Result of UpdateSettingProfile: Value means changed in place, Add means a new key, and
        /// Replace means the key's data type changed and its setting was swapped.
        /// </summary>
        private enum UpdateAction
        {
            Value,
            Add,
            Replace
        }

        /// <summary>
        /// Bridges one DeviceSetting view model to one key of this profile: it reads from the file
        /// definition and writes through UpdateOrAddAsync.
        /// </summary>
        private class ValueRouter : EZMetrology.MVVM.BindableBase, DeviceSetting.IValueRouter, IDisposable
        {
            private readonly DynamicSettingProfile _profile;
            private readonly DynamicSettingInfo.Key _settingKey;

            public Object Value
            {
                // read from profile
                get => _profile.InFileSystem.Definition.Settings[_settingKey].Value;
                // An equal value, or null when the value is already null, returns without any
                // update. Otherwise the update is started and not awaited, and PropertyChanged for
                // Value is raised when it finishes, whether it succeeded or failed, on the thread
                // that completed it.
                set
                {
                    // Equals compares the setting (Value) if the input is not a valueType
                    if (Value?.Equals(value) ?? value == null) return;

                    // fire and forget asynchronous.
                    _ = _profile.UpdateOrAddAsync(_settingKey, value).ContinueWith(_ => OnPropertyChanged(nameof(Value)), TaskContinuationOptions.ExecuteSynchronously);
                }
            }

            public ValueRouter(DynamicSettingProfile profile, DynamicSettingInfo.Key settingKey)
            {
                _profile = profile ?? throw new ArgumentNullException(nameof(profile));
                _settingKey = settingKey;
            }

            #region IDisposable Support

            private Boolean disposedValue = false;

            /// <summary>
            /// Only records that disposal happened; this class holds nothing to release.
            /// </summary>
            protected virtual void Dispose(Boolean disposing)
            {
                if (!disposedValue)
                {
                    if (disposing)
                    {
                    }

                    disposedValue = true;
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }
    }
}
