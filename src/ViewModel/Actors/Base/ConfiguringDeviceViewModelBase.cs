/*
 * Keeps this view model's own observable copy of the model's device configurer and of the device
 * it is configuring. The Configuration setter passes actions keyed by the configurer's property
 * names: a ConfiguringDevice change re-reads the device, and a CurrentState change re-raises
 * IsConfiguringDevice. Setting ConfiguringDevice hands the previous device to the abstract
 * OnConfiguringDeviceChanged, which derived bases override to re-read their own part of the
 * device.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using global::MyPod.Model.Actors;
    using System;

    public abstract class ConfiguringDeviceViewModelBase : MyPodAppViewModelBase, IDisposable
    {
        private DeviceConfigurer _configuration;
        private ConfiguringDevice _configuringDevice;
        private bool disposedValue;

        public DeviceConfigurer Configuration
        {
            get
            {
                return _configuration;
            }
            private set
            {
                SetObservableValue(ref _configuration, value, this, "Configuration", new ValueTuple<string, Action<ConfiguringDeviceViewModelBase>>("ConfiguringDevice", b => b.ConfiguringDevice = b.Configuration?.ConfiguringDevice), new ValueTuple<string, Action<ConfiguringDeviceViewModelBase>>("CurrentState", c => this.OnPropertyChanged("IsConfiguringDevice", false)));
            }
        }

        public ConfiguringDevice ConfiguringDevice
        {
            get
            {
                return _configuringDevice;
            }
            private set
            {
                this.SetValue(ref _configuringDevice, value, this, delegate (ConfiguringDeviceViewModelBase b, ConfiguringDevice prev, ConfiguringDevice curr)
                {
                    b.OnConfiguringDeviceChanged(prev);
                }, false, "ConfiguringDevice");
            }
        }

        /// <summary>
        /// Computed from the configurer on each read and has no field; the CurrentState action in
        /// the Configuration setter raises its change notification.
        /// </summary>
        public bool IsConfiguringDevice => Configuration.CurrentState == DeviceConfigurer.ConfiguringState.Configuring;

        protected ConfiguringDeviceViewModelBase(MyPodApp model)
            : base(model)
        {
            // base.Configuration is the model's live configurer, which this hiding property then
            // caches and observes.
            Configuration = base.Configuration;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Only the managed path clears Configuration; the flag makes any later Dispose
                    // call do nothing.
                    Configuration = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected abstract void OnConfiguringDeviceChanged(ConfiguringDevice previous);
    }
}
