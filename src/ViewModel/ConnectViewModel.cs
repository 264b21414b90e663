/*
 * Exposes the device connection commands (configure, stop, remove, re-pair, search, reboot, clear
 * profiles and deep sleep) over a DeviceConfigModel that other view models can share. Most
 * commands pass both their action and their can-execute check straight to the model. Clearing
 * profiles and deep sleep have their own guard methods here: they return false for the UI, and
 * with shouldThrow set they throw instead, so each action calls its guard first. The deep sleep
 * setting comes from a DynamicSettingIndexer over the model's GeneralSettings, and the model's
 * PropertyChanged events keep that indexer pointed at the current collection.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using MyPod.Enums;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using MyPod.View.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace MyPod.ViewModel
{
    public class ConnectViewModel : BindableBase
    {
        
        #region Model-Forwarding Properties.
        public DeviceConfigModel Model { get; private set; }

        private EZSimpleDevice ConfiguringDevice => Model.ConfiguringDevice;
        private DeviceSettingProfile ActiveProfile => Model.ActiveProfile;
        private Feature ConfigureDeviceFeature => Model.Features[ConfigFeatures.ConfigureDevice];

        /// <summary>
        /// True while the model's configuring state carries the Changing flag, that is while a
        /// configuration is starting or stopping.
        /// </summary>
        private bool ConfiguringDeviceIsChanging => Model.CurrentState.HasFlagAny(DeviceConfigModel.ConfiguringState.Changing);
        private bool FirmwareInstallationInProgress => Model.ActiveFirmwareInstallation != null;
        private bool ActiveProfileIsChanging => Model.CurrentProfileState.HasFlagAny(DeviceConfigModel.ProfilingState.Activating);
        private bool ApplyingLatchDetectSettings => Model.ApplyingLatchDetectSettings;
        private bool DeviceRebootInProgress => Model.ActiveDeviceReboot != null;
        private bool LatchDetectSessionInProgress => Model.ActiveLatchDetectSession != null; 

        private DynamicSettingIndexer _indexer;
        private DynamicSettingIndexer Indexer
        {
            get => _indexer;
            // Null is rejected. A different indexer is stored before the old one is disposed, so
            // the old one is no longer reachable through this property while it is being disposed;
            // assigning the same instance does nothing.
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                if (_indexer != value)
                {
                    var old = _indexer;
                    _indexer = value;
                    old?.Dispose();
                }
            }
        }

        /// <summary>
        /// Looked up by its defined setting info on every read, so it follows whatever collection
        /// the indexer holds at that moment; it can be null, which CanStartDeepSleep checks.
        /// </summary>
        public DeviceSetting DeepSleep => Indexer[DynamicSettingInfo.Defined.DeepSleep];

        #endregion

        #region Public Properties

        private EZSimpleDevice _selectedDevice;
        public EZSimpleDevice SelectedDevice
        {
            get => _selectedDevice;
            set => SetValue(ref _selectedDevice, value);
        }

        #endregion

        #region Commands

        public RelayCommand<EZSimpleDevice> ConfigureKnownDeviceCommand => new RelayCommand<EZSimpleDevice>
               (device => ConfigureKnownDevice(device), Model.CanConfigureKnownDevice);
        public RelayCommand StopConfiguringDeviceCommand => new RelayCommand
            (() => Model.StopConfiguringDevice(), Model.CanStopConfiguringDevice);
        public RelayCommand RemoveDeviceCommand => new RelayCommand(RemoveDevice, CanRemoveDevice);
        public RelayCommand RePairCommand => new RelayCommand(RePairDevice, CanRePairDevice);
        public RelayCommand SearchDeviceCommand => new RelayCommand
            (() => Model.SearchDevice(), Model.CanSearchDevice);
        public RelayCommand RebootConfiguringDeviceCommand => new RelayCommand
            (RebootConfiguringDevice, Model.CanRebootConfiguringDevice);
        public RelayCommand ClearDeviceCommand => new RelayCommand(ClearDevice, CanClearDevice);
        public RelayCommand StartDeepSleepCommand => new RelayCommand(StartDeepSleep, CanStartDeepSleep);
        #endregion


        public ConnectViewModel(DeviceConfigModel model)
        {
            // A null model falls back to a new DeviceConfigModel built from the application's
            // product checker.
            Model = model ?? new DeviceConfigModel(App.Current.ProductChecker);

            Model.PropertyChanged += Model_PropertyChanged;

            // The indexer starts on the model's current GeneralSettings; later replacements of
            // that collection arrive through Model_PropertyChanged.
            Indexer = InitPropertyIndexer();
        }

        /// <summary>
        /// Asks each listed command to re-query its can-execute check; the configure and
        /// stop-configuring commands are not part of this list.
        /// </summary>
        public void RefreshCommands()
        {
            RemoveDeviceCommand.RaiseCanExecuteChanged();
            RePairCommand.RaiseCanExecuteChanged();
            SearchDeviceCommand.RaiseCanExecuteChanged();
            RebootConfiguringDeviceCommand.RaiseCanExecuteChanged();
            ClearDeviceCommand.RaiseCanExecuteChanged();
            StartDeepSleepCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// OfType keeps only KnownDynamicSetting instances and drops nulls, so a missing DeepSleep
        /// setting is skipped rather than causing an error here.
        /// </summary>
        private void RefreshKnownDynamicSettingIsDisplayed()
        {
            foreach (var setting in GetSettings().OfType<KnownDynamicSetting>())
            {
                setting.IsDisplayedInUI = true;
            }
        }

        /// <summary>
        /// Only a GeneralSettings change is handled: the existing indexer is handed the new
        /// collection instead of being replaced, so it is not disposed.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender != Model) throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));
            switch (e.PropertyName)
            {
                case nameof(DeviceConfigModel.GeneralSettings):
                    Indexer.SetCollection(Model.GeneralSettings);
                    break;
            }
        }

        /// <summary>
        /// The callback receives the name of a changed setting. For DeepSleep it first refreshes
        /// the deep sleep command's can-execute state. In every case it then raises PropertyChanged
        /// under that name so bindings reread the property, and marks the known settings as
        /// displayed again.
        /// </summary>
        private DynamicSettingIndexer InitPropertyIndexer()
        {
            return new DynamicSettingIndexer(Model?.GeneralSettings, callerName =>
            {
                switch (callerName)
                {
                    case nameof(DeepSleep):
                        StartDeepSleepCommand.RaiseCanExecuteChanged();
                        break;
                }
                OnPropertyChanged(callerName);
                RefreshKnownDynamicSettingIsDisplayed();
            });
        }

        /// <summary>
        /// Returns false only when the model fails to configure the device. On success, any
        /// DynamicSettingProfile with a conflict is shown in the resolution window, and all chosen
        /// resolutions run concurrently. For example, with two conflicting profiles where one
        /// resolution returns a copy and the other returns null, one new profile is added and the
        /// method still returns true.
        /// </summary>
        public async Task<bool> ConfigureKnownDevice(EZSimpleDevice device)
        {
            if (await Model.ConfigureKnownDevice(device))
            {
                var haveConflict = Model.AvailableProfiles
                    .OfType<DynamicSettingProfile>()
                    .Where(dp => dp.HasConflict)
                    .ToArray();

                if (haveConflict.Any())
                {
                    var profileCopies = await Task.WhenAll(ProfileConflictResolutionWindow.Show(haveConflict)
                        .Select(pcr => pcr.Profile.ResolveConflictAsync(pcr.Resolution)));

                    foreach (var profileCopy in profileCopies.Where(pc => pc != null))
                        Model.AvailableProfiles.Add(profileCopy);
                }
                
                return true;
            }
            return false;
        }

        private async void RebootConfiguringDevice()
        {
            // The name is read before the reboot because ConfiguringDevice may be null afterwards;
            // the failure message falls back to this saved name.
            var deviceName = Model.ConfiguringDevice.Name;
            if (!await Model.RebootConfiguringDevice())
            {
                var userMessage = string.Format(
                    TranslationSource.Instance["A_RebootUnresponsiveMessage_255"],
                    Model.ConfiguringDevice?.Name ?? deviceName);
                DevExpress.Xpf.Core.DXMessageBox.Show(userMessage,
                    TranslationSource.Instance["A_RebootFail_255"], MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Remove and re-pair act on SelectedDevice, not on ConfiguringDevice.
        /// </summary>
        public bool CanRemoveDevice() => Model.CanRemoveDevice(SelectedDevice);
        public void RemoveDevice() => Model.RemoveDevice(SelectedDevice);

        public bool CanRePairDevice() => Model.CanRePairDevice(SelectedDevice);
        public void RePairDevice() => Model.RePairDevice(SelectedDevice);

        private bool CanClearDevice() => CanClearDevice(false);
        /// <summary>
        /// Checks in this order: a configuration starting or stopping, no configuring device, a
        /// firmware install, and latch settings being applied. If a profile is active, the model's
        /// deactivation check decides, with the same shouldThrow. Otherwise clearing is allowed.
        /// </summary>
        private bool CanClearDevice(bool shouldThrow)
        {
            if (ConfiguringDeviceIsChanging)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot clear device of profiles while device is starting/stopping a configuration.");
                return false;
            }

            if (ConfiguringDevice == null)
            {
                if (shouldThrow) throw new InvalidOperationException("ConfiguringDevice is null! Cannot clear device of profiles if no device.");
                return false;
            }

            if (FirmwareInstallationInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot clear device of profiles if firmware installation is in progress.");
                return false;
            }

            if (ApplyingLatchDetectSettings)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot clear device of profiles if latch settings are being applied.");
                return false;
            }

            if (ActiveProfile != null)
                return Model.CanDeactivateProfile(shouldThrow);

            return true;
        }

        private async void ClearDevice()
        {
            // Throws if clearing is not allowed. The returned bool is ignored because the throwing
            // mode already stops the method.
            CanClearDevice(shouldThrow: true);
            // The active profile is deactivated before the device's profile list is emptied; the
            // clear itself runs on a thread-pool thread.
            if (ActiveProfile != null)
            {
                await Model.DeactivateProfile();
            }

            await Task.Run(() => { ConfiguringDevice.Profiles.Clear(); });
        }

        public bool CanStartDeepSleep() => CanStartDeepSleep(shouldThrow: false);
        /// <summary>
        /// Checks run in this order: feature enabled, configuration not changing, a configuring
        /// device present, no reboot, no firmware install, no latch session, no latch settings
        /// being applied, active profile not changing, and a DeepSleep setting present. The first
        /// failure returns false or, with shouldThrow, throws with its own message.
        /// </summary>
        public bool CanStartDeepSleep(bool shouldThrow)
        {
            if (!ConfigureDeviceFeature.IsEnabled)
            {
                if (shouldThrow) throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");
                return false;
            }
            if (ConfiguringDeviceIsChanging)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot put device into deep sleep while device is starting/stopping a configuration.");
                return false;
            }

            if (ConfiguringDevice == null)
            {
                if (shouldThrow) throw new InvalidOperationException("ConfiguringDevice is null! Cannot put into deep sleep.");
                return false;
            }

            

            if (DeviceRebootInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot put device into deep sleep if currently rebooting.");
                return false;
            }

            if (FirmwareInstallationInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot put device into deep sleep if firmware installation is in progress.");
                return false;
            }

            if (LatchDetectSessionInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot put device into deep sleep if latch session is in progress.");
                return false;
            }

            if (ApplyingLatchDetectSettings)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot put device into deep sleep if latch settings are being applied.");
                return false;
            }

            if (ActiveProfileIsChanging)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot put device into deep sleep if active profile is changing.");
                return false;
            }

            if (DeepSleep == null)
            {
                if (shouldThrow) throw new InvalidOperationException("No deep sleep setting available to set.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any answer other than OK sets DeepSleep to false and leaves the device configured. OK
        /// sets it to true and then stops configuring the device.
        /// </summary>
        private async void StartDeepSleep()
        {
            CanStartDeepSleep(shouldThrow: true);

            var userMessage = TranslationSource.Instance["A_DeepSleepConfirmation_255"];
            var result = DevExpress.Xpf.Core.DXMessageBox.Show(userMessage,
                TranslationSource.Instance["A_DeepSleepConfirmationHeader"], MessageBoxButton.OKCancel);
            if (result != MessageBoxResult.OK)
            {
                DeepSleep.Value = false;
                return;
            }

            DeepSleep.Value = true;


            await Model.StopConfiguringDevice();
        }


        /// <summary>
        /// Yields only DeepSleep, which may be null; RefreshKnownDynamicSettingIsDisplayed relies
        /// on this list.
        /// </summary>
        private IEnumerable<DeviceSetting> GetSettings()
        {
            yield return DeepSleep;
        }
    }
}
