/*
 * Root of the view-model bases: holds the required MyPodApp model and offers read-through
 * shortcuts to its configurer, device manager, configuring device, that device's parts and
 * licensed features. Every property reads the model anew on each access and stores nothing. The
 * device's parts resolve to null when no device is being configured. Derived bases hide several of
 * these with cached observable copies and read the live value through base.
 */
namespace MyPod.ViewModel.Actors.Base
{
    using System;
    using EZMetrology.MVVM;
    using global::MyPod.Enums;
    using global::MyPod.Model;
    using global::MyPod.Model.Actors;
    using global::MyPod.Model.DeviceProfiles;

    public abstract class MyPodAppViewModelBase : ReactiveBindableBase
    {
        public MyPodApp Model { get; }

        protected DeviceConfigurer Configuration => Model.Configuration;

        protected DeviceManager Devices => Model.Devices;

        protected ConfiguringDevice ConfiguringDevice => Configuration.ConfiguringDevice;

        protected EZMetrology.EZAnything.EZSimpleDevice Device => ConfiguringDevice?.Device;

        protected MeasurementManager Measurements => ConfiguringDevice?.Measurements;

        protected SettingsManager Settings => ConfiguringDevice?.Settings;

        protected ProfileManager Profiles => ConfiguringDevice?.Profiles;

        protected DeviceSettingProfile ActiveProfile => Profiles?.ActiveProfile;

        protected FirmwareManager Firmware => ConfiguringDevice?.Firmware;

        protected ImageManager Images => ConfiguringDevice?.Images;

        /// <summary>
        /// Each feature is looked up in the licensing feature table by its ConfigFeatures key on
        /// every read.
        /// </summary>
        protected Feature ConfigureDeviceFeature => Model.Licensing.Features[ConfigFeatures.ConfigureDevice];

        protected Feature InstallFirmwareFeature => Model.Licensing.Features[ConfigFeatures.InstallFirmware];

        protected Feature DeviceSettingsFeature => Model.Licensing.Features[ConfigFeatures.DeviceSettings];

        protected Feature FactorySettingsFeature => Model.Licensing.Features[ConfigFeatures.FactorySettings];

        protected Feature SettingProfilesFeature => Model.Licensing.Features[ConfigFeatures.SettingProfiles];

        protected MyPodAppViewModelBase(MyPodApp model)
        {
            Model = model ?? throw new ArgumentNullException(nameof(model));
        }
    }
}
