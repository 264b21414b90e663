/*
 * Caches the configuring device's settings manager in an observable Settings property and passes
 * the previous manager to the abstract OnSettingsChanged on each replacement.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using global::MyPod.Model.Actors;
    using global::MyPod.Model.DeviceSettings;

    public abstract class SettingsManagerViewModelBase : ConfiguringDeviceViewModelBase
    {
        private SettingsManager _settings;

        /// <summary>
        /// Make the protected device and factory settings features public.
        /// </summary>
        public new MyPod.Model.Feature DeviceSettingsFeature => base.DeviceSettingsFeature;
        public new MyPod.Model.Feature FactorySettingsFeature => base.FactorySettingsFeature;

        public SettingsManager Settings
        {
            get
            {
                return _settings;
            }
            private set
            {
                this.SetValue(ref _settings, value, this, delegate (SettingsManagerViewModelBase b, SettingsManager prev, SettingsManager curr)
                {
                    b.OnSettingsChanged(prev);
                }, false, "Settings");
            }
        }

        public SettingsManagerViewModelBase(MyPodApp model)
            : base(model)
        {
            // base.Settings is the model's live value, read through the configuring device, and is
            // null when no device is being configured; the override below re-reads it on each
            // device change.
            Settings = base.Settings;
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            Settings = base.Settings;
        }

        protected abstract void OnSettingsChanged(SettingsManager previous);
    }
}
