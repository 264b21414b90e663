/*
 * Backs the current-device panel. It follows the last known device from the DeviceManager and the
 * configuring device with its profile manager, and exposes quick connect/disconnect and re-pair
 * commands. The enabled state of those commands is re-queried whenever the device, a busy flag or
 * a configurer command changes. Calibration and verification validity come from dynamic settings:
 * the calibration date is read through a second indexer over the factory settings, and the
 * verification values through the inherited Indexer with a factory fallback. Indexer callbacks
 * arrive with the getter's name as caller name and are routed back to that getter to refresh the
 * cached setting property.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;

using GalaSoft.MvvmLight.Command;

using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using MyPod.Properties;
using MyPod.ViewModel.Actors.Base;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MyPod.ViewModel.Panels
{
    public class CurrentDevicePanelViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Second indexer, bound to the factory settings collection and rebound in
        /// OnSettingsChanged when Settings is replaced. Its change callback goes through the same
        /// OnIndexerSettingChanged as the inherited Indexer.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;

        /// <summary>
        /// The configurer view model declared here. It is distinct from base.Configuration, the
        /// inherited configurer whose IsBusy gates re-pairing.
        /// </summary>
        public DeviceConfigurerViewModel Configuration { get; }

        private ProfileManager _profiles;
        /// <summary>
        /// Replacing the manager copies its ActiveProfile into this view model. The callback is
        /// keyed to the manager's ActiveProfile property name, so later profile switches are copied
        /// too.
        /// </summary>
        public ProfileManager Profiles { get => _profiles; set => SetObservableValue(ref _profiles, value, vmdl => vmdl.ActiveProfile = vmdl.Profiles?.ActiveProfile, "ActiveProfile"); }

        private DeviceSettingProfile _activeProfile;
        /// <summary>
        /// Any change, including one to the profile's Name property named here, re-announces
        /// ActiveProfileName.
        /// </summary>
        public DeviceSettingProfile ActiveProfile { get => _activeProfile; set => SetObservableValue(ref _activeProfile, value, vmdl => vmdl.OnPropertyChanged(nameof(ActiveProfileName)), $"{nameof(DeviceSettingProfile.Name)}"); }

        private DeviceManager _devices;
        public DeviceManager Devices
        {
            get => _devices;
            // The assignment callback and the LastKnownDevice entry both copy the manager's
            // LastKnownDevice, and the IsBusy entry re-queries the re-pair command. The ?. is
            // needed because the constructor assigns Devices before the commands exist.
            private set => SetObservableValue(ref _devices, value,
                (vmdl) => vmdl.LastKnownDevice = vmdl.Devices.LastKnownDevice,
                (nameof(LastKnownDevice), vmdl => vmdl.LastKnownDevice = vmdl.Devices.LastKnownDevice),
                (nameof(DeviceManager.IsBusy), (vmdl) =>
                { vmdl.RePairCurrentDeviceCommand?.RaiseCanExecuteChanged(); })
                );
        }

        private EZSimpleDevice _lastKnownDevice;
        public EZSimpleDevice LastKnownDevice
        {
            get => _lastKnownDevice;
            // Both commands are re-queried because their CanExecute depends on the device. The
            // observation moves from prev to curr, so changes to the device's own ActiveProfile
            // re-announce ActiveProfileName.
            private set => SetValue(ref _lastKnownDevice, value, this,
                (vmdl, prev, curr) => {
                    vmdl.QuickConnectDisconnectCommand?.RaiseCanExecuteChanged();
                    vmdl.RePairCurrentDeviceCommand?.RaiseCanExecuteChanged();
                    OnObservablePropertyChanged(prev, vmdl, curr, nameof(LastKnownDevice), nameof(ActiveProfile), vm => vm.OnPropertyChanged(nameof(ActiveProfileName)));
                }, notifyPropertyName: nameof(LastKnownDevice));
        }

        /// <summary>
        /// Null when there is no device. For the device being configured, the panel's ActiveProfile
        /// from the profile manager is used. Any other device shows its own ActiveProfile only when
        /// its type supports setting profiles and it reports Ready; otherwise the result is null.
        /// </summary>
        public string ActiveProfileName
        {
            get
            {
                var lastKnown = LastKnownDevice;
                if (lastKnown == null) return null;
                else if (lastKnown == ConfiguringDevice?.Device) return ActiveProfile?.Name;
                else {
                    bool hasProfile = lastKnown.Type.HasSettingProfiles();
                    bool active = lastKnown.DeviceReady == DeviceReadyStatus.Ready;
                    if (hasProfile && active)
                    {
                        return lastKnown.ActiveProfile?.Name;
                    }
                    else return null;
                }
            }
        }

        public RelayCommand QuickConnectDisconnectCommand { get; }
        public RelayCommand RePairCurrentDeviceCommand { get; }
        public RelayCommand ShowConnectDialogCommand { get; }

        public CurrentDevicePanelViewModel(RelayCommand showConnectDialogCommand, MyPodApp model, DeviceConfigurerViewModel configuration = null) : base(model)
        {
            Devices = base.Devices;
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);

            ShowConnectDialogCommand = showConnectDialogCommand;

            Configuration = configuration ?? new DeviceConfigurerViewModel(Model);

            // With no device, the command is enabled when the connect dialog can open. With a
            // device, it is enabled when the device is the configuring one and stopping is
            // allowed, or when configuring it is allowed. Because && binds tighter than ||, the
            // configure check applies whether or not the device is the configuring one.
            QuickConnectDisconnectCommand = new RelayCommand(() => QuickConnectDisconnect(), () => (LastKnownDevice == null && ShowConnectDialogCommand.CanExecute(null)) || (LastKnownDevice != null && (LastKnownDevice == ConfiguringDevice?.Device && Configuration.StopConfiguringDeviceCommand.CanExecute(null) || Configuration.ConfigureKnownDeviceCommand.CanExecute(LastKnownDevice))), false);
            // Re-pairing needs an idle DeviceManager and a device. For the device being
            // configured, the inherited configurer must also be idle.
            RePairCurrentDeviceCommand = new RelayCommand(() => Devices.RePairDevice(LastKnownDevice), () => (Devices.IsBusy == false) && LastKnownDevice != null && (LastKnownDevice != ConfiguringDevice?.Device || base.Configuration.IsBusy == false), false);
            // QuickConnectDisconnect's CanExecute reads both configurer commands, so their
            // CanExecuteChanged is forwarded.
            Configuration.ConfigureKnownDeviceCommand.CanExecuteChanged += (o, e) => QuickConnectDisconnectCommand.RaiseCanExecuteChanged();
            Configuration.StopConfiguringDeviceCommand.CanExecuteChanged += (o, e) => QuickConnectDisconnectCommand.RaiseCanExecuteChanged();

            // Must come after _factoryIndexer is created, because GetCalibrationDateSetting reads
            // it.
            CalibrationDateSetting = GetCalibrationDateSetting();
            VerificationDateSetting = GetVerificationDateSetting();
            VerificationIntervalSetting = GetVerificationIntervalSetting();
            // Weak subscription to the inherited configurer's IsBusy, which the re-pair command's
            // CanExecute reads.
            System.ComponentModel.PropertyChangedEventManager.AddHandler(base.Configuration, (s, e) => {
                RePairCurrentDeviceCommand.RaiseCanExecuteChanged();
            }, nameof(MyPod.Model.Actors.DeviceConfigurer.IsBusy));
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            // Pulls in the new device's profile manager, or null when there is no device, which in
            // turn sets ActiveProfile. Both commands are then re-queried because each compares
            // against the configuring device.
            Profiles = ConfiguringDevice?.Profiles;
            QuickConnectDisconnectCommand?.RaiseCanExecuteChanged();
            RePairCurrentDeviceCommand?.RaiseCanExecuteChanged();
        }


        /// <summary>
        /// Not cached: it is read from the inherited Indexer on every get.
        /// </summary>
        public EnumerationDynamicSetting OperationModeSetting { get => Indexer[DynamicSettingInfo.Key.OperationMode, $"{nameof(OperationModeSetting)}"] as EnumerationDynamicSetting; }

        private DateTimeDynamicSetting _calibrationDateSetting;
        public DateTimeDynamicSetting CalibrationDateSetting { get => _calibrationDateSetting; private set => SetObservableValue(ref _calibrationDateSetting, value, (b) => b.OnPropertyChanged(nameof(IsCalibrationValid))); }
        public bool IsCalibrationValid
        {
            get
            {
                // Valid until one year after the calibration date, end included. With no setting
                // the date defaults to now, so the result is true. A date 13 months back gives an
                // end one month in the past, so the result is false.
                var now = DateTime.Now;
                var calibrationDate = CalibrationDateSetting?.UserValue ?? now;
                var calibrationEndDate = calibrationDate.AddYears(1);
                return now <= calibrationEndDate;
            }
        }
        public DateTimeDynamicSetting GetCalibrationDateSetting() => _factoryIndexer[DynamicSettingInfo.Key.CalibrationDate, $"{nameof(GetCalibrationDateSetting)}"] as DateTimeDynamicSetting;

        private DateTimeDynamicSetting _verificationDateSetting;
        public DateTimeDynamicSetting VerificationDateSetting { get => _verificationDateSetting; private set => SetObservableValue(ref _verificationDateSetting, value, (b) => b.OnPropertyChanged(nameof(IsVerificationValid))); }

        private EnumerationDynamicSetting _verificationIntervalSetting;
        public EnumerationDynamicSetting VerificationIntervalSetting { get => _verificationIntervalSetting; private set => SetObservableValue(ref _verificationIntervalSetting, value, (b) => b.OnPropertyChanged(nameof(IsVerificationValid))); }

        public bool IsVerificationValid
        {
            get
            {
                var now = DateTime.Now;
                var verificationDate = VerificationDateSetting?.UserValue ?? now;
                // A null setting value falls back to Year. Any value that is not Quarter or
                // HalfYear, defined or not, takes the 12-month branch.
                var interval = Enum.ToObject(typeof(VerificationInterval), VerificationIntervalSetting?.Value ?? VerificationInterval.Year) is VerificationInterval vi ? vi : VerificationInterval.Year;
                // Example: a verification made 4 months ago is invalid with Quarter, since it
                // ended a month ago, but valid with HalfYear or Year.
                var verificationEndDate = interval switch
                {
                    VerificationInterval.Quarter => verificationDate.AddMonths(3),
                    VerificationInterval.HalfYear => verificationDate.AddMonths(6),
                    _ => verificationDate.AddMonths(12),
                };
                return now <= verificationEndDate;
            }
        }
        /// <summary>
        /// Prefers the user's VerificationDate. Only when that is missing or not a date setting
        /// does it fall back to the factory verification date.
        /// </summary>
        public DateTimeDynamicSetting GetVerificationDateSetting() => Indexer[DynamicSettingInfo.Key.VerificationDate, $"{nameof(GetVerificationDateSetting)}"] as DateTimeDynamicSetting ?? _factoryIndexer[DynamicSettingInfo.Key.FactoryVerificationDate, $"{nameof(GetVerificationDateSetting)}"] as DateTimeDynamicSetting;
        public EnumerationDynamicSetting GetVerificationIntervalSetting() => Indexer[DynamicSettingInfo.Key.VerificationInterval, $"{nameof(GetVerificationIntervalSetting)}"] as EnumerationDynamicSetting;

        protected override void OnIndexerSettingChanged(string callerName)
        {
            // Caller names are the getter names passed to the indexers. Each case re-runs its
            // getter, and the setter then raises the matching validity property. Unmatched names
            // go to the base.
            switch (callerName)
            {
                case nameof(GetCalibrationDateSetting):
                    CalibrationDateSetting = GetCalibrationDateSetting();
                    break;
                case nameof(GetVerificationDateSetting):
                    VerificationDateSetting = GetVerificationDateSetting();
                    break;
                case nameof(GetVerificationIntervalSetting):
                    VerificationIntervalSetting = GetVerificationIntervalSetting();
                    break;
                default:
                    base.OnIndexerSettingChanged(callerName);
                    break;
            }
        }
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // Rebinds the factory indexer to the new Settings' factory collection, or to null when
            // there is no Settings.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// Toggles the connection. For the device being configured, any active latch-detect session
        /// is ended first and then configuring stops. Any other last known device is configured if
        /// the command allows it. With no device, the connect dialog opens if it can.
        /// </summary>
        public async Task QuickConnectDisconnect()
        {
            if (LastKnownDevice != null)
            {
                if (LastKnownDevice == Device)
                {
                    if(ConfiguringDevice.ActiveLatchDetectSession != null)
                    {
                        await ConfiguringDevice.EndLatchSettingsSession();
                    }
                    await base.Configuration.StopConfiguringDevice();

                }
                else
                {
                    // Re-checks CanExecute because this public method can be called directly,
                    // bypassing the command.
                    if(Configuration.ConfigureKnownDeviceCommand.CanExecute(LastKnownDevice) == false)
                    {
                        return;
                    }
                    await Configuration.ConfigureKnownDevice(LastKnownDevice);
                }
            }
            else
            {
                if (ShowConnectDialogCommand.CanExecute(null)) ShowConnectDialogCommand.Execute(null);
            }
        }

        /// <summary>
        /// Yields nothing, so this panel adds no settings to the base's enumeration.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield break;
        }
    }
}
