/*
 * Exposes the general pack settings tab and tracks the device of the current configuring device,
 * reporting its type and whether it is a pack.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.MVVM;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Tabs;

namespace MyPod.ViewModel.Panels
{
    public class PackSettingsPanelViewModel : ConfiguringDeviceViewModelBase
    {
        /// <summary>
        /// Falls back to None when no device is set.
        /// </summary>
        public DeviceType ConnectedDevice =>
            Device?.Type ?? DeviceType.None;
        public bool IsPackDevice =>
            ConnectedDevice.IsPack();

        private EZSimpleDevice _device;
        public EZSimpleDevice Device
        {
            get => _device;
            // A new device or a change of its Type raises both derived properties.
            private set => SetObservableValue(ref _device, value, this, nameof(EZSimpleDevice.Type),
                vm =>
                {
                    vm.OnPropertyChanged(nameof(ConnectedDevice));
                    vm.OnPropertyChanged(nameof(IsPackDevice));
                });
        }

        public GeneralPackSettingsTabViewModel GeneralPackSettings { get; }

        public PackSettingsPanelViewModel(MyPodApp model, GeneralPackSettingsTabViewModel generalPackSettings = null) : base(model)
        {
            GeneralPackSettings = generalPackSettings ?? new GeneralPackSettingsTabViewModel(Model);
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // Mirrors the configuring device's device. A null configuring device clears it.
            Device = ConfiguringDevice?.Device;
        }
    }
}
