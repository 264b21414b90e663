/*
 * Caches the configuring device's active latch-detect session in an observable property on top of
 * the general-settings base, and passes each new session, with the previous one, to the abstract
 * OnActiveLatchDetectSessionChanged. The session is read in the constructor and then followed
 * through a subscription to the device's ActiveLatchDetectSession, which moves whenever the
 * configuring device changes.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using global::EZMetrology.EZAnything.Data.LatchDetect;
    using global::MyPod.Model.Actors;

    public abstract class LatchDetectSessionViewModelBase : GeneralSettingsViewModelBase
    {
        private LatchDetectSession _activeLatchDetectSession;

        public LatchDetectSession ActiveLatchDetectSession
        {
            get
            {
                return _activeLatchDetectSession;
            }
            private set
            {
                this.SetValue(ref _activeLatchDetectSession, value, this, delegate (LatchDetectSessionViewModelBase vmdl, LatchDetectSession prev, LatchDetectSession curr)
                {
                    vmdl.OnActiveLatchDetectSessionChanged(prev);
                }, false, nameof(ActiveLatchDetectSession));
            }
        }

        public LatchDetectSessionViewModelBase(MyPodApp model)
            : base(model)
        {
            ActiveLatchDetectSession = ConfiguringDevice?.ActiveLatchDetectSession;
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // The base call keeps Settings and the general-setting indexer on the new device;
            // without it they would stay on the old one.
            base.OnConfiguringDeviceChanged(previous);

            OnObservablePropertyChanged
            (
                previous,
                this,
                ConfiguringDevice,
                nameof(MyPod.Model.Actors.ConfiguringDevice),
                nameof(ActiveLatchDetectSession),
                vmdl => vmdl.ActiveLatchDetectSession = ConfiguringDevice?.ActiveLatchDetectSession
            );
        }

        protected abstract void OnActiveLatchDetectSessionChanged(LatchDetectSession previous);
    }
}
