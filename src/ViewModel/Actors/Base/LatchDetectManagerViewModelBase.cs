/*
 * Caches the configuring device's latch-detect manager in an observable property and passes each
 * replacement, with the previous manager, to the abstract OnLatchDetectManagerChanged.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using global::EZMetrology.EZAnything.Data.LatchDetect;
    using global::MyPod.Model.Actors;

    public abstract class LatchDetectManagerViewModelBase : ConfiguringDeviceViewModelBase
    {
        private LatchDetectManager _latchDetectManager;

        public LatchDetectManager LatchDetectManager
        {
            get
            {
                return _latchDetectManager;
            }
            private set
            {
                this.SetValue(ref _latchDetectManager, value, this, delegate (LatchDetectManagerViewModelBase vmdl, LatchDetectManager prev, LatchDetectManager curr)
                {
                    OnLatchDetectManagerChanged(prev);
                }, false, nameof(LatchDetectManager));
            }
        }

        public LatchDetectManagerViewModelBase(MyPodApp model)
            : base(model)
        {
            LatchDetectManager = ConfiguringDevice?.LatchDetectManager;
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // Moves a LatchDetectManager subscription from the previous device to the current one.
            // The cached manager therefore follows a manager swapped on the same device, not only
            // a device change, and becomes null when there is no device.
            OnObservablePropertyChanged(previous, this, ConfiguringDevice, nameof(ConfiguringDevice), nameof(LatchDetectManager), vmdl => vmdl.LatchDetectManager = vmdl.ConfiguringDevice?.LatchDetectManager);
        }

        protected abstract void OnLatchDetectManagerChanged(LatchDetectManager previous);
    }
}
