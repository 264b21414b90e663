/*
 * Exposes device-configuration commands to the view: configure a known device, stop, reboot, save
 * to flash and enter deep sleep. Each command is gated by the licensed ConfigureDevice feature and
 * by the busy state of the configurer or the configuring device. Weak handlers on the configurer's
 * IsBusy and the feature's IsEnabled re-query the commands, and so does an IsBusy subscription
 * that moves with each device change. After a successful configure, conflicting dynamic profiles
 * go through a resolution dialog, and resolved copies are added to the available profiles.
 */
using EZMetrology.EZAnything;
using EZMetrology.UI.Windows;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.Model.DeviceProfiles;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace MyPod.ViewModel.Actors.Base
{
    public class DeviceConfigurerViewModel : GeneralSettingsViewModelBase
    {
        #region Properties

        /// <summary>
        /// Configuration returns the cached observable property from the configuring-device base,
        /// not the model's live value.
        /// </summary>
        public new DeviceConfigurer Configuration => base.Configuration;
        public new MyPod.Model.Feature ConfigureDeviceFeature => base.ConfigureDeviceFeature;
        public RelayCommand<EZSimpleDevice> ConfigureKnownDeviceCommand { get; }
        public RelayCommand StopConfiguringDeviceCommand { get; }
        public RelayCommand RebootConfiguringDeviceCommand { get; }
        public RelayCommand StartDeepSleepCommand { get; }
        public RelayCommand SaveToDeviceFlashCommand { get; }
        #endregion

        public DeviceConfigurerViewModel(MyPodApp model)
            : base(model)
        {
            // Configuring needs an idle configurer, no device already being configured, a non-null
            // device and the licensed feature.
            ConfigureKnownDeviceCommand = new RelayCommand<EZSimpleDevice>(device => ConfigureKnownDevice(device),
                                                                           device => !Configuration.IsBusy && ConfiguringDevice is null && device != null && ConfigureDeviceFeature.IsEnabled);
            // Stopping is the reverse case: it needs a configuring device while the configurer is
            // idle.
            StopConfiguringDeviceCommand = new RelayCommand(() => Configuration.StopConfiguringDevice(),
                                                                 () => !Configuration.IsBusy && ConfiguringDevice != null && ConfigureDeviceFeature.IsEnabled);
            // ConfiguringDevice?.IsBusy == false is false when there is no device, because null
            // does not equal false, so these three commands also need a device that is present and
            // idle.
            RebootConfiguringDeviceCommand = new RelayCommand(() => RebootConfiguringDevice(),
                                                              () => ConfiguringDevice?.IsBusy == false && ConfigureDeviceFeature.IsEnabled);
            SaveToDeviceFlashCommand = new RelayCommand(() => SaveCurrentStateToDeviceFlash(),
                                                        () => ConfiguringDevice?.IsBusy == false && ConfigureDeviceFeature.IsEnabled);
            StartDeepSleepCommand = new RelayCommand(() => StartDeepSleep(),
                                                     () => ConfiguringDevice?.IsBusy == false && ConfigureDeviceFeature.IsEnabled);

            // PropertyChangedEventManager holds these handlers weakly and calls them only for the
            // named property; the configurer subscribed here is the one present at construction.
            PropertyChangedEventManager.AddHandler(Configuration, (o, e) =>
            {
                ConfigureKnownDeviceCommand?.RaiseCanExecuteChanged();
                StopConfiguringDeviceCommand?.RaiseCanExecuteChanged();
            }, nameof(MyPod.Model.Actors.DeviceConfigurer.IsBusy));
            PropertyChangedEventManager.AddHandler(ConfigureDeviceFeature, (o, e) =>
            {
                StartDeepSleepCommand?.RaiseCanExecuteChanged();
                ConfigureKnownDeviceCommand?.RaiseCanExecuteChanged();
                StopConfiguringDeviceCommand?.RaiseCanExecuteChanged();
                RebootConfiguringDeviceCommand?.RaiseCanExecuteChanged();
                SaveToDeviceFlashCommand?.RaiseCanExecuteChanged();
            }, nameof(MyPod.Model.Feature.IsEnabled));
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // Runs the settings base first, so that Settings, and through it the general-setting
            // indexer, follow the new device.
            base.OnConfiguringDeviceChanged(previous);

            // Moves the IsBusy subscription from the previous device to the current one, so the
            // device-level commands re-evaluate when that device turns busy or idle.
            OnObservablePropertyChanged(previous, this, ConfiguringDevice, nameof(ConfiguringDevice), nameof(ConfiguringDevice.IsBusy), vmdl =>
            {
                vmdl.StartDeepSleepCommand?.RaiseCanExecuteChanged();
                vmdl.RebootConfiguringDeviceCommand?.RaiseCanExecuteChanged();
                vmdl.SaveToDeviceFlashCommand?.RaiseCanExecuteChanged();
            });

            // These two depend on whether a device is present at all; the ?. guards cover a call
            // made before the constructor has assigned the commands.
            ConfigureKnownDeviceCommand?.RaiseCanExecuteChanged();
            StopConfiguringDeviceCommand?.RaiseCanExecuteChanged();
        }

        #region General Settings

        /// <summary>
        /// Every caller name falls to the default branch, which raises PropertyChanged for the
        /// property that read the setting.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                default:
                    this.OnPropertyChanged(callerName, false);
                    break;
            }
        }

        /// <summary>
        /// Yields nothing, so the base's marking of displayed settings touches no setting for this
        /// view model.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<MyPod.Model.DeviceSettings.DeviceSetting> EnumerateAllSettings()
        {
            yield break;
        }
        #endregion

        /// <summary>
        /// Returns true once the configurer reports success and a profile manager exists, even if
        /// some conflicts resolve to nothing. It returns false when configuring fails or no profile
        /// manager is available afterwards. Profiles is read after the await, so it belongs to the
        /// newly configured device.
        /// </summary>
        public async Task<bool> ConfigureKnownDevice(EZSimpleDevice device)
        {
            if (await Configuration.ConfigureKnownDevice(device) && Profiles != null)
            {
                DynamicSettingProfile[] haveConflict = Profiles.AvailableProfiles
                                                               .OfType<DynamicSettingProfile>()
                                                               .Where(dp => dp.HasConflict)
                                                               .ToArray();
                if (haveConflict.Any())
                {
                    // Each dialog entry pairs a profile with its chosen resolution; all
                    // resolutions run concurrently, and Task.WhenAll returns them in the same
                    // order.
                    DynamicSettingProfile[] profileCopies = await Task.WhenAll(MyPod.View.Dialogs.DeviceProfiles.ConflictResolution.ProfileConflictResolutionPopUpDialog
                                                                                                                             .Show(haveConflict)
                                                                                                                             .Select(pcr => pcr.Profile.ResolveConflictAsync(pcr.Resolution)));
                    // Null results add nothing to the list.
                    foreach (DynamicSettingProfile profileCopy in profileCopies.Where(pc => pc != null))
                    {
                        Profiles.AvailableProfiles.Add(profileCopy);
                    }
                }
                return true;
            }
            return false;
        }

        public async Task<bool> RebootConfiguringDevice()
        {
            string TITLE_FAILED = MyPod.Properties.strings.A_RebootFail_255;
            string MSG_FAILED = MyPod.Properties.strings.A_RebootUnresponsiveMessage_255;

            // The name is read before awaiting the reboot, so the failure message names the device
            // as it was when the reboot started.
            string deviceName = Device.Name;
            if (await ConfiguringDevice.Reboot() == false)
            {
                //  Show the reboot failure.
                string userMessage = String.Format(MSG_FAILED, deviceName);
                EZMDialogView.Show(userMessage,
                                   TITLE_FAILED,
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Hand);
                return false;
            }
            else
            {
                return true;
            }
        }
        public async Task StartDeepSleep()
        {
            string TITLE_CONFIRM = MyPod.Properties.strings.A_DeepSleepConfirmationHeader_255;
            string MSG_CONFIRM = MyPod.Properties.strings.A_DeepSleepConfirmation_255;

            // Checked before the confirmation dialog, so no prompt appears without a device.
            if (ConfiguringDevice is null)
                throw new InvalidOperationException("No device is being configured.");

            string userMessage = MSG_CONFIRM;
            MessageBoxResult dr = EZMDialogView.Show(userMessage,
                                                     TITLE_CONFIRM,
                                                     MessageBoxButton.OKCancel,
                                                     MessageBoxImage.None);

            // Any answer other than OK returns without touching the device.
            if (dr != MessageBoxResult.OK)
            {
                return;
            }

            // Deep sleep is requested while the device is still the configuring one; only
            // afterwards is the configuring session stopped.
            await ConfiguringDevice.EnterDeepSleep();
            await Configuration.StopConfiguringDevice();
        }


        public async Task<bool> SaveCurrentStateToDeviceFlash()
        {
            string TITLE_FAILED = MyPod.Properties.strings.A_SaveToFlashFail_255;
            string MSG_FAILED = MyPod.Properties.strings.A_SaveToFlashUnresponsiveMessage_255;

            string deviceName = Device.Name;
            // A false result, like a failed reboot, shows an error dialog naming the device and
            // returns false.
            if (await ConfiguringDevice.SaveToFlash(EZMetrology.EZAnything.Data.SaveToFlashOption.PreserveUserSettings) == false)
            {
                //  Show the save failure.
                string userMessage = String.Format(MSG_FAILED, deviceName);
                EZMDialogView.Show(userMessage,
                                   TITLE_FAILED,
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Hand);
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
