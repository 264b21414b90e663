/*
 * Manages one device at a time through the EZAConnect connection object. It discovers devices,
 * connects over a wired or wireless transport, and loads the device's settings, firmware images,
 * setting profiles and latch-detect manager into UI-bound collections, then unloads them in
 * reverse order. Most public operations come as a pair: a CanX check, which returns false or
 * throws when shouldThrow is true, and an async X that calls that check with shouldThrow set to
 * true before doing any work. The checks share state: CurrentState flags, CurrentProfileState, and
 * the "in progress" references (ActiveDeviceReboot, ActiveFirmwareInstallation,
 * ActiveLatchDetectSession, ApplyingLatchDetectSettings), each of which blocks the other
 * operations while it is set. Changes to bound collections go through the WPF dispatcher, and
 * while a profile is active each general setting's value is routed through a ProfileValueRouter.
 */
using EZMetrology;
using EZMetrology.DRM;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.EZAnything.Data.MessageBuilders;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.EZAnything.Utils;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using MyPod.Enums;
using MyPod.Extensions;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;
using MyPod.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using DynamicSetting = MyPod.Model.DeviceSettings.DynamicSetting;
using ErrorEventArgs = EZMetrology.EZAnything.ErrorEventArgs;

namespace MyPod.Model
{
    /// <summary>
    /// The wait handlers further down subscribe to this object's own PropertyChanged and match on
    /// property names. They therefore depend on the private setters below announcing each change
    /// through SetValue or OnPropertyChanged.
    /// </summary>
    public sealed class DeviceConfigModel : BindableBase
    {
        private const string DOWNLOADCENTER_BASEPATH = @"C:\Users\Public\Documents\EZMetrology\Updater\";
        /// <summary>
        /// The {0} placeholder is filled with the configuring device's DeviceType in
        /// ConfigureKnownDevice, so each device type has its own image folder.
        /// </summary>
        private const string FIRMWARE_DIRFORMAT = @"C:\Users\Public\Documents\EZMetrology\Updater\{0}\Downloads\";
        /// <summary>
        /// The same filter is used by the directory watcher and by the enumeration in
        /// RefreshAvailableFirmwareImages, so the watched files and the listed files stay in step.
        /// </summary>
        private const string FIRMWARE_FILTER = "*.ezi";
        private const string PROFILE_DIRFORMAT = "{0}\\Profiles\\{1}";

        /// <summary>
        /// Waiting and Configuring are the two resting states. Starting and stopping steps either
        /// stand alone (Connecting, the Unloading steps, Disconnecting) or are ORed with
        /// Configuring (the Loading steps). For example, Configuring | LoadingFirmware is 2 | 16 =
        /// 18, which shares the 16 bit with Changing, while plain Configuring (2) shares no bit
        /// with it.
        /// </summary>
        [Flags]
        public enum ConfiguringState
        {
            //Default, and not configuring a device.
            Invalid = 0,
            /// <summary>
            /// Set after construction, after each StopConfiguringDevice, and briefly around
            /// reconnects so that ConfigureKnownDevice's guard, which rejects Changing bits, lets
            /// the call through.
            /// </summary>
            Waiting = 1 << 0,
            /// <summary>
            /// Alone, this marks a device that is fully loaded; the Loading sub-states are combined
            /// with it while ConfigureKnownDevice runs.
            /// </summary>
            Configuring = 1 << 1,

            //Waiting sub states.
            Connecting = 1 << 2,

            //Configuring sub states.
            LoadingSettings = 1 << 3,
            /// <summary>
            /// Combined with Configuring while the firmware folder is located, watched and scanned.
            /// </summary>
            LoadingFirmware = 1 << 4,
            /// <summary>
            /// Combined with Configuring while RefreshAvailableProfiles builds the profile list.
            /// </summary>
            LoadingProfiles = 1 << 5,

            //Stopping sub states.
            UnloadingProfiles = 1 << 6,
            /// <summary>
            /// Set while the firmware watcher is disposed and AvailableFirmware is cleared.
            /// </summary>
            UnloadingFirmware = 1 << 7,
            /// <summary>
            /// Set while the latch manager and both settings collections are released.
            /// </summary>
            UnloadingSettings = 1 << 8,
            /// <summary>
            /// Set while the device disconnect tasks are awaited; ConfiguringDevice is only cleared
            /// after them.
            /// </summary>
            Disconnecting = 1 << 9,

            /// <summary>
            /// Evaluates to 3, the union of the two resting bits.
            /// </summary>
            Stable = Waiting | Configuring,
            /// <summary>
            /// Evaluates to 4 | 8 | 16 | 32 = 60, every bit used while a device is being brought
            /// up.
            /// </summary>
            Starting = Connecting | LoadingSettings | LoadingFirmware | LoadingProfiles,
            /// <summary>
            /// Evaluates to 64 | 128 | 256 | 512 = 960. EZAConnect_Disconnected tests against it so
            /// that it does not start a second stop while one is under way.
            /// </summary>
            Stopping = UnloadingProfiles | UnloadingFirmware | UnloadingSettings | Disconnecting,
            /// <summary>
            /// Evaluates to 1020, every sub-state bit. ConfiguringDeviceIsChanging tests
            /// CurrentState against this mask, and almost every guard refuses to run while it
            /// reports true.
            /// </summary>
            Changing = Starting | Stopping
        }

        /// <summary>
        /// Only Activating counts as busy: ActiveProfileIsChanging compares for equality, so
        /// Inactive and Active both let other operations proceed.
        /// </summary>
        [Flags]
        public enum ProfilingState
        {
            Invalid = 0,
            Inactive = 1 << 0,
            Activating = 1 << 1,
            Active = 1 << 2,
            /// <summary>
            /// Evaluates to 1 | 4 = 5.
            /// </summary>
            Stable = Inactive | Active
        }

        //BEGIN: static members
        private static bool IsSupported(DeviceType deviceType)
        {
            // Acts as the filter that decides which devices reported by EZAConnect appear in
            // AvailableDevices; any other type, including Unknown, is left out there.
            switch (deviceType)
            {
                case DeviceType.MyPod: 
                case DeviceType.MyPodAPlus:
                    return true;

                default:
                    return false;
            }
        }
        //END: static members

        private Connect EZAConnect { get; }
        /// <summary>
        /// Source of the license features applied in the constructor and again on every key change.
        /// </summary>
        private ProductChecker ProductChecker { get; }
        /// <summary>
        /// Set per device in ConfigureKnownDevice from FIRMWARE_DIRFORMAT and set to null again in
        /// StopConfiguringDevice.
        /// </summary>
        private DirectoryInfo FirmwareDirectory { get; set; }
        /// <summary>
        /// Only created when the firmware folder exists. It is disposed and set to null on stop,
        /// hence the null-conditional Dispose there.
        /// </summary>
        private FileSystemWatcher FileSystemWatcher { get; set; }
        private SerialPortService SerialPortService { get; set; }

        private ConfiguringState _currentState;
        private ObservableCollection<System.Threading.Tasks.Task> _searchTasks;
        private EZSimpleDevice _configuringDevice;
        private EZSimpleDevice _lastKnownDevice;
        private ObservableCollection<EZSimpleDevice> _availableDevices;
        private DeviceReboot _activeDeviceReboot;
        private ObservableCollection<DeviceSetting> _generalSettings;
        private ObservableCollection<DeviceSetting> _factorySettings;
        private FirmwareInstallation _activeFirmwareInstallation;
        private ObservableCollection<Firmware> _availableFirmware;
        private ProfilingState _currentProfileState;
        private DeviceSettingProfile _activeProfile;
        private ProfileCollection _availableProfiles;
        private LatchDetectManager _latchDetectManager;
        private bool _applyingLatchDetectSettings;
        private LatchDetectSession _activeLatchDetectSession;
        private bool _featuresContainsFactoryKey;

        public ConfiguringState CurrentState { get => _currentState; private set => SetValue(ref _currentState, value); }

        //Useful properties that don't need to be bound to the UI
        private bool SearchingForAvailableDevices => SearchTasks.Count > 0;
        /// <summary>
        /// RunSearchTask adds a task here on the dispatcher thread and removes it when the search
        /// ends, so a non-empty collection means a search is running; CanSearchDevice and
        /// SearchingForAvailableDevices read its count.
        /// </summary>
        public ObservableCollection<System.Threading.Tasks.Task> SearchTasks { get => _searchTasks; private set => SetValue(ref _searchTasks, value); }

        //Useful properties that don't need to be bound to the UI
        private bool ConfiguringDeviceIsChanging => CurrentState.HasFlagAny(ConfiguringState.Changing);
        /// <summary>
        /// Non-null from the moment ConfigureKnownDevice has connected until the end of
        /// StopConfiguringDevice. Starting a configuration requires it to be null, and most other
        /// operations require it to be set.
        /// </summary>
        public EZSimpleDevice ConfiguringDevice { get => _configuringDevice; private set => SetValue(ref _configuringDevice, value); }
        /// <summary>
        /// The getter validates as well as returning the value. When nothing is remembered it picks
        /// the first available device marked PreviouslyConnected, and when the remembered device
        /// has left AvailableDevices it clears it. Because of this, merely reading the property can
        /// raise a change notification.
        /// </summary>
        public EZSimpleDevice LastKnownDevice
        {
            get
            {
                // After a clear to null, the next read runs this branch again and may pick another
                // previously connected device.
                if (_lastKnownDevice is null)
                    SetValue(ref _lastKnownDevice, AvailableDevices.FirstOrDefault(d => d.PreviouslyConnected));
                else if (!AvailableDevices.Contains(_lastKnownDevice))
                    SetValue(ref _lastKnownDevice, null);

                return _lastKnownDevice;
            }
            // Writes from EZAConnect_PropertyChanged and RePairDevice go through SetValue, so
            // bindings see the new device.
            private set => SetValue(ref _lastKnownDevice, value);
        }
        /// <summary>
        /// Filled only by syncing with EZAConnect.Devices filtered through IsSupported, on the
        /// dispatcher thread.
        /// </summary>
        public ObservableCollection<EZSimpleDevice> AvailableDevices { get => _availableDevices; private set => SetValue(ref _availableDevices, value); }

        //BEGIN: Reboot properties
        private bool DeviceRebootInProgress => ActiveDeviceReboot != null;
        /// <summary>
        /// Non-null only while RebootConfiguringDevice runs. It is also passed to
        /// TryWaitRebootDevice as the progress sink, and its Device is used afterwards to
        /// reconfigure.
        /// </summary>
        public DeviceReboot ActiveDeviceReboot { get => _activeDeviceReboot; private set => SetValue(ref _activeDeviceReboot, value); }
        //END: Reboot properties

        public ObservableCollection<DeviceSetting> GeneralSettings { get => _generalSettings; private set => SetValue(ref _generalSettings, value); }
        /// <summary>
        /// Filled by LoadSettings from the device's factory group, and cleared and disposed in
        /// StopConfiguringDevice.
        /// </summary>
        public ObservableCollection<DeviceSetting> FactorySettings { get => _factorySettings; private set => SetValue(ref _factorySettings, value); }

        //BEGIN: Firmware Installation properties
        private bool FirmwareInstallationInProgress => ActiveFirmwareInstallation != null;
        /// <summary>
        /// Set for the duration of InstallFirmwareOntoConfiguringDevice. It is used as the progress
        /// reporter for both the update and the following reboot, and its becoming null is the
        /// signal FirmwareInstallationWaitForStoping waits for.
        /// </summary>
        public FirmwareInstallation ActiveFirmwareInstallation { get => _activeFirmwareInstallation; private set => SetValue(ref _activeFirmwareInstallation, value); }
        /// <summary>
        /// Synced from the firmware folder by RefreshAvailableFirmwareImages; it stays empty when
        /// the device type has no folder.
        /// </summary>
        public ObservableCollection<Firmware> AvailableFirmware { get => _availableFirmware; private set => SetValue(ref _availableFirmware, value); }
        //END: Firmware Installation properties

        //BEGIN: Profile properties
        public ProfilingState CurrentProfileState { get => _currentProfileState; private set => SetValue(ref _currentProfileState, value); }

        //Useful properties that don't need to be bound to the UI
        private bool ActiveProfileIsChanging => CurrentProfileState == ProfilingState.Activating;

        /// <summary>
        /// Switching profiles rewires every general setting: routers built for the old profile are
        /// removed first, then routers for the new one are built, so no setting keeps writing into
        /// a profile that is no longer active.
        /// </summary>
        public DeviceSettingProfile ActiveProfile
        {
            // Read by StopConfiguringDevice, ResetToDefault and ApplyLatchSettings to decide
            // whether values go into the profile or straight to the device.
            get => _activeProfile;
            // Private, but ProfileCollection, as a nested class, also assigns null here when the
            // active profile is removed, replaced or cleared from the list.
            private set
            {
                // Reassigning the same profile does nothing and raises no notification.
                if (_activeProfile == value) return;

                // The reset must run while _activeProfile still holds the old profile, so that the
                // old routers are disposed before anything new is built.
                if (_activeProfile != null)
                {
                    //Restore GeneralSettings to no longer route through profile settings
                    ResetProfileValueRouters();
                }

                // RefreshProfileValueRouters reads _activeProfile and throws when it is null, so
                // the field has to be assigned before that call.
                _activeProfile = value;  //IMPORTANT: order of operations

                // Assigning null skips this branch, which leaves every general setting on its
                // original router.
                if (_activeProfile != null)
                {
                    //Wrap GeneralSettings with new value wrapper
                    RefreshProfileValueRouters();
                }

                // Raised by hand because this setter does not go through SetValue.
                OnPropertyChanged(nameof(ActiveProfile));
            }
        }

        /// <summary>
        /// The cast means only a ProfileCollection can be assigned; any other ObservableCollection
        /// causes an InvalidCastException.
        /// </summary>
        public ObservableCollection<DeviceSettingProfile> AvailableProfiles { get => _availableProfiles; private set => SetValue(ref _availableProfiles, (ProfileCollection)value); }
        //END: Profile properties

        //BEGIN: Latch setting properties
        public LatchDetectManager LatchDetectManager { get => _latchDetectManager; private set => SetValue(ref _latchDetectManager, value); }

        //Useful properties that don't need to be bound to the UI
        private bool DeviceSupportsLatchDetect => LatchDetectManager != null;
        /// <summary>
        /// True from the start of ApplyLatchSettings until the device reports no pending setting
        /// writes. Nearly every guard refuses to run while it is set.
        /// </summary>
        public bool ApplyingLatchDetectSettings { get => _applyingLatchDetectSettings; private set => SetValue(ref _applyingLatchDetectSettings, value); }
        /// <summary>
        /// Backed by ActiveLatchDetectSession being non-null, which spans the gap between
        /// StartLatchSettingsSession and EndLatchSettingsSession.
        /// </summary>
        private bool LatchDetectSessionInProgress => ActiveLatchDetectSession != null;
        /// <summary>
        /// Set to null in EndLatchSettingsSession; LatchSessionWaitForStoping listens for exactly
        /// that change.
        /// </summary>
        public LatchDetectSession ActiveLatchDetectSession { get => _activeLatchDetectSession; private set => SetValue(ref _activeLatchDetectSession, value); }
        //END: Latch setting properties

        //BEGIN: Features properties
        public bool FeaturesContainsFactoryKey
        {
            get
            {
                // Computed from Features on every read, so ApplyLicenseFeatures raises its change
                // notification explicitly after updating the features.
                if (Features[ConfigFeatures.FactorySettings] != null && Features[ConfigFeatures.FactorySettings].IsEnabled)
                    return true;
                else
                    return false;
            }

            set => SetValue(ref _featuresContainsFactoryKey, value);
        }
        /// <summary>
        /// Indexed by ConfigFeatures in every guard. A disabled ConfigureDevice, DeviceSettings,
        /// InstallFirmware or SettingProfiles feature blocks the operations that check it.
        /// </summary>
        public FeatureSet<ConfigFeatures> Features { get; } = new FeatureSet<ConfigFeatures>();
        //END: Features properties

        private bool _deviceWasWired = false;

        /// <summary>
        /// The constructor needs a running WPF Application, because the search started at its end
        /// adds to SearchTasks through Application.Current.Dispatcher.
        /// </summary>
        public DeviceConfigModel(ProductChecker productChecker)
        {
            // A null checker is rejected immediately, before any collection or log file is
            // touched.
            ProductChecker = productChecker ?? throw new ArgumentNullException(nameof(productChecker));
            EZAConnect = new Connect(false, false, false, ProductChecker, false);
            // All collections are created before any event is subscribed, so the handlers never
            // find them null.
            SearchTasks = new ObservableCollection<System.Threading.Tasks.Task>();
            AvailableDevices = new ObservableCollection<EZSimpleDevice>();
            AvailableFirmware = new ObservableCollection<Firmware>();
            // The collection holds a reference to this model so it can clear ActiveProfile when
            // the active entry is removed.
            AvailableProfiles = new ProfileCollection(this);
            GeneralSettings = new ObservableCollection<DeviceSetting>();
            FactorySettings = new ObservableCollection<DeviceSetting>();

            SerialPortService = new SerialPortService();

            // CreateText truncates an existing file or creates a new one, and Close releases the
            // handle at once. It throws if the Logging folder under the application path does not
            // exist.
            System.IO.File.CreateText(EZMetrology.Data.Settings.AppFullPath + @"\Logging\CommunicationLog.txt").Close();
            System.IO.File.CreateText(EZMetrology.Data.Settings.AppFullPath + @"\Logging\EZAnythingConsole.txt").Close();
            // File.Delete does nothing when the file is missing, but it still throws if the folder
            // itself is missing.
            System.IO.File.Delete(EZMetrology.Data.Settings.AppFullPath + @"\Logging\DevicePrint.txt");

            // The initial license is applied before OnKeyChanged is subscribed, so the two paths
            // never overlap during construction.
            ApplyLicenseFeatures(ProductChecker.GetProductFeatures().Cast<MyPodFeature>().ToList());

            //Subscribe to events
            ProductChecker.OnKeyChanged += ProductChecker_OnKeyChanged;

            // Only the Devices property is acted on in this handler; it keeps AvailableDevices in
            // step with the connection object.
            EZAConnect.PropertyChanged += EZAConnect_PropertyChanged;
            EZAConnect.Ready += EZAConnect_Ready;
            EZAConnect.SessionEnd += EZAConnect_SessionEnd;
            EZAConnect.Error += EZAConnect_Error;
            EZAConnect.Disconnected += EZAConnect_Disconnected;
            // Measurements are re-raised to OnMeasurement subscribers through
            // OnMeasurementRecieved.
            EZAConnect.Measurement += EZAConnect_Measurement;

            #region Configuration setups
            // Both state machines start in their resting states, so the first guards pass.
            CurrentState = ConfiguringState.Waiting;
            CurrentProfileState = ProfilingState.Inactive;
            #endregion

            EZAConnect.SavedDevicesLoad("");
            // The returned task is not awaited, so the constructor returns while the Bluetooth
            // search runs. Devices that are found reach AvailableDevices through
            // EZAConnect_PropertyChanged.
            RunSearchTask(AutomaticSearchWirelessTask);
        }

        private async Task AutomaticConfigureWiredTask()
        {
            var connectCandidates = EZAConnect.Devices.Where(d => IsSupported(d.Type) || d.Type == DeviceType.Unknown);
            var comPorts = COMPortService.GetAvailableNonBluetoothCOMPortAddresses();

            foreach (var device in connectCandidates.Where(d => comPorts.Contains(d.COMPortAddress)))
            {
                bool configured = await TryWaitConnectToDevice(device, ConnectionTypes.COMPort) && CanConfigureKnownDevice(device);

                if (configured)
                    configured = await ConfigureKnownDevice(device);

                if (configured)
                    break;
            }
        }

        private async Task AutomaticSearchWiredTask()
        {
            foreach (var comPort in COMPortService.GetAvailableNonBluetoothCOMPortAddresses())
            {
                var device = await TryWaitConnectToAddress(comPort, ConnectionTypes.COMPort);

                if (device != null)
                {
                    EZAConnect.Select(device).Disconnect();
                }
            }
        }

        /// <summary>
        /// Runs on the thread pool through RunSearchTask. Results arrive only through the Devices
        /// change event, not through the returned task.
        /// </summary>
        private async Task AutomaticSearchWirelessTask()
        {
            await EZAConnect.SearchForBluetoothDevices();
        }

        /// <summary>
        /// Wraps a search in a TaskCompletionSource whose task is listed in SearchTasks for the
        /// whole run. The search body runs on the thread pool, and any exception it throws is
        /// stored in the returned task instead of escaping the async lambda.
        /// </summary>
        private System.Threading.Tasks.Task RunSearchTask(Func<System.Threading.Tasks.Task> taskMethod)
        {
            var searchTcs = new TaskCompletionSource<object>();

            // Invoke returns once the async lambda reaches its first await, so the caller receives
            // the task while the search is still running. The Add and Remove calls both execute on
            // the dispatcher thread that owns SearchTasks.
            Application.Current.Dispatcher.Invoke(async () =>
            {
                SearchTasks.Add(searchTcs.Task);

                try
                {
                    await System.Threading.Tasks.Task.Run(taskMethod);
                    // The task completes before the Remove below runs, so a continuation on the
                    // returned task may still find it listed in SearchTasks.
                    searchTcs.SetResult(null);
                }
                catch (Exception ex)
                {
                    searchTcs.SetException(ex);
                }

                SearchTasks.Remove(searchTcs.Task);
            });

            return searchTcs.Task;
        }

        /// <summary>
        /// Duplicates are dropped here. ApplyLicenseFeatures also de-duplicates after prepending
        /// None.
        /// </summary>
        private void ProductChecker_OnKeyChanged(object sender, LicenseChangedEventArgs e) => ApplyLicenseFeatures(e.NewFeatures.Cast<MyPodFeature>().Distinct().ToList());

        /// <summary>
        /// Translates license features into the Features switches. Every switch is written on each
        /// call, so a feature taken away by a new key is turned off again.
        /// </summary>
        private void ApplyLicenseFeatures(ICollection<MyPodFeature> features)
        {
            // Because None is always prepended, the Contains check below is always true, so the
            // four basic features are enabled for every license and only FactorySettings depends
            // on its contents.
            features = features.Prepend(MyPodFeature.None).Distinct().ToList();

            if (features.Contains(MyPodFeature.None))
            {
                Features[ConfigFeatures.ConfigureDevice].IsEnabled = true;
                Features[ConfigFeatures.DeviceSettings].IsEnabled = true;
                Features[ConfigFeatures.InstallFirmware].IsEnabled = true;
                Features[ConfigFeatures.SettingProfiles].IsEnabled = true;
            }
            else
            {
                Features[ConfigFeatures.ConfigureDevice].IsEnabled = false;
                Features[ConfigFeatures.DeviceSettings].IsEnabled = false;
                Features[ConfigFeatures.InstallFirmware].IsEnabled = false;
                Features[ConfigFeatures.SettingProfiles].IsEnabled = false;
            }

            // The factory settings view follows the EngineeringTools feature alone.
            if (features.Contains(MyPodFeature.EngineeringTools))
            {
                Features[ConfigFeatures.FactorySettings].IsEnabled = true;
            }
            else
            {
                Features[ConfigFeatures.FactorySettings].IsEnabled = false;
            }
            // Notifies bindings of the computed FactorySettings flag, which has no backing field
            // of its own to trigger SetValue.
            OnPropertyChanged(nameof(FeaturesContainsFactoryKey));
        }

        private void EZAConnect_SessionEnd(object sender, SessionEndEventArgs e)
        {
        }

        private void EZAConnect_Error(object sender, ErrorEventArgs e)
        {
        }

        private void EZAConnect_Ready(object sender, ReadyEventArgs e)
        {
        }

        /// <summary>
        /// Re-raises the measurement with the original sender preserved.
        /// </summary>
        private void EZAConnect_Measurement(object sender, MeasurementEventArgs e) => OnMeasurementRecieved(sender, e);

        /// <summary>
        /// The Devices change can be raised off the UI thread, so the sync is posted to the
        /// dispatcher, where AvailableDevices is owned.
        /// </summary>
        private void EZAConnect_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(EZAConnect.Devices):
                    Application.Current.Dispatcher.InvokeAsync(() =>
                    {
                        // Only supported device types are kept; Unknown and other types reported
                        // by EZAConnect never appear in AvailableDevices.
                        AvailableDevices.SyncWith(EZAConnect.Devices.Where(d => IsSupported(d.Type)));
                        // Reading LastKnownDevice first drops a device that is no longer listed,
                        // and the FirstOrDefault then keeps the remembered device only if the same
                        // instance is still present.
                        LastKnownDevice = AvailableDevices.FirstOrDefault(d => d == LastKnownDevice);
                    });
                    break;
            }
        }

        /// <summary>
        /// Reacts only when the device being configured drops. If a long operation is running, the
        /// stop is deferred through a one-shot PropertyChanged handler that waits for that
        /// operation to clear its property. The checks run in order (firmware, then profile, then
        /// latch session), so only the first matching operation is waited on.
        /// </summary>
        private async void EZAConnect_Disconnected(object sender, DisconnectedEventArgs e)
        {
            if (ConfiguringDevice == e.Device)
            {
                // A firmware update reboots the device, and that reboot raises a disconnect;
                // stopping here would break the installation in the middle.
                if (FirmwareInstallationInProgress)
                {
                    //Stop once the installation has finished.
                    PropertyChanged += FirmwareInstallationWaitForStoping;
                }
                else if (ActiveProfileIsChanging)
                {
                    PropertyChanged += ActiveProfileWaitForStabilized;
                }
                else if (LatchDetectSessionInProgress)
                {
                    // The handler is subscribed before the session is ended, because
                    // EndLatchSettingsSession sets ActiveLatchDetectSession to null and that
                    // change is what triggers the stop. Passing false skips the wired reconnect
                    // attempt.
                    PropertyChanged += LatchSessionWaitForStoping;
                    await EndLatchSettingsSession(false);
                }
                else if (!CurrentState.HasFlagAny(ConfiguringState.Stopping))
                {
                    // The non-throwing check is used because this is an event handler; if some
                    // other operation is still busy, the device simply stays configured.
                    if (CanStopConfiguringDevice())
                    {
                        await StopConfiguringDevice();
                    }
                }
            }
        }

        /// <summary>
        /// One-shot handler: it unsubscribes on the first change of ActiveFirmwareInstallation and
        /// then stops configuring. Unsubscribing before the await keeps a later change from
        /// starting a second stop.
        /// </summary>
        private async void FirmwareInstallationWaitForStoping(object @this, PropertyChangedEventArgs pcea)
        {
            // Rejects a PropertyChanged raised for a different sender than this model.
            if (@this != this) throw new ArgumentException("this needs to be this object.", nameof(@this));

            if (pcea.PropertyName == nameof(ActiveFirmwareInstallation))
            {
                PropertyChanged -= FirmwareInstallationWaitForStoping;
                await StopConfiguringDevice();
            }
        }

        /// <summary>
        /// Fires on the first change of CurrentProfileState after the disconnect, which is when
        /// ActivateProfile leaves the Activating state.
        /// </summary>
        private async void ActiveProfileWaitForStabilized(object @this, PropertyChangedEventArgs pcea)
        {
            if (@this != this) throw new ArgumentException("this needs to be this object.", nameof(@this));

            if (pcea.PropertyName == nameof(CurrentProfileState))
            {
                PropertyChanged -= ActiveProfileWaitForStabilized;
                await StopConfiguringDevice();
            }
        }

        /// <summary>
        /// Fires when ActiveLatchDetectSession changes, which EndLatchSettingsSession does by
        /// setting it to null.
        /// </summary>
        private async void LatchSessionWaitForStoping(object @this, PropertyChangedEventArgs pcea)
        {
            if (@this != this) throw new ArgumentException("this needs to be this object.", nameof(@this));

            if (pcea.PropertyName == nameof(ActiveLatchDetectSession))
            {
                PropertyChanged -= LatchSessionWaitForStoping;
                await StopConfiguringDevice();
            }
        }

        /// <summary>
        /// Connects to a device known only by its COM port or IP address and returns it once it is
        /// connected and initialized, or null on error or timeout. The work runs on the thread pool
        /// and blocks there for up to 30 seconds. Other connection types throw
        /// NotImplementedException before any task is started.
        /// </summary>
        private Task<EZSimpleDevice> TryWaitConnectToAddress(string address, ConnectionTypes type)
        {
            switch (type)
            {
                case ConnectionTypes.COMPort:
                case ConnectionTypes.WIFI:
                    break;
                default:
                    throw new NotImplementedException($"Not implemented for {type}.");
            }
            
            return Task.Run(() =>
            {
                // Captured by the local handlers' enclosing lambda and assigned after the connect
                // call below, once the device object exists in EZAConnect.Devices.
                EZSimpleDevice connected = null;
                TaskCompletionSource<object> tcsConnected = new TaskCompletionSource<object>();

                void DeviceReady(object sender, ReadyEventArgs e)
                {
                    // All five conditions must hold, so Ready events for other devices, for other
                    // transports, or for earlier initialization stages are ignored.
                    if (e.Type == ReadyType.Initialized && e.Device != null && e.Device.ConnectionType == type && e.Device.ConnectionStatus == ConnectionStatuses.Connected && e.Device.Status == InitializationStatus.Initialized)
                    {
                        switch (type)
                        {
                            case ConnectionTypes.COMPort:
                                // Several devices may be connecting at once; only the one at this
                                // exact address completes the wait.
                                if (e.Device.COMPortAddress != address)
                                {
                                    return;
                                }
                                break;
                            case ConnectionTypes.WIFI:
                                if (e.Device.IpAddress != address)
                                {
                                    return;
                                }
                                break;
                        }

                        // TrySetResult is used because an error for the same device may already
                        // have completed the source.
                        tcsConnected.TrySetResult(null);

                        EZAConnect.Ready -= DeviceReady;
                        EZAConnect.Error -= DeviceError;
                    }
                }

                void DeviceError(object sender, ErrorEventArgs e)
                {
                    if (e.Device == null || e.Device.ConnectionType != type)
                        return;

                    switch (type)
                    {
                        case ConnectionTypes.COMPort:
                            if (e.Device.COMPortAddress != address)
                            {
                                return;
                            }
                            break;
                        case ConnectionTypes.WIFI:
                            if (e.Device.IpAddress != address)
                            {
                                return;
                            }
                            break;
                    }

                    // Errors without an exception still fault the task, with a generic one, so the
                    // Wait below always throws for a matching error.
                    tcsConnected.TrySetException(e.Exception ?? new Exception("Device Error"));

                    EZAConnect.Error -= DeviceError;
                    EZAConnect.Ready -= DeviceReady;
                }

                // The handlers are attached before the connect call, so a Ready or Error raised
                // immediately cannot be missed.
                EZAConnect.Ready += DeviceReady;
                EZAConnect.Error += DeviceError;
                // Creates a device entry for the address and starts connecting; the entry is then
                // looked up below.
                EZAConnect.CreateAndConnectToUnknownDevice(address, type);

                switch (type)
                {
                    case ConnectionTypes.COMPort:
                        // Single throws if no entry or more than one entry has this port. That
                        // exception escapes the task, and the caller sees a faulted task instead
                        // of null.
                        connected = EZAConnect.Devices.Single(d => d.COMPortAddress == address);
                        break;
                    case ConnectionTypes.WIFI:
                        connected = EZAConnect.Devices.Single(d => d.IpAddress == address);
                        break;
                }

                try
                {
                    // Wait returns false on timeout without throwing, and throws
                    // AggregateException if an error faulted the source.
                    tcsConnected.Task.Wait(30000);
                }
                catch (AggregateException ex)
                {
                    // The message uses the name of ConfigureKnownDevice even though it comes from
                    // this method.
                    Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Error connecting to address {address} on {type}!");
                    Console.WriteLine(tcsConnected.Task.Exception ?? ex);
                    EZAConnect.Select(connected).DisconnectFromDevice();
                    return null;
                }
                catch (ObjectDisposedException ex)
                {
                    Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Task disposed unexpectedly!");
                    Console.WriteLine(ex);
                    EZAConnect.Select(connected).DisconnectFromDevice();
                    return null;
                }

                // On timeout neither handler ran, so they are detached here; on success or error
                // they have already detached themselves.
                if (!tcsConnected.Task.IsCompleted) //IsCompleted is to make sure that the task actually ran before trying Result
                {
                    Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Error connecting to {address} on {type}!");
                    Console.WriteLine("Connection timed out!");

                    EZAConnect.Ready -= DeviceReady;
                    EZAConnect.Error -= DeviceError;
                    EZAConnect.Select(connected).DisconnectFromDevice();

                    return null;
                }
                else
                {
                    // The device is still checked on success, because the status may have changed
                    // between the Ready event and this line.
                    return connected.Status == InitializationStatus.Initialized ? connected : null;
                }
            });
        }

        /// <summary>
        /// Connects a known device over whatever transport it currently uses and reports whether it
        /// ends up initialized. A device that is already connected and initialized returns true at
        /// once, without a task; otherwise the wait blocks a thread-pool thread for up to 30
        /// seconds.
        /// </summary>
        private Task<bool> TryWaitConnectToDevice(EZSimpleDevice device)
        {
            if (device.ConnectionStatus == ConnectionStatuses.Connected && device.Status == InitializationStatus.Initialized) //device is connected and initialized
                return Task.FromResult(true);
            else
                return Task.Run(() =>
                {
                    // A device that EZAConnect no longer lists, compared by serial number, cannot
                    // be connected, so the method returns false without subscribing.
                    if (!EZAConnect.Devices.Any(x => x.SerialNumber == device.SerialNumber))
                    {
                        return false;
                    }

                    var tcsConnected = new TaskCompletionSource<object>();

                    EZAConnect.Ready += DeviceReady;
                    EZAConnect.Error += DeviceError;

                    // If a connection or initialization is already under way, the method only
                    // waits for it instead of starting another one.
                    if (device.ConnectionStatus != ConnectionStatuses.Connecting && device.Status != InitializationStatus.Initializing)
                    {
                        EZAConnect.Select(device).PrepareDeviceToConnect();
                    }

                    try
                    {
                        tcsConnected.Task.Wait(30000);
                    }
                    catch (AggregateException ex)
                    {
                        Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Error connecting to {device.Name}!");
                        Console.WriteLine(tcsConnected.Task.Exception ?? ex);
                        // This disconnect is called without Select, on whichever device the
                        // connection object currently has selected.
                        EZAConnect.DisconnectFromDevice();
                        return false;
                    }
                    catch (ObjectDisposedException ex)
                    {
                        Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Task disposed unexpectedly!");
                        Console.WriteLine(ex);
                        EZAConnect.DisconnectFromDevice();
                        return false;
                    }

                    // A timeout leaves both handlers attached, so they are removed here before
                    // disconnecting.
                    if (!tcsConnected.Task.IsCompleted) //IsCompleted is to make sure that the task actually ran before trying Result
                    {
                        Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Error connecting to {device.Name}!");
                        Console.WriteLine("Connection timed out!");

                        EZAConnect.Ready -= DeviceReady;
                        EZAConnect.Error -= DeviceError;
                        EZAConnect.DisconnectFromDevice();

                        return false;
                    }
                    else
                    {
                        // Returns the device's own status rather than just true, so a device that
                        // fell back out of Initialized after Ready is reported as not connected.
                        return device.Status == InitializationStatus.Initialized;
                    }

                    // Local functions may be declared after the return statements; they are
                    // hoisted and are attached above before PrepareDeviceToConnect runs.
                    void DeviceReady(object sender, ReadyEventArgs e)
                    {
                        // The event is matched by serial number, but the connection state is read
                        // from the caller's device object, which must be the instance EZAConnect
                        // updates.
                        if (e.Type == ReadyType.Initialized && e.Device.SerialNumber == device.SerialNumber && device.ConnectionStatus == ConnectionStatuses.Connected && device.Status == InitializationStatus.Initialized) //device is initialized
                        {
                            tcsConnected.TrySetResult(null);

                            EZAConnect.Ready -= DeviceReady;
                            EZAConnect.Error -= DeviceError;
                        }
                    }

                    void DeviceError(object sender, ErrorEventArgs e)
                    {
                        if (e.Device == null || e.Device.SerialNumber != device.SerialNumber)
                            return;

                        tcsConnected.TrySetException(e.Exception ?? new Exception("Device Error"));

                        EZAConnect.Error -= DeviceError;
                        EZAConnect.Ready -= DeviceReady;
                    }
                });
        }

        /// <summary>
        /// Moves a device onto a specific transport and connects it there. It returns true at once
        /// if the device is already connected that way. If the transport cannot be switched or the
        /// connection fails, it returns false and, where the switch did happen, restores the
        /// previous connection type.
        /// </summary>
        private async Task<bool> TryWaitConnectToDevice(EZSimpleDevice device, ConnectionTypes connectType)
        {
            if (device.ConnectionType == connectType && device.ConnectionStatus == ConnectionStatuses.Connected && device.Status == InitializationStatus.Initialized)
                return true;

            // A device that is active on another transport is disconnected first, because the
            // connection type is only changed once that session has been torn down.
            if (device.ConnectionType != connectType && device.ConnectionStatus != ConnectionStatuses.Disconnecting && device.Status != InitializationStatus.Uninitialized)
            {
                EZAConnect.Select(device).DisconnectFromDevice(false);
                // Waits with Task.Yield until the device reports Uninitialized, with no time
                // limit.
                while (device.Status != InitializationStatus.Uninitialized)
                    await Task.Yield();
            }

            // Saved so that a failed connection on the new transport can switch back.
            var original = device.ConnectionType;
            EZAConnect.Select(device).ChangeConnectionType(connectType);

            // If ChangeConnectionType did not take effect, for example because the transport is
            // not available, the method skips connecting and returns false.
            if (device.ConnectionType == connectType)
            {
                if (await TryWaitConnectToDevice(device))
                {
                    return true;
                }

                // Restores the old type so later reconnect attempts on the original transport
                // start from a consistent state.
                EZAConnect.Select(device).ChangeConnectionType(original);
            }

            return false;
        }

        private Task<bool> TryWaitConfigureDevice(EZSimpleDevice device)
        {
            if (device.DeviceReady)
                return Task.FromResult(true);
            else if (device.Status == InitializationStatus.Uninitialized)
                return Task.FromResult(false);
            else
                return Task.Run(() =>
                {
                    if (!EZAConnect.Devices.Any(x => x.SerialNumber == device.SerialNumber))
                    {
                        return false;
                    }

                    var tcsConfigured = new TaskCompletionSource<object>();

                    EZAConnect.Ready += DeviceReady;
                    EZAConnect.Error += DeviceError;

                    EZAConnect.Select(device).InitialConfigureDevice();

                    try
                    {
                        tcsConfigured.Task.Wait(30000);
                    }
                    catch (AggregateException ex)
                    {
                        Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Error configuring {device.Name}!");
                        Console.WriteLine(tcsConfigured.Task.Exception ?? ex);
                        EZAConnect.DisconnectFromDevice();
                        return false;
                    }
                    catch (ObjectDisposedException ex)
                    {
                        Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Task disposed unexpectedly!");
                        Console.WriteLine(ex);
                        EZAConnect.DisconnectFromDevice();
                        return false;
                    }

                    if (!tcsConfigured.Task.IsCompleted) //IsCompleted is to make sure that the task actually ran before trying Result
                    {
                        Console.WriteLine($"{nameof(ConfigureKnownDevice)}(): Error configuring {device.Name}!");
                        Console.WriteLine("Connection timed out!");

                        EZAConnect.Ready -= DeviceReady;
                        EZAConnect.Error -= DeviceError;
                        EZAConnect.DisconnectFromDevice();

                        return false;
                    }
                    else
                    {
                        return device.DeviceReady;
                    }

                    void DeviceReady(object sender, ReadyEventArgs e)
                    {
                        if (e.Type == ReadyType.Configured && e.Device.SerialNumber == device.SerialNumber && device.DeviceReady) //device is configured
                        {
                            tcsConfigured.TrySetResult(null);

                            EZAConnect.Ready -= DeviceReady;
                            EZAConnect.Error -= DeviceError;
                        }
                    }

                    void DeviceError(object sender, ErrorEventArgs e)
                    {
                        if (e.Device == null || e.Device.SerialNumber != device.SerialNumber)
                            return;

                        tcsConfigured.TrySetException(e.Exception ?? new Exception("Device Error"));

                        EZAConnect.Error -= DeviceError;
                        EZAConnect.Ready -= DeviceReady;
                    }
                });
        }

        /// <summary>
        /// Installs a firmware image and waits, with no time limit, until the installation reports
        /// Finished or the device reports an error. Returns true only on Finished. The installation
        /// object is both the progress sink passed to the update and the event source this wait
        /// listens to.
        /// </summary>
        private Task<bool> TryWaitUpdateFirmware(EZSimpleDevice device, Firmware firmware, FirmwareInstallation installation)
        {
            return Task.Run(() =>
            {
                //Completes only in response to the events raised by UpdateFirmware(...).
                var tcsFirmwareUpdated = new TaskCompletionSource<object>();

                // Both handlers are attached before the update starts, so an immediate Finished or
                // error is not lost.
                installation.ProgressChanged += FirmwareUpdated;
                EZAConnect.Error += DeviceError;

                try
                {
                    // GetFirmwareImage or the update start can throw IOException, which is handled
                    // below; other exceptions fault the returned task.
                    EZAConnect.Select(device).UpdateFirmware(firmware.GetFirmwareImage(), installation.Yield());
                }
                catch (IOException ex)
                {
                    Console.WriteLine($"{nameof(TryWaitUpdateFirmware)}(): Error initializing firmware update for {device.Name}!");
                    Console.WriteLine(ex);

                    // Reports Aborted through the installation, so progress bindings end in a
                    // terminal state instead of waiting forever.
                    installation.GetProgressReporter(device).ReportProgress(ProgressEventArgs.ProgressState.Aborted);

                    return false;
                }

                try
                {
                    // There is no timeout here: the call blocks until the installation finishes or
                    // a matching device error arrives.
                    tcsFirmwareUpdated.Task.Wait();
                }
                catch (AggregateException ex)
                {
                    Console.WriteLine($"{nameof(TryWaitUpdateFirmware)}(): Error updating firmware for {device.Name}!");
                    Console.WriteLine(tcsFirmwareUpdated.Task.Exception ?? ex);
                    return false;
                }
                catch (ObjectDisposedException ex)
                {
                    Console.WriteLine($"{nameof(TryWaitUpdateFirmware)}(): Task disposed unexpectedly!");
                    Console.WriteLine(ex);
                    return false;
                }

                return true;

                void FirmwareUpdated(object sender, ProgressEventArgs e)
                {
                    // Intermediate progress states are ignored; only Finished releases the wait.
                    if (e.State == ProgressEventArgs.ProgressState.Finished)
                    {
                        tcsFirmwareUpdated.TrySetResult(null);

                        installation.ProgressChanged -= FirmwareUpdated;
                        EZAConnect.Error -= DeviceError;
                    }
                }

                void DeviceError(object sender, ErrorEventArgs e)
                {
                    if (e.Device == null || e.Device.SerialNumber != device.SerialNumber)
                        return;

                    tcsFirmwareUpdated.TrySetException(e.Exception ?? new Exception("Device Error"));

                    EZAConnect.Error -= DeviceError;
                    installation.ProgressChanged -= FirmwareUpdated;
                }
            });
        }

        /// <summary>
        /// Reboots the device and waits until the reconnect tasks it hands back through the ref
        /// argument have completed. A TimeoutException becomes false; any other exception faults
        /// the returned task.
        /// </summary>
        private Task<bool> TryWaitRebootDevice(EZSimpleDevice device, IProgress<ProgressEventArgs> progress = null)
        {
            return Task.Run(async () =>
            {
                try
                {
                    Task[] connectionTasks = null;
                    // The optional progress sink receives reboot progress. RebootConfiguringDevice
                    // passes ActiveDeviceReboot, and the firmware path passes
                    // ActiveFirmwareInstallation.
                    EZAConnect.Select(device).RebootDevice(ref connectionTasks, progress?.Yield());
                    await Task.WhenAll(connectionTasks);
                    return true;
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine($"{nameof(TryWaitRebootDevice)}(): Error rebooting {device.Name}!");
                    Console.WriteLine(ex);
                    return false;
                }
            });
        }

        /// <summary>
        /// Turns the device's UART on or off and waits for the tasks returned through the ref
        /// argument. A TimeoutException becomes false. ConfigureDeviceOverWire enables the UART
        /// before switching to the wire and disables it again when it has to fall back to wireless.
        /// </summary>
        private Task<bool> TryWaitConfigureUART(EZSimpleDevice device, bool isEnabled, IProgress<ProgressEventArgs> progress = null)
        {
            return Task.Run(async () =>
            {
                try
                {
                    Task[] uartTasks = null;
                    EZAConnect.Select(device).ConfigureUART(isEnabled, ref uartTasks, null);
                    await Task.WhenAll(uartTasks);
                    return true;
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine($"{nameof(TryWaitConfigureUART)}(): Error configuring {device.Name} UART!");
                    Console.WriteLine(ex);
                    return false;
                }
            });
        }

        /// <summary>
        /// The FileSystemWatcher constructor throws ArgumentException for a folder that does not
        /// exist, so callers create the watcher only after FirmwareDirectory.Exists is true.
        /// </summary>
        private void InitializeFirmwareDirectoryWatcher()
        {
            FileSystemWatcher = new FileSystemWatcher(FirmwareDirectory.FullName, FIRMWARE_FILTER)
            {
                IncludeSubdirectories = false,
                EnableRaisingEvents = true
            };

            // All four kinds of change trigger the same full rescan, so the list is rebuilt rather
            // than patched file by file.
            FileSystemWatcher.Changed += FileSystemWatcher_Listener;
            FileSystemWatcher.Created += FileSystemWatcher_Listener;
            FileSystemWatcher.Deleted += FileSystemWatcher_Listener;
            FileSystemWatcher.Renamed += FileSystemWatcher_Listener;
        }

        /// <summary>
        /// Rebuilds the full firmware list from the folder and syncs AvailableFirmware to it.
        /// Watcher events arrive on thread-pool threads, so the final sync is marshalled to the
        /// dispatcher.
        /// </summary>
        private void RefreshAvailableFirmwareImages()
        {
            var firmwareInDirectory = new List<Firmware>();

            // DirectoryInfo caches its state, so Refresh is needed for Exists to reflect a folder
            // that was deleted or created after the object was made.
            FirmwareDirectory.Refresh();
            if (FirmwareDirectory.Exists)
            {
                // If the folder has disappeared, nothing is enumerated and an empty list is
                // synced, which removes every image.
                foreach (var firmwareFile in FirmwareDirectory.EnumerateFiles(FIRMWARE_FILTER, SearchOption.TopDirectoryOnly))
                {
                    try
                    {
                        // Files that the Firmware constructor rejects with ArgumentException are
                        // logged and skipped, so one bad file does not hide the rest.
                        firmwareInDirectory.Add(new Firmware(firmwareFile));
                    }
                    catch(ArgumentException ex)
                    {
                        Console.WriteLine($"{nameof(RefreshAvailableFirmwareImages)}: Ignoring \"{firmwareFile}\"...");
                        Console.WriteLine(ex);
                    }
                }
            }

            // Invoke blocks the calling thread until the dispatcher has applied the sync.
            Application.Current.Dispatcher.Invoke(() => AvailableFirmware.SyncWith(firmwareInDirectory));
        }

        private void FileSystemWatcher_Listener(object sender, FileSystemEventArgs e)
        {
            RefreshAvailableFirmwareImages();
        }

        private void FileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (Directory.Exists(FirmwareDirectory.FullName))
            {
                FirmwareDirectory = new DirectoryInfo(FirmwareDirectory.FullName);
                FileSystemWatcher.Dispose();
                InitializeFirmwareDirectoryWatcher();
                RefreshAvailableFirmwareImages();
            }
        }

        /// <summary>
        /// Loads every dynamic profile for the configuring device and syncs AvailableProfiles to
        /// that list. Each item added or removed goes through ProfileCollection, which wires the
        /// Deleted events and disposes removed profiles.
        /// </summary>
        private async Task RefreshAvailableProfiles()
        {
            var availableDynamic = await DynamicSettingProfile.CreateAllForAsync(EZAConnect, ConfiguringDevice);

            var availableProfiles = new List<DeviceSettingProfile>();
            availableProfiles.AddRange(availableDynamic);
            // Awaited, so LoadingProfiles stays set until the UI collection has been updated.
            await Application.Current.Dispatcher.InvokeAsync(() => AvailableProfiles.SyncWith(availableProfiles));
        }

        /// <summary>
        /// Rebuilds the router of every general setting against ActiveProfile. Dynamic settings
        /// whose key is in the profile definition set with a matching data type are routed to their
        /// profile entry, or, if the profile lacks one, routed with no entry. Dynamic settings
        /// outside the definition set keep their current router. A non-dynamic general setting
        /// throws NotImplementedException, but only after all dynamic routing is done.
        /// </summary>
        private void RefreshProfileValueRouters()
        {
            if (ActiveProfile == null) throw new InvalidOperationException($"{nameof(ActiveProfile)} is not set.");

            // A copy is taken so entries can be removed as they are handled without changing
            // GeneralSettings.
            var remainingSettings = new List<DeviceSetting>(GeneralSettings.Count);
            remainingSettings.AddRange(GeneralSettings);

            //BEGIN: Match up some settings in the profile for routing...
            if (remainingSettings.Exists(ds => ds is DynamicSetting))
            {
                // Keyed by UniqueKey. Two general settings with the same key would make Add throw
                // ArgumentException.
                var remainingDynamicSettings = new Dictionary<DynamicSettingInfo.Key, DynamicSetting>(remainingSettings.Count);
                foreach (var dynamicSetting in remainingSettings.OfType<DynamicSetting>())
                {
                    if (!EZMetrology.EZAnything.Data.DynamicSettings.DefinedSettings.SpeedPodSettings.ProfileSet.TryGetValue(dynamicSetting.UniqueKey, out var profileInfo))
                        continue;

                    //Wrong data type in profile? Skip.
                    if (dynamicSetting.DataType != DynamicSetting.GetProperType(profileInfo.DataType, profileInfo.Default))
                        continue;

                    remainingDynamicSettings.Add(dynamicSetting.UniqueKey, dynamicSetting);
                }

                //Route some settings through the profile...
                for (int i = 0; i < _activeProfile.Settings.Count; i++)
                {
                    // Profile entries are matched by key and data type, and the index i is passed
                    // as the router's starting hint. For example, if general settings A, B and C
                    // qualify and the profile holds only B at index 0, then B is routed with hint
                    // 0, and A and C are routed with -1 below.
                    if (_activeProfile.Settings[i] is DynamicSetting profileDynamicSetting
                        && remainingDynamicSettings.TryGetValue(profileDynamicSetting.UniqueKey, out var generalDynamicSetting)
                        && generalDynamicSetting.DataType == profileDynamicSetting.DataType)
                    {
                        RerouteDeviceSettingValue(generalDynamicSetting, i);
                        // Removing the key means a second profile entry with the same key is
                        // ignored, and the setting is not routed twice.
                        remainingDynamicSettings.Remove(generalDynamicSetting.UniqueKey);
                    }
                }

                //Route remaining settings, but not into the profile with a hint.
                foreach (var generalDynamicSetting in remainingDynamicSettings.Values)
                {
                    // A hint of -1 means the router reads from the device until the first write
                    // adds an entry for this setting to the profile.
                    RerouteDeviceSettingValue(generalDynamicSetting, -1);
                }

                //Remove all the dynamic settings that we just dealt with...
                remainingSettings.RemoveAll(ds => ds is DynamicSetting);
            }
            //END: Match up some settings in the profile for routing...

            //Now deal with anything else, but there should be nothing else...
            if (remainingSettings.Count > 0)
                throw new NotImplementedException($"Handling for {remainingSettings[0].GetType()} not implemeneted yet.");
        }

        /// <summary>
        /// Returns every general setting to its original router. A replaced router is disposed only
        /// if it is a ProfileValueRouter; for any other router type the as-cast gives null and
        /// nothing is disposed. Disposal comes after the reset, so the setting never points at a
        /// disposed router.
        /// </summary>
        private void ResetProfileValueRouters()
        {
            foreach (var deviceSetting in GeneralSettings)
            {
                var oldValueRouter = deviceSetting.IsOriginalRouter ? null : deviceSetting.ValueRouter as ProfileValueRouter;
                deviceSetting.ResetValueRouter();
                oldValueRouter?.Dispose();
            }
        }

        private void RerouteDeviceSettingValue(DeviceSetting deviceSetting, int profileSettingIndex)
        {
            // The old router is captured, and the setting put back on its original router, before
            // the new one is built, because the ProfileValueRouter constructor takes the setting's
            // current router as its fallback and subscribes to it.
            var oldValueRouter = deviceSetting.IsOriginalRouter ? null : deviceSetting.ValueRouter;
            deviceSetting.ResetValueRouter();
            // An index of -1 creates a router with no profile entry yet; any other index must be
            // within the profile's Settings, or the router constructor throws.
            deviceSetting.ValueRouter = new ProfileValueRouter(_activeProfile, deviceSetting, profileSettingIndex);
            // Disposing last detaches the old router from its fallback router and its profile
            // setting, and leaves the setting already on the new router.
            oldValueRouter?.Dispose();
        }

        /// <summary>
        /// Non-throwing overload for command bindings; it returns false where the other overload
        /// would throw.
        /// </summary>
        public bool CanConfigureKnownDevice(EZSimpleDevice device) => CanConfigureKnownDevice(device, false);

        /// <summary>
        /// The checks run in a fixed order, and the first failing one decides which exception a
        /// throwing caller sees, for example the disabled-feature error before a null-device error.
        /// The throw expression in each ternary means the false branch is reached only when
        /// shouldThrow is false.
        /// </summary>
        public bool CanConfigureKnownDevice(EZSimpleDevice device, bool shouldThrow)
        {
            if (!Features[ConfigFeatures.ConfigureDevice].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.ConfigureDevice]} feature is disabled.") : false;

            if (device == null)
                return shouldThrow ? throw new ArgumentNullException(nameof(device), $"{nameof(device)} cannot be null!") : false;

            // Any Connecting, Loading or Unloading step blocks a new configuration; callers that
            // switch transports set CurrentState back to Waiting first for this reason.
            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Already changing the configuring a device.") : false;

            if (ConfiguringDevice != null)
                return shouldThrow ? throw new InvalidOperationException($"Already configuring a device") : false;

            return true;
        }

        /// <summary>
        /// Connects the device over its current transport and then loads settings, firmware images,
        /// profiles and the latch-detect manager, moving CurrentState through each loading step. A
        /// failed connection returns false with ConfiguringDevice and CurrentState unchanged. An
        /// exception from a later step propagates and leaves CurrentState at that step's value.
        /// </summary>
        public async Task<bool> ConfigureKnownDevice(EZSimpleDevice device)
        {
            CanConfigureKnownDevice(device, true);

            var connected = await TryWaitConnectToDevice(device);

            if (!connected)
            {
                return false;
            }

            // Assigned before any loading step, because LoadSettings, RefreshAvailableProfiles and
            // GetLatchDetectManager all read ConfiguringDevice.
            ConfiguringDevice = device;

            #region loadSettings
            // From here until the final assignment, the Changing bits are set, so guards reject
            // other operations while loading runs.
            CurrentState = ConfiguringState.Configuring | ConfiguringState.LoadingSettings;

            // LoadSettings adds settings one by one through the dispatcher and then links related
            // settings together; it must finish before profiles can route them.
            await LoadSettings();
            #endregion

            #region loadFirmware
            CurrentState = ConfiguringState.Configuring | ConfiguringState.LoadingFirmware;
            {
                // string.Format writes the enum member's name into the folder pattern, giving one
                // folder per device type.
                FirmwareDirectory = new DirectoryInfo(string.Format(FIRMWARE_DIRFORMAT, device.Type));

                // Without an existing folder there is no watcher and AvailableFirmware stays
                // empty; creating the folder later is not detected on this path.
                if (FirmwareDirectory.Exists)
                {
                    InitializeFirmwareDirectoryWatcher();
                    // The scan runs on the thread pool; its final sync still goes through the
                    // dispatcher.
                    await Task.Run(() => RefreshAvailableFirmwareImages());
                }
            }
            #endregion

            #region loadProfiles
            CurrentState = ConfiguringState.Configuring | ConfiguringState.LoadingProfiles;
            await RefreshAvailableProfiles();
            #endregion

            #region loadLatchDetect
            // The manager is fetched only when the device is connected on some transport.
            // Otherwise LatchDetectManager stays null, and DeviceSupportsLatchDetect makes the
            // latch guards reject their operations.
            if (await TryConnectForLatchDetect(device))
            {
                LatchDetectManager = await Task.Run(() => GetLatchDetectManager());
            }
            #endregion

            #region readyTasks
            var readyTasks = new Task[]
            {
            };
            #endregion

            #region waitForReady
            await Task.WhenAll(readyTasks);
            #endregion

            // Plain Configuring has no Changing bits, which lets the other guards pass again.
            CurrentState = ConfiguringState.Configuring;

            return true;

            // Checks the transports in a fixed order: the current connection if it is live, then
            // the wire if a COM address is known, the UART is enabled and the port is present,
            // then Bluetooth if an address is set and Bluetooth is enabled. The first one that
            // connects wins.
            async Task<bool> TryConnectForLatchDetect(EZSimpleDevice known)
            {
                if (known.ConnectionStatus == ConnectionStatuses.Connected && known.Status == InitializationStatus.Initialized)
                    return true;

                // The port list is read on the thread pool, so a device whose stored port is not
                // plugged in is skipped without a connection attempt.
                if (!string.IsNullOrEmpty(known.COMPortAddress) && known.IsUARTEnabled)
                {
                    var comPorts = await Task.Run(COMPortService.GetAvailableNonBluetoothCOMPortAddresses);

                    if (comPorts.Contains(known.COMPortAddress) && await TryWaitConnectToDevice(known, ConnectionTypes.COMPort))
                        return true;
                }

                if (known.BluetoothAddress != 0 && known.IsBluetoothEnabled && await TryWaitConnectToDevice(known, ConnectionTypes.Bluetooth))
                    return true;

                return false;
            }

            // Reads ConfiguringDevice when it is called, which is after the successful connect
            // above.
            LatchDetectManager GetLatchDetectManager() => EZAConnect.Select(ConfiguringDevice).GetLatchDetectManager();
        }

        public bool CanConfigureCOMPortDevice(string comPort) => CanConfigureCOMPortDevice(comPort, false);

        /// <summary>
        /// Same ordered checks as CanConfigureKnownDevice, plus a textual check on the port name.
        /// </summary>
        public bool CanConfigureCOMPortDevice(string comPort, bool shouldThrow)
        {
            if (!Features[ConfigFeatures.ConfigureDevice].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.ConfigureDevice]} feature is disabled.") : false;

            if (comPort == null)
                return shouldThrow ? throw new ArgumentNullException(nameof(comPort)) : false;

            // Only a substring test: "COM3" passes, "3" fails, and anything that contains "COM" is
            // accepted.
            if (!comPort.Contains("COM"))
                return shouldThrow ? throw new ArgumentException($"Must be a plausible COMPort address.", nameof(comPort)) : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Already changing the configuring device.") : false;

            if (ConfiguringDevice != null)
                return shouldThrow ? throw new InvalidOperationException("Already configuring a device.") : false;

            return true;
        }

        /// <summary>
        /// Connects to a device that is known only by its port and then runs the normal
        /// configuration on it. If nothing initializes at that port, the state returns to Waiting
        /// and the method returns quietly.
        /// </summary>
        public async Task ConfigureCOMPortDevice(string comPort)
        {
            CanConfigureCOMPortDevice(comPort, true);

            // Connecting sets a Changing bit, which blocks other configuration attempts while the
            // port is probed.
            CurrentState = ConfiguringState.Connecting;

            var device = await TryWaitConnectToAddress(comPort, ConnectionTypes.COMPort);

            if (device == null)
            {
                CurrentState = ConfiguringState.Waiting;
                return;
            }

            // Reset to Waiting before the next call, because ConfigureKnownDevice's guard would
            // reject a Changing state and throw.
            CurrentState = ConfiguringState.Waiting;
            await ConfigureKnownDevice(device);
        }

        public bool CanStopConfiguringDevice() => CanStopConfiguringDevice(false);

        /// <summary>
        /// Blocks a stop while any operation still depends on the device. Callers that stop as part
        /// of their own flow first clear their in-progress marker, or set CurrentState to plain
        /// Configuring, so that this check passes.
        /// </summary>
        public bool CanStopConfiguringDevice(bool shouldThrow)
        {
            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException($"Cannot stop configuring while device is starting/stopping a configuration.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} is null! Cannot stop configuring if no device.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException($"Cannot stop configuring if activating a profile.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot stop configuring if applying latch settings.") : false;

            if (LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Cannot stop configuring when latch settings session in progress.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Cannot stop configuring if firmware installation is in progress.") : false;

            return true;
        }

        /// <summary>
        /// Tears the configuration down in the reverse order of ConfigureKnownDevice: profiles,
        /// firmware, latch manager and settings, then the connection. ConfigureKnownDevice,
        /// InstallFirmwareOntoConfiguringDevice, ConfigureDeviceOverWire and the latch session
        /// methods all rely on ConfigureKnownDevice being callable again afterwards.
        /// </summary>
        public async Task StopConfiguringDevice()
        {
            CanStopConfiguringDevice(true);

            #region unloadProfiles
            CurrentState = ConfiguringState.UnloadingProfiles;
            if (ActiveProfile != null)
            {
                // Clearing the profile resets every general setting's router before the settings
                // themselves are disposed below.
                ActiveProfile = null;
            }
            CurrentProfileState = ProfilingState.Inactive;

            // Clear runs through ProfileCollection.ClearItems, which detaches the Deleted handlers
            // and disposes every dynamic profile.
            await Application.Current.Dispatcher.InvokeAsync(AvailableProfiles.Clear);
            #endregion

            #region unloadFirmware
            CurrentState = ConfiguringState.UnloadingFirmware;
            FirmwareDirectory = null;
            // Disposing the watcher stops rescans, which would otherwise try to resync
            // AvailableFirmware while it is being cleared.
            FileSystemWatcher?.Dispose();
            FileSystemWatcher = null;
            await Application.Current.Dispatcher.InvokeAsync(AvailableFirmware.Clear);
            #endregion

            #region unloadSettings
            CurrentState = ConfiguringState.UnloadingSettings;
            // Disposed before the settings are released, and set to null so the latch guards
            // reject their operations until the next configuration.
            LatchDetectManager?.Dispose();
            LatchDetectManager = null;

            //Unsubscription needs to be synchronized with settings collection modification.
            var generalDetach = new List<DeviceSetting>(GeneralSettings);
            // The snapshots keep references to the removed settings so they can be disposed after
            // the bound collections are emptied.
            var factoryDetach = new List<DeviceSetting>(FactorySettings);
            await Application.Current.Dispatcher.InvokeAsync(GeneralSettings.Clear);
            await Application.Current.Dispatcher.InvokeAsync(FactorySettings.Clear);

            // Disposal happens after the dispatcher has removed each setting from its collection,
            // so bound views no longer show disposed items.
            foreach (var setting in generalDetach)
            {
                setting.Dispose();
            }

            foreach (var setting in factoryDetach)
            {
                setting.Dispose();
            }
            #endregion

            CurrentState = ConfiguringState.Disconnecting;
            Task[] disconnectTasks = null;
            // The disconnect hands back its completion tasks through the ref argument, and they
            // are awaited below.
            EZAConnect.Select(ConfiguringDevice).DisconnectFromDevice(ref disconnectTasks, false);
            await Task.WhenAll(disconnectTasks);
            // Cleared only after the disconnect tasks complete, so guards that test
            // ConfiguringDevice for null do not pass before the link is actually down.
            ConfiguringDevice = null;

            CurrentState = ConfiguringState.Waiting;
        }

        public bool CanRebootConfiguringDevice() => CanRebootConfiguringDevice(false);

        /// <summary>
        /// Besides the shared busy checks, a reboot needs an initialized device and no other reboot
        /// in progress.
        /// </summary>
        public bool CanRebootConfiguringDevice(bool shouldThrow)
        {
            if (!Features[ConfigFeatures.ConfigureDevice].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.ConfigureDevice]} feature is disabled.") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot reboot when configuring device is changing.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot reboot when active profile is changing.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot reboot when applying latch settings.") : false;

            if (LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException("In the middle of a latch settings session.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException("Cannot reboot when installing firmware.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("A device reboot is already in progress.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} cannot be null!") : false;

            if (ConfiguringDevice.Status != InitializationStatus.Initialized)
                return shouldThrow ? throw new InvalidOperationException($"Configuring device isn't initialized.") : false;

            return true;
        }

        /// <summary>
        /// Reboots the configuring device and then reloads its configuration from scratch, because
        /// the reboot drops the session. ActiveDeviceReboot blocks other operations during the
        /// reboot, and the finally block clears it on every exit, including early returns and
        /// exceptions.
        /// </summary>
        public async Task<bool> RebootConfiguringDevice()
        {
            try
            {
                CanRebootConfiguringDevice(true);

                // Passed to TryWaitRebootDevice as its progress sink, and read back afterwards for
                // the device to reconfigure.
                ActiveDeviceReboot = new DeviceReboot(ConfiguringDevice);

                if (!await TryWaitRebootDevice(ConfiguringDevice, ActiveDeviceReboot))
                    return false;

                //Reconfigure device since we just interrupted it.
                if (CanStopConfiguringDevice())
                {
                    // CanStopConfiguringDevice does not check DeviceRebootInProgress, so the stop
                    // proceeds while ActiveDeviceReboot is still set.
                    await StopConfiguringDevice();
                    // ConfiguringDevice is null after the stop, so the device is taken from the
                    // reboot record.
                    await ConfigureKnownDevice(ActiveDeviceReboot.Device);
                }

                return true;
            }
            finally
            {
                ActiveDeviceReboot = null;
            }
        }

        public bool CanConfigureDeviceOverWire() => CanConfigureDeviceOverWire(false);

        /// <summary>
        /// Gated by the InstallFirmware feature, since firmware can only be installed over COMPort.
        /// A device that is already wired is rejected.
        /// </summary>
        public bool CanConfigureDeviceOverWire(bool shouldThrow)
        {
            if (!Features[ConfigFeatures.InstallFirmware].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.InstallFirmware]} feature is disabled.") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot configure over wire when configuring device is changing.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Cannot configure over wire when configuring device is rebooting.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot configure over wire when active profile is changing.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot configure over wire when applying latch settings.") : false;

            if (LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException("In the middle of a latch settings session.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException("A firmware installation is already in progress.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} cannot be null!") : false;

            if (ConfiguringDevice.ConnectionType == ConnectionTypes.COMPort)
                return shouldThrow ? throw new NotSupportedException("Already configuring over wire.") : false;

            if (ConfiguringDevice.Status != InitializationStatus.Initialized)
                return shouldThrow ? throw new InvalidOperationException($"Configuring device isn't initialized.") : false;

            return true;
        }

        /// <summary>
        /// Switches a wirelessly configured device onto its wired link. It enables the UART, stops
        /// the wireless configuration, finds and connects the COM port, and reconfigures. If the
        /// wired step fails, it reconnects wirelessly (Bluetooth first, then WIFI), reconfigures,
        /// and disables the UART again, then returns false even when that fallback succeeds.
        /// </summary>
        public async Task<bool> ConfigureDeviceOverWire()
        {
            CanConfigureDeviceOverWire(true);

            // The UART command travels over the still-active wireless link, so it must come before
            // the stop.
            if (!await TryWaitConfigureUART(ConfiguringDevice, true))
                return false;

            // Captured because StopConfiguringDevice sets ConfiguringDevice to null.
            var configuringDevice = ConfiguringDevice;

            if (!CanStopConfiguringDevice())
                return false;

            await StopConfiguringDevice();

            try
            {
                // Connecting blocks other configuration attempts while ports are probed.
                CurrentState = ConfiguringState.Connecting;

                // With no stored COM address, every non-Bluetooth port is probed, and the first
                // device whose serial number matches is taken.
                if (string.IsNullOrWhiteSpace(configuringDevice.COMPortAddress))
                {
                    foreach (var port in COMPortService.GetAvailableNonBluetoothCOMPortAddresses())
                    {
                        var candidate = await TryWaitConnectToAddress(port, ConnectionTypes.COMPort);

                        //Serial number matches, so this is the wired connection of the configuring device.
                        if (candidate != null && configuringDevice.SerialNumber == candidate.SerialNumber)
                        {
                            // The probe returns EZAConnect's entry for that port, which can be a
                            // different object from the wireless one, so later calls use it.
                            configuringDevice = candidate;
                            break;
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(configuringDevice.COMPortAddress)
                    || !await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.COMPort))
                {
                    //Undo UART configure command and try to reconnect
                    if (await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.Bluetooth)
                        || await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.WIFI))
                    {
                        // Set back to Waiting before reconfiguring, because ConfigureKnownDevice's
                        // guard rejects the Connecting state set above.
                        CurrentState = ConfiguringState.Waiting;
                        if (await ConfigureKnownDevice(configuringDevice))
                            await TryWaitConfigureUART(configuringDevice, false);
                    }

                    return false;
                }
            }
            finally
            {
                // Runs on both the return path and the fall-through path, so ConfigureKnownDevice
                // below always starts from Waiting.
                CurrentState = ConfiguringState.Waiting;
            }
            
            // Connection succeeded but configuration failed; the same wireless rollback as above
            // is attempted.
            if (!await ConfigureKnownDevice(configuringDevice))
            {
                //Undo UART configure command and try to reconnect
                if (await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.Bluetooth)
                    || await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.WIFI))
                {
                    if (await ConfigureKnownDevice(configuringDevice))
                        await TryWaitConfigureUART(configuringDevice, false);
                }

                return false;
            }

            // ConfigureKnownDevice has already set Configuring on success, so this assignment
            // changes nothing.
            CurrentState = ConfiguringState.Configuring;

            return true;
        }

        public bool CanInstallFirmwareOntoConfiguringDevice(Firmware firmware) => CanInstallFirmwareOntoConfiguringDevice(firmware, false);

        /// <summary>
        /// Firmware can only be installed over a COMPort connection on an initialized device, with
        /// no other operation in progress.
        /// </summary>
        public bool CanInstallFirmwareOntoConfiguringDevice(Firmware firmware, bool shouldThrow)
        {
            if (!Features[ConfigFeatures.InstallFirmware].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.InstallFirmware]} feature is disabled.") : false;

            if (firmware == null)
                return shouldThrow ? throw new ArgumentNullException(nameof(firmware), $"Cannot be null!") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot install firmware when configuring device is changing.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Cannot install firmware when configuring device is rebooting.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot install firmware when active profile is changing.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot install firmware when applying latch settings.") : false;

            if (LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException("In the middle of a latch settings session.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException("A firmware installation is already in progress.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} cannot be null!") : false;

            if (ConfiguringDevice.ConnectionType != ConnectionTypes.COMPort)
                return shouldThrow ? throw new NotSupportedException($"Only suppports updating firmware over COMPort connection.") : false;

            if (ConfiguringDevice.Status != InitializationStatus.Initialized)
                return shouldThrow ? throw new InvalidOperationException($"Configuring device isn't initialized.") : false;

            return true;
        }

        /// <summary>
        /// Sends the image, reboots the device, and reconfigures it. ActiveFirmwareInstallation is
        /// set for the whole run, both as progress reporter and as busy marker. The finally block
        /// clears it on every exit. If the update itself fails, the device stays configured as it
        /// was.
        /// </summary>
        public async Task<bool> InstallFirmwareOntoConfiguringDevice(Firmware firmware)
        {
            try
            {
                CanInstallFirmwareOntoConfiguringDevice(firmware, true);

                // Blocks the other guards and makes EZAConnect_Disconnected defer its stop, since
                // the update and reboot drop the link.
                ActiveFirmwareInstallation = new FirmwareInstallation(firmware, ConfiguringDevice);

                if (!await TryWaitUpdateFirmware(ConfiguringDevice, firmware, ActiveFirmwareInstallation))
                    return false;

                // A failed reboot after a successful update still returns true: the image was
                // written, and the configuration is torn down so the device can be reconnected
                // from scratch.
                if (!await TryWaitRebootDevice(ConfiguringDevice, ActiveFirmwareInstallation))
                {
                    ActiveFirmwareInstallation = null; //necessary for stopping, not just pointer cleanup
                    await StopConfiguringDevice();
                    return true;
                }

                // Captured because StopConfiguringDevice sets ConfiguringDevice to null.
                var rebootedDevice = ConfiguringDevice;

                ActiveFirmwareInstallation = null; //necessary for stopping, not just pointer cleanup
                await StopConfiguringDevice();    //finish reboot and return to normal operation

                // The result is not checked, so true is returned even if reconfiguring after the
                // reboot fails.
                await ConfigureKnownDevice(rebootedDevice);

                return true;
            }
            finally
            {
                ActiveFirmwareInstallation = null;
            }
        }

        public bool CanActivateProfile(DeviceSettingProfile profile) => CanActivateProfile(profile, false);

        /// <summary>
        /// Unlike the deactivate check, this one first requires the SettingProfiles feature. A
        /// non-null profile is required whether or not one is already active.
        /// </summary>
        public bool CanActivateProfile(DeviceSettingProfile profile, bool shouldThrow)
        {
            if (!Features[ConfigFeatures.SettingProfiles].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.ConfigureDevice]} feature is disabled.") : false;

            if (profile == null)
                return shouldThrow ? throw new ArgumentNullException(nameof(profile)) : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot active profile while device is starting/stopping a configuration.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} is null! Cannot activate profile if no device.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Cannot activate profile when configuring device is rebooting.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot activate profile if applying latch settings.") : false;

            if (LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Cannot activate profile if latch detect session is in progress.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Cannot activate profile if firmware installation is in progress.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException($"Cannot activate profile if active profile is already changing.") : false;

            return true;
        }

        /// <summary>
        /// Activates the profile on the device, saves it if it was never saved, and only then makes
        /// it ActiveProfile, which builds the routers. CurrentProfileState stays Activating
        /// throughout, so other operations are blocked. Any failure ends in Inactive with no active
        /// profile, and a profile whose save fails is deactivated again.
        /// </summary>
        public async Task<bool> ActivateProfile(DeviceSettingProfile profile)
        {
            CanActivateProfile(profile, true);

            CurrentProfileState = ProfilingState.Activating;
            // Clearing the old profile first resets every router, so no setting writes into it
            // while the new profile activates.
            if (ActiveProfile != null)
            {
                ActiveProfile = null;
            }
            CurrentProfileState = ProfilingState.Activating;

            // ActivateAsync reports its own errors; a false result returns here without saving.
            if (!await profile.ActivateAsync())
            {
                //Rely on inner method for console logging...
                ActiveProfile = null;
                CurrentProfileState = ProfilingState.Inactive;
                return false;
            }

            CurrentProfileState = ProfilingState.Activating;

            // The save is attempted only for profiles not yet saved, and IsSaved short-circuits
            // the await.
            if (!profile.IsSaved && !await profile.SaveAsync())
            {
                // A profile that cannot be saved is deactivated again so the device does not keep
                // running it; a failed deactivation is only logged.
                if (!await profile.DeactivateAsync())
                {
                    Console.WriteLine($"Error: Could not deactivate \"{profile.Name}\" profile.");
                }
                ActiveProfile = null;
                CurrentProfileState = ProfilingState.Inactive;
                return false;
            }

            // The state changes to Active before ActiveProfile is assigned. Anything that listens
            // for this state change runs before the routers are rebuilt.
            CurrentProfileState = ProfilingState.Active;
            ActiveProfile = profile;

            return true;
        }

        public bool CanDeactivateProfile() => CanDeactivateProfile(false);

        /// <summary>
        /// Requires an active profile and no other operation in progress. The feature switch is not
        /// checked, so a profile can always be turned off.
        /// </summary>
        public bool CanDeactivateProfile(bool shouldThrow)
        {
            if (ActiveProfile == null)
                return shouldThrow ? throw new InvalidOperationException("No active profile to deactivate.") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException($"Cannot deactivate profile while device is starting/stopping a configuration.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} is null! Cannot deactivate profile if no device.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Cannot deactivate profile when configuring device is rebooting.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot deactivate profile if applying latch settings.") : false;

            if (LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Cannot deactivate profile if latch detect session is in progress.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Cannot deactivate profile if firmware installation is in progress.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException($"Cannot deactivate profile if active profile is already changing.") : false;

            return true;
        }

        /// <summary>
        /// Puts every general setting back on its original router before asking the device to
        /// deactivate the profile, so the settings show device values again. A failed deactivation
        /// is only logged, and the model ends with no active profile either way.
        /// </summary>
        public async Task DeactivateProfile()
        {
            CanDeactivateProfile(true);

            // Captured so that DeactivateAsync still has the profile after the routers have been
            // reset.
            var activeProfile = ActiveProfile;

            CurrentProfileState = ProfilingState.Active;
            ResetProfileValueRouters();

            CurrentProfileState = ProfilingState.Active;
            if (!await activeProfile.DeactivateAsync())
            {
                Console.WriteLine("Error: Could not deactivate \"" + activeProfile.Name + "\" profile.");
            }

            CurrentProfileState = ProfilingState.Inactive;
            // Setting null resets the routers again; they are already original, so no
            // ProfileValueRouter is found to dispose.
            ActiveProfile = null;
        }

        public bool CanCreateNewProfile() => CanCreateNewProfile(false);

        /// <summary>
        /// Creating a profile is allowed during a firmware installation or latch session, because
        /// neither is checked here.
        /// </summary>
        public bool CanCreateNewProfile(bool shouldThrow)
        {
            if (!Features[ConfigFeatures.SettingProfiles].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.ConfigureDevice]} feature is disabled.") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot create a new profile while device is starting/stopping a configuration.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} is null! Cannot create a new profile if no device.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Cannot create a new profile when configuring device is rebooting.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException($"Cannot create a new profile if active profile is changing.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot create a new profile if latch settings are being applied.") : false;

            return true;
        }

        /// <summary>
        /// Creates a profile for the configuring device and adds it to AvailableProfiles only after
        /// it has been saved. A failed save returns false and leaves the list unchanged.
        /// </summary>
        public async Task<bool> CreateNewProfile()
        {
            CanCreateNewProfile(true);

            var newProfile = DynamicSettingProfile.CreateNew(EZAConnect, ConfiguringDevice);

            if (!await newProfile.SaveAsync())
            {
                return false;
            }

            // Goes through ProfileCollection.InsertItem, which subscribes to the profile's Deleted
            // event.
            await Application.Current.Dispatcher.InvokeAsync(() => AvailableProfiles.Add(newProfile));

            return true;
        }

        public bool CanImportProfile(string filePath) => CanImportProfile(filePath, false);

        /// <summary>
        /// An empty or whitespace path is reported as ArgumentNullException, the same as null.
        /// </summary>
        public bool CanImportProfile(string filePath, bool shouldThrow)
        {
            if (!Features[ConfigFeatures.SettingProfiles].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.SettingProfiles]} feature is disabled.") : false;

            if (string.IsNullOrWhiteSpace(filePath))
                return shouldThrow ? throw new ArgumentNullException(nameof(filePath)) : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot import a profile while device is starting/stopping a configuration.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} is null! Cannot import a profile if no device.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Cannot import a profile when configuring device is rebooting.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot import a profile if latch settings are being applied.") : false;

            return true;
        }

        /// <summary>
        /// Imports a profile file for the configuring device, saves it, and lists it. A null import
        /// result or a failed save returns false, and nothing is added.
        /// </summary>
        public async Task<bool> ImportProfile(string filePath)
        {
            CanImportProfile(filePath, true);

            var imported = await DynamicSettingProfile.CreateFromImport(EZAConnect, ConfiguringDevice, filePath);

            if (imported == null) return false;

            if (!await imported.SaveAsync()) return false;

            await Application.Current.Dispatcher.InvokeAsync(() => AvailableProfiles.Add(imported));

            return true;
        }

        public bool CanResetToDefault() => CanResetToDefault(false);

        /// <summary>
        /// Blocks while any operation is running or a profile is changing; an active profile itself
        /// is allowed.
        /// </summary>
        public bool CanResetToDefault(bool shouldThrow)
        {
            if (!Features[ConfigFeatures.DeviceSettings].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.DeviceSettings]} feature is disabled.") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Cannot reset device settings to default while it is starting/stopping a configuration.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} is null! Cannot reset device settings to default if no device.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Cannot reset device settings to default if it is rebooting.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Cannot reset device settings to default if firmware installation is in progress.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException($"Cannot reset device settings to default if active profile is changing.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException($"Cannot reset device settings to default if latch settings are being applied.") : false;

            return true;
        }

        /// <summary>
        /// Resets the given settings to their defaults. With an active profile, settings that have
        /// a profile entry (matched by Info) are reset inside the profile and not on the device.
        /// The rest are set to the device's defaults inside one deferred settings-changed block.
        /// For example, asking for A and B with only A in the profile resets A in the profile and B
        /// on the device.
        /// </summary>
        public void ResetToDefault(IEnumerable<DeviceSetting> settingsToDefault)
        {
            CanResetToDefault(true);

            if (ActiveProfile != null)
            {
                // Join pairs each profile entry with the requested setting that has the same Info;
                // settings with no profile entry produce no pair.
                var deviceSettingPairs = ActiveProfile.Settings.Join(settingsToDefault, ps => ps.Info, rs => rs.Info, (ps, rs) => (profile: ps, device: rs)).ToList();

                ActiveProfile.ResetToDefault(deviceSettingPairs.Select(gp => gp.profile));
                // Except drops the settings the profile has handled, so they are not written to
                // the device as well.
                settingsToDefault = settingsToDefault.Except(deviceSettingPairs.Select(gp => gp.device));
            }

            // The deferral groups all default writes into one settings-changed notification,
            // released when the using block ends.
            using (ConfiguringDevice.GeneralSettings.DeferSettingsChanged())
            {
                // Only dynamic settings that belong to GeneralSettings are written; anything else
                // in the request is ignored.
                foreach (var dynamicSetting in GeneralSettings.Intersect(settingsToDefault).OfType<DynamicSetting>())
                {
                    // The default comes from the device's own definition for the same key, not
                    // from the wrapper.
                    dynamicSetting.Value = ConfiguringDevice.GeneralSettings[dynamicSetting.UniqueKey].Default;
                }
            }
        }

        public bool CanStartLatchSettingsSession() => CanStartLatchSettingsSession(false);

        /// <summary>
        /// A latch session needs the latch manager and a device with Bluetooth or WiFi enabled,
        /// because a wired device is moved onto a wireless link for the session.
        /// </summary>
        public bool CanStartLatchSettingsSession(bool shouldThrow)
        {
            if (!Features[ConfigFeatures.DeviceSettings].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.DeviceSettings]} feature is disabled.") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Already changing the configuring device.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Configuring device is rebooting.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException("Busy applying latch settings to device. Interruption may cause problems during session.") : false;

            if (LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException("A latch detect session is already in progress.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Active profile is changing.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException($"A firmware installation is in process.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} cannot be null!") : false;

            if (!ConfiguringDevice.IsBluetoothEnabled && !ConfiguringDevice.IsWifiEnabled) //Only wireless connections are stable to reconfigure into.
                return shouldThrow ? throw new NotSupportedException($"Only supports latch detect session on wireless capable devices.") : false;

            if (ConfiguringDevice.Status != InitializationStatus.Initialized)
                return shouldThrow ? throw new InvalidOperationException($"Configuring device isn't initialized.") : false;

            if (!DeviceSupportsLatchDetect)
                return shouldThrow ? throw new NotSupportedException("Latch detect session not supported for device.") : false;

            return true;
        }

        /// <summary>
        /// Starts a latch-detect session. A wired device is first moved to Bluetooth, or else WIFI,
        /// and reconfigured there; _deviceWasWired records this so EndLatchSettingsSession can move
        /// it back. If no wireless link connects, the device is reconnected on the wire without
        /// being configured, and false is returned with ConfiguringDevice null.
        /// </summary>
        public async Task<bool> StartLatchSettingsSession()
        {
            CanStartLatchSettingsSession(true);

            CurrentState = ConfiguringState.Connecting;

            // The assignment inside the condition stores whether the device was wired before the
            // switch; it is read when the session ends.
            if ((_deviceWasWired = ConfiguringDevice.ConnectionType == ConnectionTypes.COMPort))
            {
                var configuringDevice = ConfiguringDevice;

                // Connecting was set just above and counts as a Changing bit, which would make
                // StopConfiguringDevice's guard throw, so plain Configuring is set first.
                CurrentState = ConfiguringState.Configuring;
                await StopConfiguringDevice();

                try
                {
                    CurrentState = ConfiguringState.Connecting;

                    if (!await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.Bluetooth)
                        && !await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.WIFI))
                    {
                        //Fall back to the wired connection.
                        await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.COMPort);

                        return false;
                    }
                }
                finally
                {
                    // Waiting is restored on every path, so the ConfigureKnownDevice call below
                    // passes its guard.
                    CurrentState = ConfiguringState.Waiting;
                }

                if (!await ConfigureKnownDevice(configuringDevice))
                {
                    return false;
                }
            }

            CurrentState = ConfiguringState.Configuring;
            // Taken from the manager that ConfigureKnownDevice created for the current connection.
            ActiveLatchDetectSession = LatchDetectManager.StartSession();

            return true;
        }

        public bool CanApplyLatchSettings() => CanApplyLatchSettings(false);

        /// <summary>
        /// Unlike the session check, this one does not require a running session;
        /// ApplyLatchSettings falls back to the manager's own current settings.
        /// </summary>
        public bool CanApplyLatchSettings(bool shouldThrow)
        {
            if (!Features[ConfigFeatures.DeviceSettings].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.DeviceSettings]} feature is disabled.") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Already changing the configuring device.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Configuring device is rebooting.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException("Already applying latch detect settings.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException($"Firmware installation is in progress.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Active profile is changing.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} cannot be null!") : false;

            if (ConfiguringDevice.Status != InitializationStatus.Initialized)
                return shouldThrow ? throw new InvalidOperationException($"Configuring device isn't initialized.") : false;

            if (!DeviceSupportsLatchDetect)
                return shouldThrow ? throw new NotSupportedException("Latch detect settings not supported for device.") : false;

            return true;
        }

        /// <summary>
        /// Writes the current latch settings either straight to the device or into the active
        /// profile. It then waits, with no time limit, until the device has no pending setting
        /// writes before clearing ApplyingLatchDetectSettings. The flag blocks other operations for
        /// the whole run.
        /// </summary>
        public async Task ApplyLatchSettings()
        {
            CanApplyLatchSettings(true);

            ApplyingLatchDetectSettings = true;
            try
            {
                // Session settings take priority; without a session, the manager's current
                // settings are used.
                var settings = ActiveLatchDetectSession?.CurrentSettings ?? LatchDetectManager.CurrentSettings;

                if (ActiveProfile == null)
                {
                    using (ConfiguringDevice.GeneralSettings.DeferSettingsChanged())
                    {
                        // The deferral sends the whole group of writes as one settings-changed
                        // notification.
                        LatchDetectManager.Status.ApplySettings(settings);
                    }
                }
                else
                {
                    // With a profile active, the latch values go into the profile, and the routers
                    // then carry them to the general settings.
                    ActiveProfile.ApplyLatchSettings(settings);
                    // Rebuilds every general setting's router against the profile's current
                    // entries, so entries the latch settings just added are matched by key.
                    RefreshProfileValueRouters();
                    await ActiveProfile.SaveAsync();
                }
            }
            catch (KeyNotFoundException knfex)
            {
                // A missing device setting is logged, the busy flag is cleared, and the exception
                // is rethrown to the caller.
                Console.WriteLine($"{ConfiguringDevice} is missing necessary {nameof(ConfiguringDevice.GeneralSettings)} and so cannot apply latch settings: {knfex.Message}");
                ApplyingLatchDetectSettings = false;
                throw;
            }

            await Task.Run(async () =>
            {
                // The loop runs on the thread pool and yields until the device reports no pending
                // setting writes.
                while (ConfiguringDevice.PendingSettingSets > 0)
                    await Task.Yield();
            });

            ApplyingLatchDetectSettings = false;
        }

        /// <summary>
        /// Sends a display text and then a door activation to the connection object, without
        /// waiting for either.
        /// </summary>
        public async void SendMYPODVin(DoorLocation location)
        {
            EZAConnect.DisplayVin("MyPod");

            EZAConnect.ActivateDoor(location);
        }

        public bool CanEndLatchSettingsSession(bool reconnectWired = true) => CanEndLatchSettingsSession(reconnectWired, false);

        /// <summary>
        /// Ending a session requires one to be running and no latch write in progress;
        /// reconnectWired plays no part in the check.
        /// </summary>
        public bool CanEndLatchSettingsSession(bool reconnectWired, bool shouldThrow)
        {
            if (!LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException("A latch detect session is NOT in progress.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException("Busy applying latch settings. Ending session may interrupt device connection.") : false;

            return true;
        }

        /// <summary>
        /// Ends the latch session and, if the device was wired before it started and reconnectWired
        /// is true, moves it back to its wired port. The wired move is skipped when that port is
        /// not currently present. Returns false only when no transport reconnects or the final
        /// configuration fails.
        /// </summary>
        public async Task<bool> EndLatchSettingsSession(bool reconnectWired = true)
        {
            CanEndLatchSettingsSession(reconnectWired, true);

            ActiveLatchDetectSession.EndSession();
            // Clearing the session is the change that LatchSessionWaitForStoping waits for in the
            // disconnect path.
            ActiveLatchDetectSession = null;

            // The non-short-circuit & evaluates both booleans; with two plain bools the result is
            // the same as &&.
            if (_deviceWasWired & reconnectWired)
            {
                List<string> comPorts = await Task.Run(COMPortService.GetAvailableNonBluetoothCOMPortAddresses);

                if (comPorts.Contains(ConfiguringDevice.COMPortAddress))
                {
                    var configuringDevice = ConfiguringDevice;
                    
                    // Stopping releases the wireless connection before the wired one is tried.
                    await StopConfiguringDevice();

                    try
                    {
                        CurrentState = ConfiguringState.Connecting;

                        // The wire is tried first, then Bluetooth, then WIFI, so the device ends
                        // up configured on whichever link answers.
                        if (!await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.COMPort))
                        {
                            if (!await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.Bluetooth)
                                && !await TryWaitConnectToDevice(configuringDevice, ConnectionTypes.WIFI))
                            {
                                return false;
                            }
                        }
                    }
                    finally
                    {
                        // Waiting is restored on every path, so ConfigureKnownDevice passes its
                        // guard.
                        CurrentState = ConfiguringState.Waiting;
                    }

                    if (!await ConfigureKnownDevice(configuringDevice))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public bool CanRemoveDevice(EZSimpleDevice device) => CanRemoveDevice(device, false);

        /// <summary>
        /// A device that is being configured can only be removed if its configuration can be
        /// stopped. With shouldThrow true, any exception from that check is wrapped in an
        /// InvalidOperationException.
        /// </summary>
        public bool CanRemoveDevice(EZSimpleDevice device, bool shouldThrow)
        {
            if (device == null)
                return shouldThrow ? throw new ArgumentNullException(nameof(device), "Nothing to remove.") : false;

            if (ConfiguringDevice == device)
            {
                try
                {
                    if (!CanStopConfiguringDevice(shouldThrow))
                        return false;
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Can't remove device if can't stop configuring it.", ex);
                }
            }

            return true;
        }

        /// <summary>
        /// Stops the configuration if this device is being configured, then unpairs it from Windows
        /// Bluetooth and removes it from the saved devices, each on the thread pool.
        /// </summary>
        public async Task RemoveDevice(EZSimpleDevice device)
        {
            CanRemoveDevice(device, true);

            if (ConfiguringDevice == device)
                await StopConfiguringDevice();

            await Task.Run(() =>
            {
                EZAConnect.UnpairBluetoothDeviceFromWIndows(device);
            });

            await Task.Run(() =>
            {
                EZAConnect.SavedDevicesRemove(device);
            });
        }

        /// <summary>
        /// Re-pairing has exactly the same preconditions as removal.
        /// </summary>
        public bool CanRePairDevice(EZSimpleDevice device) => CanRemoveDevice(device, false);

        /// <summary>
        /// Removes the device and runs a new wireless search. If the removed device was the
        /// remembered one, it is remembered again under the instance found by the search, matched
        /// by serial number.
        /// </summary>
        public async Task RePairDevice(EZSimpleDevice device)
        {
            // Recorded before removal, because the LastKnownDevice getter drops devices that leave
            // AvailableDevices.
            var wasLastKnown = LastKnownDevice == device;

            await RemoveDevice(device);
            // Awaits the Bluetooth search; devices it finds reach AvailableDevices through
            // EZAConnect_PropertyChanged.
            await SearchDevice();

            //device object changed, need to link to new instance if last known
            if (wasLastKnown)
            {
                LastKnownDevice = AvailableDevices.FirstOrDefault(d => d.SerialNumber == device.SerialNumber);
            }
        }

        /// <summary>
        /// False while any search is listed in SearchTasks.
        /// </summary>
        public bool CanSearchDevice()
        {
            if (SearchTasks.Count() > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Does not call CanSearchDevice itself, so a second search can be started while one is
        /// still running.
        /// </summary>
        public Task SearchDevice()
        {
            return RunSearchTask(AutomaticSearchWirelessTask);
        }

        public bool CanSaveLastMeasurementToDeviceSD(string fileName) => CanSaveLastMeasurementToDeviceSD(fileName, false);

        /// <summary>
        /// Saving needs an idle, configured device and a file name that
        /// SaveMeasurementHolder.FilePathValid accepts.
        /// </summary>
        public bool CanSaveLastMeasurementToDeviceSD(string fileName, bool shouldThrow)
        {
            if (!Features[ConfigFeatures.DeviceSettings].IsEnabled)
                return shouldThrow ? throw new InvalidOperationException($"{Features[ConfigFeatures.DeviceSettings]} feature is disabled.") : false;

            if (ConfiguringDevice == null)
                return shouldThrow ? throw new InvalidOperationException($"{nameof(ConfiguringDevice)} cannot be null!") : false;

            if (ConfiguringDeviceIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Already changing the configuring device.") : false;

            if (DeviceRebootInProgress)
                return shouldThrow ? throw new InvalidOperationException("Configuring device is rebooting.") : false;

            if (ApplyingLatchDetectSettings)
                return shouldThrow ? throw new InvalidOperationException("Busy applying latch settings to device. Interruption may cause problems.") : false;

            if (LatchDetectSessionInProgress)
                return shouldThrow ? throw new InvalidOperationException("A latch detect session is already in progress.") : false;

            if (ActiveProfileIsChanging)
                return shouldThrow ? throw new InvalidOperationException("Active profile is changing.") : false;

            if (FirmwareInstallationInProgress)
                return shouldThrow ? throw new InvalidOperationException($"A firmware installation is in process.") : false;

            if (!SaveMeasurementHolder.FilePathValid(fileName))
                return shouldThrow ? throw new InvalidOperationException("fileName is not valid.") : false;

            return true;
        }

        /// <summary>
        /// Sends the save command with the OnlyContext identifier and returns without waiting for
        /// the device to confirm.
        /// </summary>
        public void SaveLastMeasurementToDeviceSD(string fileName)
        {
            CanSaveLastMeasurementToDeviceSD(fileName, true);

            EZAConnect.Select(ConfiguringDevice).SendSaveMeasurement(new SaveMeasurementHolder(SaveMeasurementIdentifier.OnlyContext, fileName));
        }

        /// <summary>
        /// Raised for every measurement from EZAConnect, with the original sender preserved.
        /// </summary>
        public event EventHandler<MeasurementEventArgs> OnMeasurement;
        /// <summary>
        /// Public, so measurements can also be injected by code other than the EZAConnect handler.
        /// </summary>
        public void OnMeasurementRecieved(object sender, MeasurementEventArgs e)
        {
            OnMeasurement?.Invoke(sender, e);
        }

        /// <summary>
        /// Replaces GeneralSettings with thirty-seven settings (keys 0x00 to 0x24), one per data
        /// type, each backed by a local variable through a getter and setter closure. Edits made
        /// through the settings view change those locals. A background loop then prints the scalar
        /// values every five seconds, forever.
        /// </summary>
        public async void TestGeneralSettings()
        {
            //BEGIN: Fake properties to bind to
            bool fakeBool = false;
            byte fakeByte = 255;
            sbyte fakeSByte = 127;
            ushort fakeUShort = 5213;
            short fakeShort = 6554;
            uint fakeUInt = 561;
            int fakeInt = 951;
            ulong fakeULong = 651;
            long fakeLong = 6356;
            float fakeSingle = 1.2654f;
            double fakeDouble = 532.2165;
            decimal fakeDecimal = 41654.35216M;
            char fakeChar = 'X';
            string fakeString = "Empty";
            ConfiguringState fakeEnum = ConfiguringState.Invalid;
            bool[] fakeBoolArray = new bool[10];
            byte[] fakeByteArray = new byte[15];
            short[] fakeShortArray = new short[20];
            uint[] fakeUIntArray = new uint[1];
            long[] fakeLongArray = new long[3];
            double[] fakeDoubleArray = new double[5];
            decimal[] fakeDecimalArray = new decimal[10];
            char[] fakeCharArray = "CHARARRAY".ToCharArray();
            string[] fakeStringArray = new string[4];
            ConfiguringState[] fakeEnumArray = new ConfiguringState[20];

            int[] fakeIntArrayMono = new int[5];
            int[,] fakeIntArrayDuo = new int[5, 5];
            int[,,] fakeIntArrayTrio = new int[5, 5, 5];
            int[,,,] fakeIntArrayQuadro = new int[5, 5, 5, 5];
            bool[] fakeBoolArrayMono = new bool[5];
            bool[,] fakeBoolArrayDuo = new bool[5, 5];
            bool[,,] fakeBoolArrayTrio = new bool[5, 5, 5];
            bool[,,,] fakeBoolArrayQuadro = new bool[5, 5, 5, 5];
            char[] fakeCharArrayMono = new char[5];
            char[,] fakeCharArrayDuo = new char[5, 5];
            char[,,] fakeCharArrayTrio = new char[5, 5, 5];
            char[,,,] fakeCharArrayQuadro = new char[5, 5, 5, 5];

            var fakeSettings = new List<DeviceSetting>();

            //Add all test properties
            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0000, typeof(bool), "Bool Setting"),
                () => fakeBool, val => fakeBool = (bool)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0001, typeof(byte), "Byte Setting"),
                () => fakeByte, val => fakeByte = (byte)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0002, typeof(sbyte), "SByte Setting"),
                () => fakeSByte, val => fakeSByte = (sbyte)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0003, typeof(ushort), "UShort Setting"),
                () => fakeUShort, val => fakeUShort = (ushort)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0004, typeof(short), "Short Setting"),
                () => fakeShort, val => fakeShort = (short)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0005, typeof(uint), "UInt Setting"),
                () => fakeUInt, val => fakeUInt = (uint)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0006, typeof(int), "Int Setting"),
                () => fakeInt, val => fakeInt = (int)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0007, typeof(ulong), "ULong Setting"),
                () => fakeULong, val => fakeULong = (ulong)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0008, typeof(long), "Long Setting"),
                () => fakeLong, val => fakeLong = (long)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0009, typeof(float), "Single Setting"),
                () => fakeSingle, val => fakeSingle = (float)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x000A, typeof(double), "Double Setting"),
                () => fakeDouble, val => fakeDouble = (double)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x000B, typeof(decimal), "Decimal Setting"),
                () => fakeDecimal, val => fakeDecimal = (decimal)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x000C, typeof(char), "Char Setting"),
                () => fakeChar, val => fakeChar = (char)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x000D, typeof(string), "String Setting"),
                () => fakeString, val => fakeString = (string)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x000E, typeof(ConfiguringState), "Enum Setting"),
                () => fakeEnum, val => fakeEnum = (ConfiguringState)val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x000F, typeof(bool[]), "Bool Array Setting"),
                () => fakeBoolArray, val => fakeBoolArray = (bool[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0010, typeof(byte[]), "Byte Array Setting"),
                () => fakeByteArray, val => fakeByteArray = (byte[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0011, typeof(short[]), "Short Array Setting"),
                () => fakeShortArray, val => fakeShortArray = (short[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0012, typeof(uint[]), "UInt Array Setting"),
                () => fakeUIntArray, val => fakeUIntArray = (uint[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0013, typeof(long[]), "Long Array Setting"),
                () => fakeLongArray, val => fakeLongArray = (long[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0014, typeof(double[]), "Double Array Setting"),
                () => fakeDoubleArray, val => fakeDoubleArray = (double[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0015, typeof(decimal[]), "Decimal Array Setting"),
                () => fakeDecimalArray, val => fakeDecimalArray = (decimal[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0016, typeof(char[]), "Char Array Setting"),
                () => fakeCharArray, val => fakeCharArray = (char[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0017, typeof(string[]), "String Array Setting"),
                () => fakeStringArray, val => fakeStringArray = (string[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0018, typeof(ConfiguringState[]), "Enum Array Setting"),
                () => fakeEnumArray, val => fakeEnumArray = (ConfiguringState[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0019, typeof(int[]), "Int Mono Array Setting"),
                () => fakeIntArrayMono, val => fakeIntArrayMono = (int[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x001A, typeof(int[,]), "Int Duo Array Setting"),
                () => fakeIntArrayDuo, val => fakeIntArrayDuo = (int[,])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x001B, typeof(int[,,]), "Int Trio Array Setting"),
                () => fakeIntArrayTrio, val => fakeIntArrayTrio = (int[,,])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x001C, typeof(int[,,,]), "Int Quadro Array Setting"),
                () => fakeIntArrayQuadro, val => fakeIntArrayQuadro = (int[,,,])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x001D, typeof(bool[]), "Bool Mono Array Setting"),
                () => fakeBoolArrayMono, val => fakeBoolArrayMono = (bool[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x001E, typeof(bool[,]), "Bool Duo Array Setting"),
                () => fakeBoolArrayDuo, val => fakeBoolArrayDuo = (bool[,])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x001F, typeof(bool[,,]), "Bool Trio Array Setting"),
                () => fakeBoolArrayTrio, val => fakeBoolArrayTrio = (bool[,,])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0020, typeof(bool[,,,]), "Bool Quadro Array Setting"),
                () => fakeBoolArrayQuadro, val => fakeBoolArrayQuadro = (bool[,,,])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0021, typeof(char[]), "Char Mono Array Setting"),
                () => fakeCharArrayMono, val => fakeCharArrayMono = (char[])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0022, typeof(char[,]), "Char Duo Array Setting"),
                () => fakeCharArrayDuo, val => fakeCharArrayDuo = (char[,])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0023, typeof(char[,,]), "Char Trio Array Setting"),
                () => fakeCharArrayTrio, val => fakeCharArrayTrio = (char[,,])val));

            fakeSettings.Add(new SimpleDynamicSetting(new SimpleDynamicSettingInfo((DynamicSettingInfo.Key)0x0024, typeof(char[,,,]), "Char Quadro Array Setting"),
                () => fakeCharArrayQuadro, val => fakeCharArrayQuadro = (char[,,,])val));

            // Called as a static method directly on GeneralSettings from the caller's thread, not
            // through the dispatcher.
            ObservableCollectionExtensions.SyncWith(GeneralSettings, fakeSettings);

            //Periodically print the bound values.
            Task.Run(() =>
            {
                // The loop has no exit condition and keeps a thread-pool thread busy for the life
                // of the process.
                while (true)
                {
                    Task.Delay(5000).Wait();
                    Console.WriteLine($"{nameof(fakeBool)}: {fakeBool}");
                    Console.WriteLine($"{nameof(fakeSByte)}: {fakeSByte}");
                    Console.WriteLine($"{nameof(fakeByte)}: {fakeByte}");
                    Console.WriteLine($"{nameof(fakeUShort)}: {fakeUShort}");
                    Console.WriteLine($"{nameof(fakeShort)}: {fakeShort}");
                    Console.WriteLine($"{nameof(fakeUInt)}: {fakeUInt}");
                    Console.WriteLine($"{nameof(fakeInt)}: {fakeInt}");
                    Console.WriteLine($"{nameof(fakeULong)}: {fakeULong}");
                    Console.WriteLine($"{nameof(fakeLong)}: {fakeLong}");
                    Console.WriteLine($"{nameof(fakeSingle)}: {fakeSingle}");
                    Console.WriteLine($"{nameof(fakeDouble)}: {fakeDouble}");
                    Console.WriteLine($"{nameof(fakeDecimal)}: {fakeDecimal}");
                    Console.WriteLine($"{nameof(fakeChar)}: {fakeChar}");
                    Console.WriteLine($"{nameof(fakeString)}: {fakeString}");
                    Console.WriteLine($"{nameof(fakeEnum)}: {fakeEnum}");
                    Console.WriteLine();
                }
            });
        }

        public async void TestApplySettings()
        {
            // Sends a fixed literal followed by today's date in long format to the device.
            EZAConnect.Select(ConfiguringDevice).DeviceInfo("4d8a710567282682b6ff5d30e8dacd13" + DateTime.Now.ToLongDateString());
        }

        //Test active profiles...
        public async void TestSettingProfiles()
        {
            #region WaitForProfile
            // The flag is set by the progress callback when activation reports Finished or
            // Aborted.
            bool activated = false;
            // A Progress created on the UI thread posts its callback to that thread, which is why
            // the wait loops below yield instead of blocking.
            var progress = new Progress<ProgressEventArgs>(e => activated = (e.State == ProgressEventArgs.ProgressState.Finished || e.State == ProgressEventArgs.ProgressState.Aborted));
            EZAConnect.Select(ConfiguringDevice).ActivateProfile("Realistic Test", new[] { progress });

            while (!activated)
            {
                await Task.Yield();
            }
            #endregion

            //Modify a value thru the device settings...
            ConfiguringDevice.GeneralSettings[(DynamicSettingInfo.Key)1].Value = 0d;
            // The local is only written, never read.
            var active = ConfiguringDevice.ActiveProfile;
            #region WaitForProfile
            EZAConnect.Select(ConfiguringDevice).ActivateProfile("Realistic Test", new[] { progress });

            // The flag is reset after the second activation has been requested.
            activated = false;
            while (!activated)
            {
                await Task.Yield();
            }
            ConfiguringDevice.ActiveProfile.Settings[(DynamicSettingInfo.Key)1].Value = 1234d;
            active = ConfiguringDevice.ActiveProfile;
            #endregion
        }

        /// <summary>
        /// Fills GeneralSettings and FactorySettings from the defined settings for one device type,
        /// each setting backed by a local value store. Types with a parameterless constructor, and
        /// value types, get a default instance. Arrays get an empty array of the right rank, and
        /// types that are neither (such as interfaces) are skipped.
        /// </summary>
        public async void TestKnowledgebase()
        {
            foreach (var settingInfo in DeviceSettings.DefinedSettings.DefinedDynamicSettings.GetAllSettingsFor(EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup.Basic, DeviceType.MyPodAPlus))
            {
                // Arrays have no parameterless constructor, so they get null here and are given an
                // empty array below.
                object valueStore = settingInfo.DataType.GetConstructor(Type.EmptyTypes) != null || settingInfo.DataType.IsValueType ? Activator.CreateInstance(settingInfo.DataType) : null;
                // The setting is created before the array store is assigned, but the closure reads
                // the variable itself, so it sees the array assigned below.
                var setting = settingInfo.CreateDynamicSetting(() => valueStore, value => valueStore = value);
                // Activator gives value types a non-null boxed default, so this branch skips only
                // non-class, non-value types such as interfaces.
                if (!settingInfo.DataType.IsClass && valueStore == null)
                {
                    continue;
                }

                if (settingInfo.DataType.IsArray && valueStore == null)
                {
                    // Rank 1 gets a zero-length array; higher ranks get zero in every dimension,
                    // so int[,] becomes a 0 x 0 array.
                    valueStore = settingInfo.DataType.GetArrayRank() == 1 ? Array.CreateInstance(settingInfo.DataType.GetElementType(), 0) :
                        Array.CreateInstance(settingInfo.DataType.GetElementType(), Enumerable.Repeat(0, settingInfo.DataType.GetArrayRank()).ToArray());
                }

                await Application.Current.Dispatcher.InvokeAsync(() => GeneralSettings.Add(setting));
            }

            foreach (var settingInfo in DeviceSettings.DefinedSettings.DefinedDynamicSettings.GetAllSettingsFor(EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup.Factory, DeviceType.MyPodAPlus))
            {
                object valueStore = settingInfo.DataType.GetConstructor(Type.EmptyTypes) != null || settingInfo.DataType.IsValueType ? Activator.CreateInstance(settingInfo.DataType) : null;
                var setting = settingInfo.CreateDynamicSetting(() => valueStore, value => valueStore = value);
                if (!settingInfo.DataType.IsClass && valueStore == null)
                {
                    continue;
                }

                if (settingInfo.DataType.IsArray && valueStore == null)
                {
                    valueStore = settingInfo.DataType.GetArrayRank() == 1 ? Array.CreateInstance(settingInfo.DataType.GetElementType(), 0) :
                        Array.CreateInstance(settingInfo.DataType.GetElementType(), Enumerable.Repeat(0, settingInfo.DataType.GetArrayRank()).ToArray());
                }

                await Application.Current.Dispatcher.InvokeAsync(() => FactorySettings.Add(setting));
            }
        }

        #region settings
        /// <summary>
        /// Wraps every general and factory setting of the configuring device and adds them to the
        /// bound collections through the dispatcher, one at a time. It then links settings that
        /// depend on each other. The links span both groups, and the default unit providers are
        /// assigned last, only to unitized settings still without a provider.
        /// </summary>
        private async Task LoadSettings()
        {
            foreach (var dynamicSetting in ConfiguringDevice.GeneralSettings)
            {
                // The group argument tells the wrapper which of the device's two setting groups it
                // belongs to.
                var deviceSetting = DynamicSetting.Create(dynamicSetting, ConfiguringDevice, EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup.Basic);

                await Application.Current.Dispatcher.InvokeAsync(() => GeneralSettings.Add(deviceSetting));
            }

            foreach (var dynamicSetting in ConfiguringDevice.FactorySettings)
            {
                var deviceSetting = DynamicSetting.Create(dynamicSetting, ConfiguringDevice, EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup.Factory);

                await Application.Current.Dispatcher.InvokeAsync(() => FactorySettings.Add(deviceSetting));
            }

            // One combined list, so a general setting can link to a factory setting and the other
            // way round.
            List<DeviceSetting> knownSettings = GeneralSettings.Concat(FactorySettings).ToList();

            //BEGIN: Linking into...
            foreach (var knownSetting in knownSettings.OfType<KnownDynamicSetting>())
            {
                //Figure out if there is a linked setting for the is enabled switch stuff...
                if (knownSetting.Info.LinkedIsEnabled != null)
                {
                    // The enabled switch is the boolean setting whose Info equals the linked info.
                    // If there is none, the link is null.
                    knownSetting.EnabledLinkedSetting = knownSettings.OfType<BooleanDynamicSetting>().FirstOrDefault(x =>
                    {
                        BooleanDynamicSettingInfo x_settingInfo = x.Info;
                        return x_settingInfo.Equals(knownSetting.Info.LinkedIsEnabled.Value.LinkedSettingInfo);
                    });
                }
            }

            //Now linking up unit setting stuff...
            foreach (var unitSetter in knownSettings.OfType<UnitEnumerationDynamicSetting>())
            {
                foreach (var unitListener in knownSettings.OfType<UnitizedNumericDynamicSetting>())
                {
                    // Each unitized setting is compared with every unit enumeration setting; if
                    // several match, the last match in list order is kept.
                    if (unitListener.Info.LinkedUnitSetting.Equals(unitSetter.Info))
                    {
                        unitListener.UnitProvider = unitSetter;
                    }
                }
            }

            //Speed-dependent tables rely on info stored in the default unit dictionary, so populate that structure here...
            foreach (var sdttSetting in knownSettings.OfType<SpeedDependenceToleranceTableSetting>())
            {
                var unitSettersToAdd = new List<UnitEnumerationDynamicSetting>();
                // The table's default-unit dictionary is keyed by enumeration, and a setter is
                // added only when the stored info (Item2) is that exact setting.
                foreach (var unitSetter in knownSettings.OfType<UnitEnumerationDynamicSetting>())
                    if (sdttSetting.Info.DefaultUnitDictionary.TryGetValue(unitSetter.Info.Enumeration, out var value) && unitSetter.Info.Equals(value.Item2))
                        unitSettersToAdd.Add(unitSetter);

                sdttSetting.AddProvidersToDictionary(unitSettersToAdd);
            }

            //Now hook up unit system providers based on the base unit type...
            foreach (var unitListener in knownSettings.OfType<UnitizedNumericDynamicSetting>().Where(x => x.UnitProvider == null))
            {
                // An exact type comparison: base units of any other type, or subclasses of these
                // two, keep a null provider.
                if (unitListener.BaseUnit.GetType() == typeof(AccelerationUnitsOfMeasurement))
                    unitListener.UnitProvider = AccelerationUnitProvider.Instance;

                if (unitListener.BaseUnit.GetType() == typeof(LengthUnitsOfMeasurement))
                    unitListener.UnitProvider = LengthUnitProvider.Instance;
            }
            //END: Linking into...
        }
        #endregion

        /// <summary>
        /// Keeps profile lifetime and the model's ActiveProfile consistent with list membership. A
        /// profile leaving the list stops being active, its Deleted handler is detached, and it is
        /// disposed. Dynamic profiles that enter the list are subscribed so that deletion removes
        /// them. The base collection changes run on the dispatcher.
        /// </summary>
        private class ProfileCollection : ObservableCollection<DeviceSettingProfile>
        {
            private readonly DeviceConfigModel _deviceConfigModel;

            public ProfileCollection(DeviceConfigModel deviceConfigModel)
            {
                _deviceConfigModel = deviceConfigModel ?? throw new ArgumentNullException(nameof(deviceConfigModel));
            }

            /// <summary>
            /// ActiveProfile is cleared first so the routers are reset while the profiles still
            /// exist, and then the profiles are disposed before the bound list is emptied.
            /// </summary>
            protected override void ClearItems()
            {
                _deviceConfigModel.ActiveProfile = null;

                foreach (var dynamicSettingProfile in Items.OfType<DynamicSettingProfile>())
                {
                    dynamicSettingProfile.Deleted -= DynamicSettingProfile_Deleted;
                    dynamicSettingProfile.Dispose();
                }

                // Dispatcher.Invoke runs the delegate directly when already on the UI thread, so
                // this works from either side.
                Application.Current.Dispatcher.Invoke(() => base.ClearItems());
            }

            protected override void InsertItem(int index, DeviceSettingProfile item)
            {
                // The Deleted handler is attached only after the item is in the list, so Remove in
                // that handler can find it.
                Application.Current.Dispatcher.Invoke(() => base.InsertItem(index, item));

                if (item is DynamicSettingProfile dynamicSettingProfile)
                {
                    dynamicSettingProfile.Deleted += DynamicSettingProfile_Deleted;
                }
            }

            protected override void RemoveItem(int index)
            {
                // Removing the active profile first resets every general setting's router, before
                // the profile is disposed.
                if (Items[index] == _deviceConfigModel.ActiveProfile)
                {
                    _deviceConfigModel.ActiveProfile = null;
                }

                if (Items[index] is DynamicSettingProfile dynamicSettingProfile)
                {
                    dynamicSettingProfile.Deleted -= DynamicSettingProfile_Deleted;
                    dynamicSettingProfile.Dispose();
                }

                Application.Current.Dispatcher.Invoke(() => base.RemoveItem(index));
            }

            /// <summary>
            /// Replacing an item follows the remove rules for the old profile and the insert rules
            /// for the new one.
            /// </summary>
            protected override void SetItem(int index, DeviceSettingProfile item)
            {
                if (Items[index] == _deviceConfigModel.ActiveProfile)
                {
                    _deviceConfigModel.ActiveProfile = null;
                }

                if (Items[index] is DynamicSettingProfile dynamicSettingProfile_old)
                {
                    dynamicSettingProfile_old.Deleted -= DynamicSettingProfile_Deleted;
                    dynamicSettingProfile_old.Dispose();
                }

                Application.Current.Dispatcher.Invoke(() => base.SetItem(index, item));

                if (item is DynamicSettingProfile dynamicSettingProfile_new)
                {
                    dynamicSettingProfile_new.Deleted += DynamicSettingProfile_Deleted;
                }
            }

            /// <summary>
            /// A profile deleted from the device stays listed while it still exists on disk. A
            /// profile deleted from the file system is always removed. Removal goes through
            /// RemoveItem, which disposes it and detaches this handler.
            /// </summary>
            private void DynamicSettingProfile_Deleted(object sender, DynamicSettingProfile.DeletedEventArgs e)
            {
                // Rejects an event raised by an object other than the profile it names.
                if (sender != e.Profile) throw new ArgumentException($"Unexpected {nameof(sender)}.", nameof(sender));

                switch (e.Type)
                {
                    case DynamicSettingProfile.DeletedEventArgs.DeletionType.Device:
                        if (!e.Profile.IsSavedToFileSystem)
                        {
                            Remove(e.Profile);
                        }
                        break;
                    case DynamicSettingProfile.DeletedEventArgs.DeletionType.FileSystem:
                        Remove(e.Profile);
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces a general setting's value source while a profile is active. Reads and writes go
        /// to the bound profile entry when there is one, and otherwise to the setting's original
        /// router. The first write with no entry adds one to the profile and binds to it. Value
        /// changes are re-raised from whichever source is currently in use.
        /// </summary>
        private class ProfileValueRouter : DeviceSetting.IValueRouter
        {
            private const string INDEX_OUTOFRANGE_MSG = "Index not in range of profile settings collection.";
            private readonly DeviceSettingProfile _activeProfile;
            private readonly DeviceSetting _generalSetting;
            /// <summary>
            /// The router the setting had when this object was built. RerouteDeviceSettingValue
            /// resets the setting before construction, so this is always the setting's original
            /// router.
            /// </summary>
            private readonly DeviceSetting.IValueRouter _generalRouter;

            /// <summary>
            /// Raises this router's PropertyChanged with the router as sender; the event accessors
            /// below forward to it.
            /// </summary>
            private readonly BindableMember _bindable;

            /// <summary>
            /// A cached position of ProfileSetting in the profile's list; -1 means no known
            /// position. It lets EnsureProfileSettingValid avoid an IndexOf search on each access.
            /// </summary>
            private int _profileIndexHint;
            private DeviceSetting _profileSetting;

            /// <summary>
            /// The valid range is -1 to Count - 1: with three profile entries, -1, 0, 1 and 2 are
            /// accepted and 3 throws ArgumentOutOfRangeException.
            /// </summary>
            protected int ProfileIndexHint
            {
                get => _profileIndexHint;
                set
                {
                    if (value < -1 || value >= _activeProfile.Settings.Count)
                        throw new ArgumentOutOfRangeException(nameof(value), value, INDEX_OUTOFRANGE_MSG);

                    _profileIndexHint = value;
                }
            }
            /// <summary>
            /// Moves the Value subscription from the old entry to the new one, then announces
            /// Value, because the source of the value has changed even if the value has not.
            /// </summary>
            protected DeviceSetting ProfileSetting
            {
                get => _profileSetting;
                set
                {
                    if (_profileSetting == value) return;

                    if (_profileSetting != null)
                    {
                        _profileSetting.PropertyChanged -= ProfileSetting_PropertyChanged;
                    }

                    _profileSetting = value;

                    if (_profileSetting != null)
                    {
                        _profileSetting.PropertyChanged += ProfileSetting_PropertyChanged;
                    }

                    _bindable.FirePropertyChanged(nameof(Value));
                }
            }

            /// <summary>
            /// The profile entry is used only while it is still in the profile; once it is gone,
            /// reads fall back to the original router.
            /// </summary>
            public object Value
            {
                get => EnsureProfileSettingValid() ? ProfileSetting.Value : _generalRouter.Value;

                // Every write marks the profile as modified and starts a save without awaiting it,
                // so save failures are not reported to the writer.
                set
                {
                    if (EnsureProfileSettingValid())
                    {
                        ProfileSetting.Value = value;
                    }
                    else
                    {
                        // The profile gains an entry seeded with the written value, and later
                        // reads and writes use it. The general router is not written on this path.
                        ProfileSetting = _activeProfile.AddSetting(_generalSetting.Info, value);
                        // If AddSetting places the entry anywhere other than the end,
                        // EnsureProfileSettingValid corrects the hint with IndexOf on the next
                        // access.
                        ProfileIndexHint = _activeProfile.Settings.Count - 1;
                    }

                    _activeProfile.DateModified = DateTime.Now;
                    _activeProfile.SaveAsync();
                }
            }

            /// <summary>
            /// Subscribers attach to the shared bindable member, so notifications raised by the two
            /// source handlers reach them.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged
            {
                add { _bindable.PropertyChanged += value; }
                remove { _bindable.PropertyChanged -= value; }
            }

            /// <summary>
            /// Takes the setting's current router as the fallback and subscribes to it. The
            /// optional profile entry is set last, so its change notification fires only once setup
            /// is complete.
            /// </summary>
            public ProfileValueRouter(DeviceSettingProfile activeProfile, DeviceSetting generalSetting, DeviceSetting profileSetting = null)
            {
                this._activeProfile = activeProfile ?? throw new ArgumentNullException(nameof(activeProfile));
                this._generalSetting = generalSetting ?? throw new ArgumentNullException(nameof(generalSetting));
                _generalRouter = generalSetting.ValueRouter ?? throw new ArgumentException($"{nameof(generalSetting.ValueRouter)} is null.", nameof(generalSetting));

                _bindable = new BindableMember(this);

                _generalRouter.PropertyChanged += GeneralRouter_PropertyChanged;

                ProfileSetting = profileSetting;
            }

            /// <summary>
            /// A hint of -1 leaves the router unbound until the first write; any index from 0 to
            /// Count - 1 binds it to the entry at that position.
            /// </summary>
            public ProfileValueRouter(DeviceSettingProfile activeProfile, DeviceSetting deviceSetting, int profileSettingIndex) 
                : this(activeProfile, deviceSetting, profileSetting: null)
            {
                if (profileSettingIndex < -1 || profileSettingIndex >= activeProfile.Settings.Count)
                    throw new ArgumentOutOfRangeException(nameof(profileSettingIndex), profileSettingIndex, INDEX_OUTOFRANGE_MSG);

                if (profileSettingIndex >= 0)
                {
                    ProfileSetting = this._activeProfile.Settings[profileSettingIndex];
                }
            }

            /// <summary>
            /// Confirms that ProfileSetting is still in the profile and refreshes the index hint.
            /// When the entry has been removed, the router unbinds, which announces a Value change,
            /// and falls back to the original router. For example, if the hint is 2 but earlier
            /// entries were removed and the entry now sits at 0, IndexOf returns 0 and the hint
            /// becomes 0.
            /// </summary>
            private bool EnsureProfileSettingValid()
            {
                if (ProfileSetting == null) return false;

                // The cheap check of the cached position comes first; IndexOf is only needed when
                // entries have moved.
                if (ProfileIndexHint >= 0 && ProfileIndexHint < _activeProfile.Settings.Count && _activeProfile.Settings[ProfileIndexHint] == ProfileSetting)
                    return true;

                ProfileIndexHint = _activeProfile.Settings.IndexOf(ProfileSetting);
                if (ProfileIndexHint < 0)
                {
                    ProfileSetting = null;
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Only Value changes of the bound entry are forwarded; other property changes are
            /// ignored.
            /// </summary>
            private void ProfileSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (ProfileSetting != sender) throw new ArgumentException($"Unexpected {nameof(sender)}.", nameof(sender));

                switch (e.PropertyName)
                {
                    case nameof(Value):
                        _bindable.FirePropertyChanged(nameof(Value));
                        break;
                }
            }

            /// <summary>
            /// Changes from the original router are passed on only while no profile entry is bound,
            /// because reads then come from the profile and the device value is not what bindings
            /// show.
            /// </summary>
            private void GeneralRouter_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (_generalRouter != sender) throw new ArgumentException($"Unexpected {nameof(sender)}.", nameof(sender));

                //While the setting is routed through the profile, don't raise changed message...
                if (EnsureProfileSettingValid()) return;

                switch (e.PropertyName)
                {
                    case nameof(Value):
                        _bindable.FirePropertyChanged(nameof(Value));
                        break;
                }
            }

            #region IDisposable Support
            private bool disposedValue = false;

            /// <summary>
            /// Detaches from the original router and unbinds the profile entry, which also raises a
            /// last Value change. The flag makes repeated calls do nothing.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if (disposing)
                    {
                        _generalRouter.PropertyChanged -= GeneralRouter_PropertyChanged;
                        ProfileSetting = null;
                    }

                    disposedValue = true;
                }
            }

            /// <summary>
            /// Called by ResetProfileValueRouters and RerouteDeviceSettingValue after the setting
            /// has already been switched to another router.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
        }
    }
}
