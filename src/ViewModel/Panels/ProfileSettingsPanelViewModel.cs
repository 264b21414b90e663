/*
 * Builds the profile settings tabs and tracks the device of the current configuring device to
 * decide which tabs are hidden. Each tab view model is either injected or created on the same
 * Model. The CAN tab also receives the file import command from the caller. When the configuring
 * device changes, Device is replaced and the hiding flags are raised again.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Tabs;

namespace MyPod.ViewModel.Panels
{
    public class ProfileSettingsPanelViewModel : ConfiguringDeviceViewModelBase
    {
        private EZSimpleDevice _device;
        /// <summary>
        /// True for every device type except Pod, and also with no device, since a null Type is not
        /// equal to Pod. For example, a Pod gives HideForceTab false and HideOtherTabs true.
        /// </summary>
        public bool HideForceTab =>
            Device?.Type != DeviceType.Pod;
        /// <summary>
        /// Exact inverse of HideForceTab, so only a Pod hides the other tabs.
        /// </summary>
        public bool HideOtherTabs => !HideForceTab;
        /// <summary>
        /// None when no device is set.
        /// </summary>
        public DeviceType ConnectedDevice =>
            Device?.Type ?? DeviceType.None;

        public ActiveProfileTabViewModel ActiveProfile { get; }
        public DoorGeometryTabViewModel DoorGeometry { get; }
        public LatchSummaryTabViewModel LatchSummary { get; }
        public ClosingSpeedTabViewModel ClosingSpeed { get; }
        public WindowShakeTabViewModel WindowShake { get; }
        public DoorAngleTabViewModel DoorAngle { get; }
        public HingetipTabViewModel Hingetip { get; }
        public FrictionTabViewModel Friction { get; }
        public SpringTabViewModel Spring { get; }
        public ForceTabViewModel Force { get; }
        public PressureTabViewModel Pressure { get; }
        public SensorTabViewModel Sensor { get; }
        public SealScanTabViewModel SealScan { get; }
        public ForceSensorTabViewModel ForceSensor { get; }
        public EnergyTabViewModel Energy { get; }
        public PushTabViewModel Push { get; }
        public CANPodTabViewModel CAN { get; }

        public EZSimpleDevice Device
        {
            get => _device;
            // ConnectedDevice is raised when Type changes. HideForceTab and HideOtherTabs
            // are raised here too, so a bound view sees their new values.
            private set => SetObservableValue(ref _device, value, this, nameof(EZSimpleDevice.Type),
                vm =>
                {
                    vm.OnPropertyChanged(nameof(ConnectedDevice));
                    vm.OnPropertyChanged(nameof(HideForceTab));
                    vm.OnPropertyChanged(nameof(HideOtherTabs));
                });
        }

        /// <summary>
        /// ShowCanFileImportDialogCommand is only handed to a newly built CAN tab. When a CAN tab
        /// is injected, it goes unused.
        /// </summary>
        public ProfileSettingsPanelViewModel(MyPodApp model,
            RelayCommand ShowCanFileImportDialogCommand,
            ActiveProfileTabViewModel activeProfile = null,
            DoorGeometryTabViewModel doorGeometry = null,
            LatchSummaryTabViewModel latchSummary = null,
            ClosingSpeedTabViewModel closingSpeed = null,
            WindowShakeTabViewModel windowShake = null,
            DoorAngleTabViewModel doorAngle = null,
            HingetipTabViewModel hingetip = null,
            FrictionTabViewModel friction = null,
            ForceTabViewModel force = null,
            SpringTabViewModel spring = null,
            SensorTabViewModel sensor = null,
            SealScanTabViewModel sealScan = null,
            ForceSensorTabViewModel forceSensor = null,
            EnergyTabViewModel energy = null,
            PressureTabViewModel pressure = null,
            PushTabViewModel push = null,
            CANPodTabViewModel can = null) : base(model)
        {
            // A null tab argument gets a new tab on the base Model. A given tab is used unchanged.
            ActiveProfile = activeProfile ?? new ActiveProfileTabViewModel(Model);
            DoorGeometry = doorGeometry ?? new DoorGeometryTabViewModel(Model);
            LatchSummary = latchSummary ?? new LatchSummaryTabViewModel(Model);
            ClosingSpeed = closingSpeed ?? new ClosingSpeedTabViewModel(Model);
            WindowShake = windowShake ?? new WindowShakeTabViewModel(Model);
            DoorAngle = doorAngle ?? new DoorAngleTabViewModel(Model);
            Hingetip = hingetip ?? new HingetipTabViewModel(Model);
            Friction = friction ?? new FrictionTabViewModel(Model);
            Spring = spring ?? new SpringTabViewModel(Model);
            Force = force ?? new ForceTabViewModel(Model);
            Pressure = pressure ?? new PressureTabViewModel(Model);
            Sensor = sensor ?? new SensorTabViewModel(Model);
            SealScan = sealScan ?? new SealScanTabViewModel(Model);
            ForceSensor = forceSensor ?? new ForceSensorTabViewModel(Model);
            Energy = energy ?? new EnergyTabViewModel(Model);
            Push = push ?? new PushTabViewModel(Model);
            CAN = can ?? new CANPodTabViewModel(Model, ShowCanFileImportDialogCommand);
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // The base handling is not called here. A null configuring device clears Device, which
            // makes HideForceTab true.
            Device = ConfiguringDevice?.Device;
        }
    }
}
