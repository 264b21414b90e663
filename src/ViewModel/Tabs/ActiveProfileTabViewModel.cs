/*
 * Presents a device's active profile tab. It wraps the configuring device's profile manager and
 * exposes a ProfileViewModel for the manager's active profile. It also turns one operation-mode
 * setting into four boolean flags that bind to the same value, so selecting one flag clears the
 * others. The connected device type decides which enum family each flag compares against. Settings
 * are fetched from the base Indexer by DynamicSettingInfo.Key, and a device change re-reads the
 * profile manager and re-announces every derived flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.ProfileManagement;

using EZMetrology.MVVM;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using EZMetrology.EZAnything.Data.DynamicSettings;
using System.ComponentModel;

namespace MyPod.ViewModel.Tabs
{
    public class ActiveProfileTabViewModel : GeneralSettingsViewModelBase
    {
        #region Properties

        private ProfileManager _profiles;

        public ProfileManager Profiles
        {
            get => _profiles;
            // The lambda passed with the ActiveProfile name rebuilds the wrapper from the
            // manager's current active profile, giving null when there is no manager or no active
            // profile. The using expression is evaluated first, so the previous ProfileViewModel
            // is disposed only after the new one is assigned. A null old wrapper is skipped by
            // using.
            private set => SetObservableValue(ref _profiles, value, this,
                nameof(ActiveProfile),
                vmdl =>
                {
                    using (vmdl.ActiveProfile) 
                    {
                        var profile = vmdl.Profiles?.ActiveProfile;
                        vmdl.ActiveProfile = profile is null ? null
                            : new ProfileViewModel(profile);
                    }
                },
                nameof(Profiles));
        }

        private ProfileViewModel _activeProfile;

        public ProfileViewModel ActiveProfile
        {
            get => _activeProfile;
            private set => SetValue(ref _activeProfile, value, false, nameof(ActiveProfile));
        }

        /// <summary>
        /// With no Device, the enum's default value is returned, and the mode flags branch on that
        /// value like any other.
        /// </summary>
        public EZMetrology.EZAnything.Data.DeviceType ConnectedDevice { get => Device?.Type ?? default(EZMetrology.EZAnything.Data.DeviceType); }

        private OperationModeSetting _operationModeSetting;
        public OperationModeSetting OperationModeSetting
        {
            get => _operationModeSetting;
            // The lambda re-announces all four mode flags when the watched SelectedEnum changes,
            // because their getters derive from it and store no state of their own.
            set => SetObservableValue(ref _operationModeSetting, value, this,
                nameof(OperationModeSetting.SelectedEnum),
                vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(IsEZMode));
                    vmdl.OnPropertyChanged(nameof(IsGoNoGoMode));
                    vmdl.OnPropertyChanged(nameof(IsTrueValueMode));
                    vmdl.OnPropertyChanged(nameof(IsLiveMode));
                },
                nameof(OperationModeSetting));
        }
        public bool IsEZMode
        {
            // Speed, Force, Energy and Pressure pods each have their own EZ_MODE, and any other
            // type compares against OperationMode.EZ_MODE. A null setting yields false through the
            // null-conditional chain and ?? false.
            get => (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Speed_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.SpeedPodOperationModes.EZ_MODE) ?? false) :
                (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Force_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.ForcePodOperationModes.EZ_MODE) ?? false) :
                (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Energy_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.EnergyPodOperationModes.EZ_MODE) ?? false) :
                (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Pressure_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.PressurePodOperationModes.EZ_MODE) ?? false) :
                (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.OperationMode.EZ_MODE) ?? false);
            // Assigning false is ignored, so a flag turns off only when another flag is set true
            // and replaces the shared value. Without a setting, nothing is written. Each branch
            // casts its enum member to UEnum8.
            set
            {
                if (OperationModeSetting == null)
                    return;

                if (value)
                {
                    if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Speed_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.SpeedPodOperationModes.EZ_MODE;
                    else if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Force_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.ForcePodOperationModes.EZ_MODE;
                    else if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Energy_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.EnergyPodOperationModes.EZ_MODE;
                    else if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Pressure_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.PressurePodOperationModes.EZ_MODE;
                    else
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.OperationMode.EZ_MODE;
                }
            }
        }

        public bool IsGoNoGoMode
        {
            // Only Speed and Energy pods have their own GO_NOGO_MODE. Force, Pressure and any
            // other type use OperationMode.GO_NOGO_MODE.
            get => (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Speed_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.SpeedPodOperationModes.GO_NOGO_MODE) ?? false) :
                (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Energy_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.EnergyPodOperationModes.GO_NOGO_MODE) ?? false) :
                (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.OperationMode.GO_NOGO_MODE) ?? false);
            // Branches exactly like the getter, so the value written for a device type is the one
            // the getter recognizes.
            set
            {
                if (OperationModeSetting == null)
                    return;

                if (value)
                {
                    if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Speed_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.SpeedPodOperationModes.GO_NOGO_MODE;
                    else if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Energy_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.EnergyPodOperationModes.GO_NOGO_MODE;
                    else
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.OperationMode.GO_NOGO_MODE;
                }
            }
        }

        public bool IsTrueValueMode
        {
            // Uses the same four pod families as IsEZMode, each with its own TRUE_VALUE_MODE, and
            // OperationMode as the fallback.
            get => (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Speed_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.SpeedPodOperationModes.TRUE_VALUE_MODE) ?? false) :
                (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Force_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.ForcePodOperationModes.TRUE_VALUE_MODE) ?? false) :
                (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Energy_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.EnergyPodOperationModes.TRUE_VALUE_MODE) ?? false) :
                (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Pressure_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.PressurePodOperationModes.TRUE_VALUE_MODE) ?? false) :
                (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.OperationMode.TRUE_VALUE_MODE) ?? false);
            set
            {
                if (OperationModeSetting == null)
                    return;
                if (value)
                {
                    if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Speed_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.SpeedPodOperationModes.TRUE_VALUE_MODE;
                    else if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Force_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.ForcePodOperationModes.TRUE_VALUE_MODE;
                    else if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Energy_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.EnergyPodOperationModes.TRUE_VALUE_MODE;
                    else if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Pressure_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.PressurePodOperationModes.TRUE_VALUE_MODE;
                    else
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.OperationMode.TRUE_VALUE_MODE;
                }
            }
        }

        public bool IsLiveMode
        {
            // Only the Force pod has its own LIVE_MODE. Every other type uses
            // OperationMode.LIVE_MODE.
            get => (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Force_Pod) ? (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.ForcePodOperationModes.LIVE_MODE) ?? false) :
                (OperationModeSetting?.SelectedEnum.Value.Equals(EZMetrology.EZAnything.Data.OperationMode.LIVE_MODE) ?? false);
            set
            {
                if (OperationModeSetting == null)
                    return;
                if (value)
                {
                    if (ConnectedDevice == EZMetrology.EZAnything.Data.DeviceType.Force_Pod)
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.ForcePodOperationModes.LIVE_MODE;
                    else
                        OperationModeSetting.Value = (EZMetrology.DataTypes.Enum.UEnum8)EZMetrology.EZAnything.Data.OperationMode.LIVE_MODE;

                }
            }
        }

        /// <summary>
        /// Each accessor asks the Indexer again on every read and uses as, so a missing setting, or
        /// one of another type, comes back null. The second argument is the member's own name,
        /// which OnIndexerSettingChanged matches against.
        /// </summary>
        public PixelWidthLimitedDynamicSetting DisplayNameSetting
            => Indexer[DynamicSettingInfo.Key.DisplayName, nameof(DisplayNameSetting)] as PixelWidthLimitedDynamicSetting;
        /// <summary>
        /// Unlike the other accessors, this is a method. Its result is stored through the
        /// OperationModeSetting setter, which attaches the mode-flag notifications.
        /// </summary>
        private OperationModeSetting GetOperationModeSetting()
            => Indexer[DynamicSettingInfo.Key.OperationMode, nameof(GetOperationModeSetting)] as OperationModeSetting;
        public NumericDynamicSetting MaxSamplesSetting
            => Indexer[DynamicSettingInfo.Key.MaxSamples, nameof(MaxSamplesSetting)] as NumericDynamicSetting;
        public NumericDynamicSetting MinSamplesSetting
            => Indexer[DynamicSettingInfo.Key.MinSamples, nameof(MinSamplesSetting)] as NumericDynamicSetting;
        public BooleanDynamicSetting ProfileLockSetting
            => Indexer[DynamicSettingInfo.Key.ProfileLockPermission, nameof(ProfileLockSetting)] as BooleanDynamicSetting;

        #endregion

        #region Constructors

        /// <summary>
        /// Profiles stays null when the base constructor left no ConfiguringDevice.
        /// </summary>
        public ActiveProfileTabViewModel(MyPodApp model)
            : base(model)
        {
            Profiles = ConfiguringDevice?.Profiles;
            OperationModeSetting = GetOperationModeSetting();
        }

        #endregion

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // Base handling runs first, so Profiles is read from the new device. The flags are
            // re-announced because ConnectedDevice, which picks their enum family, may have
            // changed even if the setting did not.
            base.OnConfiguringDeviceChanged(previous);

            Profiles = ConfiguringDevice?.Profiles;
            OnPropertyChanged(nameof(ConnectedDevice));
            OnPropertyChanged(nameof(OperationModeSetting));
            OnPropertyChanged(nameof(IsEZMode));
            OnPropertyChanged(nameof(IsGoNoGoMode));
            OnPropertyChanged(nameof(IsTrueValueMode));
            OnPropertyChanged(nameof(IsLiveMode));
        }
        /// <summary>
        /// The operation-mode name re-fetches the setting and stores it through its setter, which
        /// re-attaches the mode callbacks. Any other name is raised as PropertyChanged unchanged,
        /// which matches the property names the other accessors pass to Indexer.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callername)
        {
            switch (callername)
            {
                case nameof(GetOperationModeSetting):
                    OperationModeSetting = GetOperationModeSetting();
                    break;

                default:
                    OnPropertyChanged(callername);
                    break;
            }
        }

        /// <summary>
        /// Yields four settings in this order. An entry is null when its lookup found no setting of
        /// the expected type.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return DisplayNameSetting;

            yield return OperationModeSetting;
            yield return MaxSamplesSetting;
            yield return MinSamplesSetting;
        }
    }
}
