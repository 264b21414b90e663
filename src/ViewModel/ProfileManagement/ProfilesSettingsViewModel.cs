/*
 * Exposes a device configuration model and a group of settings view-models to the profile settings
 * view, all built on the same model instance. The constructor accepts optional view-models and
 * creates any that are null from the model. The profile activation and deactivation commands pass
 * straight through to the model. Reset-to-defaults gathers the device settings of four of the
 * view-models into one sequence and hands it to the model.
 */
using EZMetrology.EZAnything;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using MyPod.Enums;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.SettingCategories;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace MyPod.ViewModel.ProfileManagement
{
    public class ProfilesSettingsViewModel : BindableBase
    {
        public DeviceConfigModel Model { get; set; }
        public LatchSettingsViewModel LatchSettingsViewModel { get; private set; }
        public WindowSettingsViewModel WindowModeViewModel { get; private set; }
        public ClosingSpeedSettingsViewModel ClosingSpeedSettingsViewModel { get; private set; }
        public ProfileManagementViewModel ProfileManagementViewModel { get; private set; }
        public ProfileDetailViewModel ProfileDetailViewModel { get; private set; }
        public DoorGeometrySettingsViewModel DoorGeometryViewModel { get; private set; }

        /// <summary>
        /// These helpers read through Model on every access, so they reflect the model's current
        /// state rather than a snapshot taken at construction.
        /// </summary>
        private EZSimpleDevice ConfiguringDevice => Model.ConfiguringDevice;
        private DeviceSettingProfile ActiveProfile => Model.ActiveProfile;
        private ObservableCollection<DeviceSettingProfile> AvailableProfiles => Model.AvailableProfiles;
        private Feature ProfileFeature => Model.Features[ConfigFeatures.SettingProfiles];
        private bool ConfiguringDeviceIsChanging => Model.CurrentState.HasFlagAny(DeviceConfigModel.ConfiguringState.Changing);
        private bool FirmwareInstallationInProgress => Model.ActiveFirmwareInstallation is not null;
        private bool ActiveProfileIsChanging => Model.CurrentProfileState.HasFlagAny(DeviceConfigModel.ProfilingState.Activating);
        private bool ApplyingLatchDetectSettings => Model.ApplyingLatchDetectSettings;

        #region Commands
        /// <summary>
        /// Each read of these properties builds a new RelayCommand, and the model's own method
        /// serves as the can-execute check.
        /// </summary>
        public RelayCommand<DeviceSettingProfile> ActivateProfileCommand => new(dsp => Model.ActivateProfile(dsp), Model.CanActivateProfile);
        public RelayCommand DeactivateProfileCommand => new(() => Model.DeactivateProfile(), Model.CanDeactivateProfile);
        public RelayCommand ResetToDefaultCommand => new(ResetToDefaults, CanResetToDefaults);
        #endregion

        public ProfilesSettingsViewModel(DeviceConfigModel model, LatchSettingsViewModel latchSettingsViewModel = null, WindowSettingsViewModel windowSettingsViewModel = null,
            ClosingSpeedSettingsViewModel closingSpeedSettingsViewModel = null, ProfileManagementViewModel profileManagementViewModel = null, ProfileDetailViewModel profileDetailViewModel = null,
            DoorGeometrySettingsViewModel doorGeometrySettingsViewModel = null)
        {
            // A null model is rejected before any view-model is built, because each fallback below
            // is constructed from Model.
            Model = model ?? throw new ArgumentNullException(nameof(model));
            LatchSettingsViewModel = latchSettingsViewModel ?? new(Model);
            WindowModeViewModel = windowSettingsViewModel ?? new(Model);
            ClosingSpeedSettingsViewModel = closingSpeedSettingsViewModel ?? new(Model);
            ProfileManagementViewModel = profileManagementViewModel ?? new(Model);
            ProfileDetailViewModel = profileDetailViewModel ?? new(Model);
            DoorGeometryViewModel = doorGeometrySettingsViewModel ?? new(Model);
        }
        /// <summary>
        /// Passes a null model to the main constructor, so this overload throws
        /// ArgumentNullException.
        /// </summary>
        public ProfilesSettingsViewModel() : this(default) { }

        public bool CanResetToDefaults() => CanResetToDefaults(false);
        public bool CanResetToDefaults(bool shouldThrow) => Model.CanResetToDefault(shouldThrow);
        public void ResetToDefaults()
        {
            // Called with shouldThrow set to true before the reset, and the returned flag is
            // discarded.
            CanResetToDefaults(true);
            // Concat is deferred, so the latch, closing-speed, window and door-geometry settings
            // are produced in that order only when the sequence is enumerated. The profile
            // management and profile detail view-models contribute no settings.
            Model.ResetToDefault(LatchSettingsViewModel.EnumerateAllDeviceSettings()
                                 .Concat(ClosingSpeedSettingsViewModel.EnumerateAllDeviceSettings())
                                 .Concat(WindowModeViewModel.EnumerateAllDeviceSettings())
                                 .Concat(DoorGeometryViewModel.EnumerateAllDeviceSettings()));
        }
    }
}
