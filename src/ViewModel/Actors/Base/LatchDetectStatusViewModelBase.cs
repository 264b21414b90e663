/*
 * Adds a third level to the latch-detect chain, device then manager then the manager's status,
 * cached in an observable LatchDetectStatus property. Each new status is passed, with the previous
 * one, to the abstract OnLatchDetectStatusChanged.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using global::EZMetrology.EZAnything.Data.LatchDetect;
    using global::MyPod.Model.Actors;

    public abstract class LatchDetectStatusViewModelBase : LatchDetectManagerViewModelBase
    {
        private LatchDetectStatus _latchDetectStatus;

        public LatchDetectStatus LatchDetectStatus
        {
            get
            {
                return _latchDetectStatus;
            }
            private set
            {
                this.SetValue(ref _latchDetectStatus, value, this, delegate (LatchDetectStatusViewModelBase vmdl, LatchDetectStatus prev, LatchDetectStatus curr)
                {
                    vmdl.OnLatchDetectStatusChanged(prev);
                }, false, "LatchDetectStatus");
            }
        }

        public LatchDetectStatusViewModelBase(MyPodApp model)
            : base(model)
        {
            // The manager base's constructor has already filled LatchDetectManager, so the first
            // status can be read from it; the status is null when there is no manager.
            LatchDetectStatus = LatchDetectManager?.Status;
        }

        protected override void OnLatchDetectManagerChanged(LatchDetectManager previous)
        {
            // Re-reads the status when the manager is replaced and whenever the manager raises
            // Status, moving the subscription from the previous manager.
            OnObservablePropertyChanged(previous, this, LatchDetectManager, nameof(LatchDetectManager), nameof(LatchDetectManager.Status), vmdl => vmdl.LatchDetectStatus = vmdl.LatchDetectManager?.Status);
        }

        protected abstract void OnLatchDetectStatusChanged(LatchDetectStatus previous);
    }
}
