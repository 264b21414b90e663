/*
 * Keeps the panel's CurrentMeasurement in step with the configuring device's active latch-detect
 * session. It holds two weak PropertyChanged subscriptions: one on the configuring device for
 * ActiveLatchDetectSession, and one on that session for CurrentMeasurement. Each is moved whenever
 * its source changes, and each move re-reads the value at once.
 */
using EZMetrology.EZAnything.Data.LatchDetect;

using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;

using System;

namespace MyPod.ViewModel.Panels
{
    public class LatchRecentMeasPanelViewModel : ConfiguringDeviceViewModelBase
    {
        private LatchDetectSession _activeLatchDetectSession;
        public LatchDetectSession ActiveLatchDetectSession
        {
            get => _activeLatchDetectSession;
            // Moves the CurrentMeasurement handler from the old session to the new one, then
            // re-reads, so a null session clears the measurement.
            private set => SetValue(ref _activeLatchDetectSession, value, (vmdl, prev, curr) =>
            {
                if (prev != null) System.ComponentModel.PropertyChangedEventManager.RemoveHandler(prev, OnCurrentMeasurementChanged, nameof(CurrentMeasurement));
                if (curr != null) System.ComponentModel.PropertyChangedEventManager.AddHandler(curr, OnCurrentMeasurementChanged, nameof(CurrentMeasurement));
                OnCurrentMeasurementChanged();
            }, notifyPropertyName: nameof(ActiveLatchDetectSession));
        }

        private System.Nullable<LatchDetectMeasurement> _currentMeasurement;
        public System.Nullable<LatchDetectMeasurement> CurrentMeasurement { get => _currentMeasurement; private set => SetValue(ref _currentMeasurement, value); }

        public LatchRecentMeasPanelViewModel(MyPodApp model) : base(model)
        {
            // Seeds the session from the current configuring device.
            ActiveLatchDetectSession = ConfiguringDevice?.ActiveLatchDetectSession;
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // The nameof gives this class's property name, which must match the name of the
            // ConfiguringDevice property being watched.
            if(previous != null) System.ComponentModel.PropertyChangedEventManager.RemoveHandler(previous, OnActiveLatchDetectSessionChanged, nameof(ActiveLatchDetectSession));
            if (ConfiguringDevice != null) System.ComponentModel.PropertyChangedEventManager.AddHandler(ConfiguringDevice, OnActiveLatchDetectSessionChanged, nameof(ActiveLatchDetectSession));
            OnActiveLatchDetectSessionChanged();
        }

        /// <summary>
        /// The optional parameters let this serve both as an event handler and as a direct call.
        /// </summary>
        private void OnCurrentMeasurementChanged(object sender = null, EventArgs e = null)
        {
            CurrentMeasurement = ActiveLatchDetectSession?.CurrentMeasurement;
        }

        private void OnActiveLatchDetectSessionChanged(object sender = null, EventArgs e = null)
        {
            ActiveLatchDetectSession = ConfiguringDevice?.ActiveLatchDetectSession;
        }
    }

}
