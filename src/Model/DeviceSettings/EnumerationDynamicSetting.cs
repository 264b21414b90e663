/*
 * Presents a setting whose value is an enum as EnumerationValue items, each pairing an enum member
 * with display text from the translation source. The info's LocalizedEnumNames dictionary decides
 * both which values are offered and which resource key names each one; values missing from it
 * still convert, but get a fallback text. SelectedEnum and EffectiveEnum wrap Value and
 * EffectiveValue, and the value, effective-value and localization hooks raise change notifications
 * for these wrappers.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Extensions;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;
using MyPod.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MyPod.Model.DeviceSettings
{
    public class EnumerationDynamicSetting : KnownDynamicSetting
    {
        /// <summary>
        /// Throws InvalidCastException if the setting was built with an info that is not
        /// IEnumerationDynamicSettingInfo.
        /// </summary>
        public new IEnumerationDynamicSettingInfo Info => (IEnumerationDynamicSettingInfo)base.Info;

        /// <summary>
        /// Lists every member of the info's enum type, including members that have no entry in
        /// LocalizedEnumNames.
        /// </summary>
        public virtual IEnumerable EnumValues => Enum.GetValues(Info.Enumeration);

        IEnumerable<EnumerationValue> _localizedEnumList;

        public virtual IEnumerable<EnumerationValue> LocalizedEnumValues
        {
            get => _localizedEnumList;
            protected set => SetValue(ref _localizedEnumList, value);
        }

        public virtual EnumerationValue SelectedEnum
        {
            // Throws ArgumentException through CreateEnumFromValue while Value is null.
            get => CreateEnumFromValue(Value);
            set
            {
                // A null selection is ignored and does not clear the value.
                if (value == null) return;
                // Converts through Info.DataType, while CreateEnumFromValue uses Info.Enumeration.
                Value = (Enum)Enum.ToObject(Info.DataType, value.Value);
            }
        }

        public EnumerationValue EffectiveEnum
        {
            get => CreateEnumFromValue(EffectiveValue);
        }

        /// <summary>
        /// Constructors that take IKnownDynamicSettingInfo leave LocalizedEnumValues null until
        /// UpdateLocalization or a derived class assigns it.
        /// </summary>
        protected EnumerationDynamicSetting(IKnownDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
            : base(settingInfo, dynamicSetting) { }

        public EnumerationDynamicSetting(IKnownDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged) { }

        public EnumerationDynamicSetting(IKnownDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter)
            : base(settingInfo, valueRouter) { }

        public EnumerationDynamicSetting(IEnumerationDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
            : base(settingInfo, dynamicSetting)
        {
            // Select is deferred, so the EnumerationValue objects and their translated text are
            // built anew each time the sequence is enumerated.
            LocalizedEnumValues = Info.LocalizedEnumNames.Keys.Select(CreateEnumFromValue);
        }

        public EnumerationDynamicSetting(IEnumerationDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
            LocalizedEnumValues = Info.LocalizedEnumNames.Keys.Select(CreateEnumFromValue);
        }

        public EnumerationDynamicSetting(IEnumerationDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter)
            : base(settingInfo, valueRouter)
        {
            LocalizedEnumValues = Info.LocalizedEnumNames.Keys.Select(CreateEnumFromValue);
        }

        public virtual EnumerationValue CreateEnumFromValue(object value)
        {
            if (value != null)
            {
                // Example: a value of 7 that has no named member and no entry in the dictionary
                // produces the text "7-Unknown Value", because an undefined enum value prints as
                // its number.
                Enum key = (Enum)Enum.ToObject(Info.Enumeration, value);
                if (Info.LocalizedEnumNames.ContainsKey(key))
                    return new EnumerationValue(key, TranslationSource.Instance[Info.LocalizedEnumNames[key]]);
                else
                    return new EnumerationValue(key, $"{key}-Unknown Value");
            }
            else throw new ArgumentException("Value cannot be null.");
        }

        protected override void UpdateLocalization()
        {
            base.UpdateLocalization();

            //clear and reset
            LocalizedEnumValues = Info.LocalizedEnumNames.Keys.Select(CreateEnumFromValue);

            // Raised explicitly after a language change, so that bound views re-read the
            // translated items and both wrappers.
            OnPropertyChanged(nameof(LocalizedEnumValues));
            OnPropertyChanged(nameof(SelectedEnum));
            OnPropertyChanged(nameof(EffectiveEnum));
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();

            OnPropertyChanged(nameof(SelectedEnum));
        }

        protected override void OnEffectiveValueChanged()
        {
            base.OnEffectiveValueChanged();

            OnPropertyChanged(nameof(EffectiveEnum));
        }

        public override string ToString()
        {
            // Joins the two strings without a separator; Value must be non-null here.
            return Info.ToString() + Value.ToString();
        }
    }
}
