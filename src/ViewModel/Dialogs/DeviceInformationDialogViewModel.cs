/*
 * Backs the device information dialog: it shows identity, battery, storage and frequency readings
 * of the device being configured, the factory module switches, and calibration and verification
 * validity worked out from stored dates. Settings are read through two indexers, the base one over
 * user settings and one over factory settings, and each lookup passes a name that comes back
 * through OnIndexerSettingChanged when that setting changes. While a device is being configured, a
 * nested helper asks it for fresh information once a minute until it is replaced or disposed.
 * Dialogs opened from here switch on a blur flag for as long as they are open.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace MyPod.ViewModel.Dialogs
{
    public class DeviceInformationDialogViewModel : GeneralSettingsViewModelBase, IDisposable
    {
        /// <summary>
        /// Reads factory settings by key; it is pointed at the new collection whenever the settings
        /// manager changes.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;
        private EnumerationDynamicSetting _verificationIntervalSetting;
        private PeriodicInfoUpdate _periodicInfoUpdate;
        private EZSimpleDevice _device;
        private bool _showBlurEffect;

        /// <summary>
        /// Each module switch is looked up by key on every read and cast to the boolean type,
        /// yielding null when the key is missing or holds another type.
        /// </summary>
        public BooleanDynamicSetting WindowModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.WindowModuleEnabled, nameof(WindowModuleEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting DoorAngleModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.DoorAngleModuleEnabled, nameof(DoorAngleModuleEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting HingetipModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.HINGE_TIP_MEASUREMENT_MODULE_ENABLED, nameof(HingetipModuleEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting FrictionModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.ModulePowerFriction, nameof(FrictionModuleEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting TrajectoryModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.TRAJECTORY_MODULE_ENABLED, nameof(TrajectoryModuleEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting CSVModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.KEY_CSV_MODULE_ENABLED, nameof(CSVModuleEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting UniversalHingeModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.UniversalHingeModuleEnabled, nameof(UniversalHingeModuleEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting SlidingDoorModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.SlidingDoorModuleEnabled, nameof(SlidingDoorModuleEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting LatchAnalysisModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.LatchAnalysisModuleEnabled, nameof(LatchAnalysisModuleEnabledSetting)] as BooleanDynamicSetting;
        public DateTimeDynamicSetting CalibrationDateSetting => _factoryIndexer[DynamicSettingInfo.Key.CalibrationDate, nameof(CalibrationDateSetting)] as DateTimeDynamicSetting;
        public bool IsCalibrationValid
        {
            get
            {
                var now = DateTime.Now;
                // A missing calibration date falls back to now, which counts as valid; a date set
                // 13 months ago gives an expiry one month in the past, so the result is false.
                var calibrationDate = CalibrationDateSetting?.UserValue ?? now;
                var expireDate = calibrationDate.AddYears(1);
                return now <= expireDate;
            }
        }
        /// <summary>
        /// A user verification date is preferred; the factory verification date is used only when
        /// the user lookup yields no date setting.
        /// </summary>
        public DateTimeDynamicSetting VerificationDateSetting =>
            Indexer[DynamicSettingInfo.Key.VerificationDate, nameof(VerificationDateSetting)] as DateTimeDynamicSetting ??
            _factoryIndexer[DynamicSettingInfo.Key.FactoryVerificationDate, nameof(VerificationDateSetting)] as DateTimeDynamicSetting;

        public EnumerationDynamicSetting VerificationIntervalSetting
        {
            get => _verificationIntervalSetting;
            // The interval setting is cached in a field, and replacing it notifies
            // IsVerificationValid because that property reads the interval.
            private set => this.SetObservableValue(ref _verificationIntervalSetting, value, static b => b.OnPropertyChanged(nameof(IsVerificationValid)));
        }

        public bool IsVerificationValid
        {
            get
            {
                var now = DateTime.Now;
                var verificationDate = VerificationDateSetting?.UserValue ?? now;
                // Without an interval setting the interval defaults to twelve months; the raw
                // value is converted to the enum, and any value not matched below also falls to
                // the twelve-month case.
                var verificationInterval = (VerificationInterval)Enum.ToObject(typeof(VerificationInterval), VerificationIntervalSetting?.Value ?? VerificationInterval.MONTHS_12);
                var expireDate = verificationInterval switch
                {
                    VerificationInterval.MONTHS_3 => verificationDate.AddMonths(3),
                    VerificationInterval.MONTHS_6 => verificationDate.AddMonths(6),
                    VerificationInterval.MONTHS_12 or _ => verificationDate.AddMonths(12)
                };
                // Example: a verification done seven months ago with a six-month interval expired
                // one month ago, so the check fails; with the twelve-month default it passes.
                return now <= expireDate;
            }
        }

        public EZSimpleDevice Device
        {
            get => _device;
            // Each pair ties a property name of the device to a callback that notifies the
            // matching display property here, so battery, storage and frequency text stays current
            // as the device reports new values.
            private set => this.SetObservableValue(ref _device, value,
                (nameof(EZSimpleDevice.BatteryLevel), vmdl => vmdl.OnPropertyChanged(nameof(BatteryLevel))),
                (nameof(EZSimpleDevice.Battery1Level), vmdl => vmdl.OnPropertyChanged(nameof(Battery1Level))),
                (nameof(EZSimpleDevice.Battery2Level), vmdl => vmdl.OnPropertyChanged(nameof(Battery2Level))),
                (nameof(EZSimpleDevice.SDCardCapacity), vmdl => vmdl.OnPropertyChanged(nameof(SDCardCapacity))),
                (nameof(EZSimpleDevice.MeasurementFrequency), vmdl => vmdl.OnPropertyChanged(nameof(MeasurementFrequency))),
                (nameof(EZSimpleDevice.CanSendDiagnosticJson), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(CanShowDiagnosticDialog));
                    // The null-conditional call covers the command not yet existing, since it is
                    // created in the constructor after the settings are read.
                    vmdl.ShowDiagnosticDialogCommand?.RaiseCanExecuteChanged();
                }));
        }

        public bool ShowBlurEffect
        {
            get => _showBlurEffect;
            private set => SetValue(ref _showBlurEffect, value);
        }
        /// <summary>
        /// The readings come from ConfiguringDevice; with no device, the formatted ones still
        /// produce their unit text with an empty number, such as " %".
        /// </summary>
        public DeviceType DeviceType => ConfiguringDevice?.Device.Type ?? DeviceType.Unknown;
        public string FirmwareVersion => ConfiguringDevice?.Device.FirmwareVersion;
        public string SerialNumber => ConfiguringDevice?.Device.SerialNumber;
        public string BatteryLevel => $"{ConfiguringDevice?.Device.BatteryLevel} %";
        public string Battery1Level => $"{ConfiguringDevice?.Device.Battery1Level} %";
        public string Battery2Level => $"{ConfiguringDevice?.Device.Battery2Level} %";
        public string SDCardCapacity => $"{ConfiguringDevice?.Device.SDCardCapacity} MB";
        public string MeasurementFrequency => $"{ConfiguringDevice?.Device.MeasurementFrequency} HZ";

        public RelayCommand ShowDiagnosticDialogCommand { get; }
        public bool CanShowDiagnosticDialog => Device?.CanSendDiagnosticJson ?? false;

        public DeviceInformationDialogViewModel(Model.Actors.MyPodApp model) : base(model)
        {
            // The factory indexer shares OnIndexerSettingChanged with the base indexer, so one
            // override handles change reports from both.
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            // The interval setting is read once here, then refreshed only when its lookup name is
            // reported as changed.
            VerificationIntervalSetting = GetVerificationIntervalSetting();
            
            ShowDiagnosticDialogCommand = new RelayCommand(() => ShowDiagnosticDialog(), () => CanShowDiagnosticDialog);
        }

        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // The null-conditional covers calls from the base class that arrive before the factory
            // indexer exists.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// The lookup name passed to the indexer is this method's own name, which is what
        /// OnIndexerSettingChanged compares against.
        /// </summary>
        private EnumerationDynamicSetting GetVerificationIntervalSetting() => Indexer[DynamicSettingInfo.Key.VerificationInterval, nameof(GetVerificationIntervalSetting)] as EnumerationDynamicSetting;

        protected override void OnIndexerSettingChanged(string callerName)
        {
            // Re-reading the interval through the setter raises the notifications that depend on
            // it; any other name goes to the base handling.
            if (callerName == nameof(GetVerificationIntervalSetting)) VerificationIntervalSetting = GetVerificationIntervalSetting();
            else base.OnIndexerSettingChanged(callerName);
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // Device mirrors the configuring device's underlying device, so its property
            // forwarding follows whichever device is current.
            Device = ConfiguringDevice?.Device;
            OnPropertyChanged(nameof(DeviceType));
            OnPropertyChanged(nameof(FirmwareVersion));
            OnPropertyChanged(nameof(SerialNumber));
            // The using block captures the previous updater and disposes it after the new one has
            // been assigned, so the old polling stops; with no configuring device nothing new is
            // started.
            using (_periodicInfoUpdate) _periodicInfoUpdate = ConfiguringDevice != null ? new PeriodicInfoUpdate(ConfiguringDevice) : default;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Stops the per-minute polling when the dialog view model is disposed.
            _periodicInfoUpdate?.Dispose();
        }
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // This dialog edits no device settings, so the enumeration is empty.
            yield break;
        }

        public bool? ShowDialog(Func<DeviceInformationDialogViewModel, Window> dialogFactory)
        {
            // The factory is required because the window it returns is shown modally right away.
            if (dialogFactory is null) throw new ArgumentNullException(nameof(dialogFactory));

            try
            {
                ShowBlurEffect = true;
                // The factory receives this view model and the window's modal result is returned;
                // the finally clears the blur flag even when showing throws.
                return dialogFactory.Invoke(this).ShowDialog();
            }
            finally
            {
                ShowBlurEffect = false;
            }
        }

        /// <summary>
        /// The diagnostic window gets its own view model over the same app model and is shown
        /// through ShowDialog, so the blur applies while it is open.
        /// </summary>
        public bool? ShowDiagnosticDialog() => ShowDialog(vm => new MyPod.View.Dialogs.DiagnosticDialog { ViewModel = new DiagnosticDialogViewModel(vm.Model) });
        private class PeriodicInfoUpdate : IDisposable
        {
            /// <summary>
            /// Polling period in milliseconds, one minute.
            /// </summary>
            private const int INQUIRE_PERIOD = 60 * 1000;
            public ConfiguringDevice ConfiguringDevice { get; }
            private readonly CancellationTokenSource _cancellationTokenSource;
            public PeriodicInfoUpdate(ConfiguringDevice configuringDevice)
            {
                ConfiguringDevice = configuringDevice ?? throw new ArgumentNullException(nameof(configuringDevice));
                _cancellationTokenSource = new CancellationTokenSource();
                // The loop is started without awaiting, so the first inquiry runs at once and the
                // constructor returns at its first await.
                InquirePeriodicallyUntilDisposed();
            }
            private async Task InquirePeriodicallyUntilDisposed()
            {
                var token = _cancellationTokenSource.Token;
                try
                {
                    Console.WriteLine($"STARTED inquiring {ConfiguringDevice.Device} periodically...");
                    // The loop ends after disposal either through this flag or because cancelling
                    // the token makes the delay throw TaskCanceledException, which is caught and
                    // logged below.
                    while (!disposedValue)
                    {
                        await ConfiguringDevice.InquireAndUpdateInfo();
                        await Task.Delay(INQUIRE_PERIOD, token);
                    }
                }
                catch (TaskCanceledException)
                {
                    Console.WriteLine($"STOPPED inquiring {ConfiguringDevice.Device} periodically...");
                }
            }
            #region IDisposable
            private bool disposedValue;
            protected virtual void Dispose(bool disposing)
            {
                // Repeated Dispose calls do nothing after the first.
                if (!disposedValue)
                {
                    if (disposing)
                    {
                        // Cancelling before disposing the source wakes any pending delay so the
                        // polling loop can leave.
                        _cancellationTokenSource.Cancel();
                        _cancellationTokenSource.Dispose();
                    }

                    disposedValue = true;
                }
            }
            #endregion
            public void Dispose()
            {
                // 이 코드를 변경하지 마세요. 'Dispose(bool disposing)' 메서드에 정리 코드를 입력합니다.
                Dispose(disposing: true);
                GC.SuppressFinalize(this);
            }


        }
    }
}
