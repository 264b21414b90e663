/*
 * Caches the configuring device's firmware manager in an observable Firmware property and passes
 * the previous manager to the abstract OnFirmwareChanged on each replacement. The value is read
 * from the live model in the constructor and again on each change of configuring device, not on
 * changes inside the device.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using global::MyPod.Model.Actors;

    public abstract class FirmwareManagerViewModelBase : ConfiguringDeviceViewModelBase
    {
        private FirmwareManager _firmware;

        public FirmwareManager Firmware
        {
            get
            {
                return _firmware;
            }
            private set
            {
                this.SetValue(ref _firmware, value, this, delegate (FirmwareManagerViewModelBase vmdl, FirmwareManager prev, FirmwareManager curr)
                {
                    vmdl.OnFirmwareChanged(prev);
                }, false, "Firmware");
            }
        }

        public FirmwareManagerViewModelBase(MyPodApp model)
            : base(model)
        {
            Firmware = base.Firmware;
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            Firmware = base.Firmware;
        }

        protected abstract void OnFirmwareChanged(FirmwareManager previous);
    }
}
