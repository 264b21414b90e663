using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;

using MyPod.Extensions;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;

using System;
using System.Collections;
using System.Collections.Generic;

namespace MyPod.Model.DeviceSettings
{
    /// <summary>
    /// Dynamic setting that represents the Hardware <see cref="OperationMode"/> <see cref="System.Enum"/>.
    /// </summary>
    public class OperationModeSetting : EnumerationDynamicSetting
    {
        /// <summary>
        /// Chooses which operation mode enum applies; the default case falls back to the general
        /// OperationMode.
        /// </summary>
        private DeviceType _deviceType;
        private IEnumerable<EnumerationValue> _localizedEnumList;

        /// <summary>
        /// Strongly typed access to the setting info.
        /// </summary>
        public new OperationModeSettingInfo Info => new OperationModeSettingInfo();

        /// <summary>
        /// The device type.
        /// </summary>
        public DeviceType DeviceType
        {
            get => _deviceType;
            set
            {
                if (_deviceType != value)
                {
                    _deviceType = value;
                    OnPropertyChanged(nameof(DeviceType));
                    // The list of choices and its translations depend on the device type, so they
                    // are rebuilt whenever the type changes.
                    UpdateDeviceTypeDependants();
                }
            }
        }

        /// <summary>
        /// Get the possible values to use based on the class of pod the value is attached to.
        /// </summary>
        public override IEnumerable EnumValues
        {
            get
            {
                // This switch must stay matched with the one in Enumeration, or the listed values
                // and their conversions will disagree.
                switch (DeviceType)
                {
                    case DeviceType.SpeedPod:
                        return Enum.GetValues(typeof(SpeedPodOperationModes));

                    case DeviceType.ForcePod:
                        return Enum.GetValues(typeof(ForcePodOperationModes));

                    case DeviceType.PressurePod:
                        return Enum.GetValues(typeof(PressurePodOperationModes));

                    case DeviceType.EnergyPod:
                        return Enum.GetValues(typeof(EnergyPodOperationModes));

                    default:
                        return Enum.GetValues(typeof(OperationMode));
                }
            }
        }

        /// <summary>
        /// Gets the enumeration given the device type.
        /// </summary>
        public Type Enumeration
        {
            get
            {
                switch (DeviceType)
                {
                    case DeviceType.SpeedPod:
                        return typeof(SpeedPodOperationModes);

                    case DeviceType.ForcePod:
                        return typeof(ForcePodOperationModes);

                    case DeviceType.PressurePod:
                        return typeof(PressurePodOperationModes);

                    case DeviceType.EnergyPod:
                        return typeof(EnergyPodOperationModes);

                    default:
                        return typeof(OperationMode);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public override EnumerationValue SelectedEnum
        {
            get => CreateEnumFromValue(this.Value);
            set
            {
                // A null selection is ignored, leaving the current value in place.
                if (value == null) return;
                // Converts using the info data type, while reading uses the device type enum.
                this.Value = (Enum)Enum.ToObject(this.Info.DataType, value.Value);
            }
        }

        /// <summary>
        /// Gets or sets the localized enumeration values.
        /// </summary>
        public override IEnumerable<EnumerationValue> LocalizedEnumValues
        {
            get => _localizedEnumList;
            protected set => SetValue(ref _localizedEnumList, value);
        }

        /// <summary>
        /// Constructor that uses the wrapped dynamic setting.
        /// </summary>
        /// <param name="settingInfo">The info specific to this <see cref="OperationModeSetting"/>.</param>
        /// <param name="dynamicSetting">The wrapped <see cref="DynamicSetting"/>.</param>
        public OperationModeSetting(OperationModeSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
            : base(settingInfo, dynamicSetting)
        {
            // Built at construction with the device type still at its default, so the default enum
            // is used until DeviceType is set.
            UpdateLocalizedEnumValues();
        }

        /// <summary>
        /// Constructor that uses an <see cref="DeviceSetting.IValueRouter"/> for locating its value.
        /// </summary>
        /// <remarks>This is really useful for top level settings such as source, target, etc.</remarks>
        /// <param name="settingInfo">The info specific to this <see cref="OperationModeSetting"/>.</param>
        /// <param name="valueRouter">Value router to locate this setting in the device hierarchy.</param>
        public OperationModeSetting(OperationModeSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter)
            : base(settingInfo, valueRouter)
        {
            UpdateLocalizedEnumValues();
        }

        /// <summary>
        /// Constructor that allows for custom setting and getting of the value.
        /// </summary>
        /// <param name="settingInfo">The info specific to this <see cref="OperationModeSetting"/>.</param>
        /// <param name="getter">The getter to use to retrieve the value.</param>
        /// <param name="setter">The setter to use to set this value.</param>
        /// <param name="shouldNotifyPropertyChanged">Determines if the setter also notifies property changed.</param>
        public OperationModeSetting(OperationModeSettingInfo settingInfo, Func<object> getter, Action<object> setter,
                                    bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
            UpdateLocalizedEnumValues();
        }

        /// <summary>
        /// Create an enum value and localized name pair given the UTC enum value and the resource dictionary for localization.
        /// </summary>
        /// <remarks>This is only here because this class may require different UTC / localization</remarks>
        /// <param name="value">The value to use.</param>
        /// <returns>An <see cref="EnumerationValue"/> corresponding to the value and localization requirements.</returns>
        public override EnumerationValue CreateEnumFromValue(object value)
        {
            // The raw value is read as the enum for the current device type, so the same number
            // can name different modes on different devices.
            Enum val = (Enum)Enum.ToObject(this.Enumeration, value);

            // A value with no localized name still shows, as its enum name followed by a suffix,
            // rather than failing.
            if (Info.LocalizedEnumNames.ContainsKey(val))
                return new EnumerationValue(val, TranslationSource.Instance[Info.LocalizedEnumNames[val]]);
            else
                return new EnumerationValue(val, String.Format("{0}-Unknown Value", val));
        }

        /// <summary>
        /// Update the localized enumeration value.
        /// </summary>
        public void UpdateLocalizedEnumValues()
        {
            // A new list is built and assigned so bindings see a new reference.
            List<EnumerationValue> newList = new List<EnumerationValue>();
            foreach (object val in EnumValues)
            {
                newList.Add(CreateEnumFromValue(val));
            }

            LocalizedEnumValues = newList;
        }

        /// <summary>
        /// Perform the localization update override.
        /// </summary>
        protected override void UpdateLocalization()
        {
            // After a language change the list and both selected and effective displays are raised
            // again so they pick up the new text.
            base.UpdateLocalization();
            UpdateLocalizedEnumValues();
            OnPropertyChanged(nameof(LocalizedEnumValues));
            OnPropertyChanged(nameof(SelectedEnum));
            OnPropertyChanged(nameof(EffectiveEnum));
        }

        /// <summary>
        /// Handle the devicetype update. Dependants must be updatecd when the type changes.
        /// </summary>
        protected void UpdateDeviceTypeDependants()
        {
            OnPropertyChanged(nameof(EnumValues));
            OnPropertyChanged(nameof(Enumeration));
            UpdateLocalizedEnumValues();
            OnPropertyChanged(nameof(LocalizedEnumValues));
            // The selected value is shown through the new enum, so its display must refresh too.
            OnPropertyChanged(nameof(SelectedEnum));
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            // Keeps the bound selection in step with changes to the underlying value.
            OnPropertyChanged(nameof(SelectedEnum));
        }

        protected override void OnEffectiveValueChanged()
        {
            base.OnEffectiveValueChanged();
            OnPropertyChanged(nameof(EffectiveEnum));
        }

        public override string ToString()
        {
            return Info.ToString() + Value.ToString();
        }
    }
}
