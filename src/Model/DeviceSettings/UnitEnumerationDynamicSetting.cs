/*
 * Presents an enum-valued device setting as a unit selector that also acts as a unit provider for
 * other settings. SelectedEnum wraps the stored Value in an EnumerationValue that carries a
 * translated name. LocalizedEnumValues holds one such entry per key of the info's
 * LocalizedEnumNames and is rebuilt when localization updates. Setting SelectedEnum stores the
 * chosen member in Value and raises UnitChanged, which dependent settings use to refresh.
 * ConvertToUnit checks both units against the info's enumeration before delegating to the info's
 * ConversionFunction.
 */
using MyPod.Extensions;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings
{
    public class UnitEnumerationDynamicSetting : KnownDynamicSetting, IUnitProvider, IUnitProviderViewModel
    {
        public new UnitEnumerationDynamicSettingInfo Info => (UnitEnumerationDynamicSettingInfo)base.Info;
        /// <summary>
        /// Lists every member of the enumeration type, whereas LocalizedEnumValues lists only the
        /// keys that have localized names.
        /// </summary>
        public IEnumerable EnumValues => Enum.GetValues(Info.Enumeration);
        /// <summary>
        /// The assigned Select is deferred, so each enumeration builds new EnumerationValue objects
        /// and looks the translations up again.
        /// </summary>
        public IEnumerable<EnumerationValue> LocalizedEnumValues { get; set; }
        public EnumerationValue SelectedEnum
        {
            get
            {
                return CreateEnumFromValue(Value);
            }

            set
            {
                // A null selection is ignored: Value is left as it is and UnitChanged is not
                // raised.
                if (value == null) return;
                Value = Enum.ToObject(Info.DataType, value.Value);
                // Within this class UnitChanged is raised only here; a Value change that arrives
                // through OnValueChanged does not raise it.
                OnUnitChanged();
            }
        }
        public EnumerationValue EffectiveEnum => CreateEnumFromValue(Value);
        public Enum CurrentUnit
        {
            get
            {
                // With no value router, the unit reads as the enumeration member whose numeric
                // value is 0.
                if (ValueRouter == null)
                {
                    return (Enum)Enum.ToObject(UnitType, 0);
                }
                else
                {
                    return SelectedEnum.Value;
                }
            }
        }
        public Type UnitType => Info.Enumeration;
        /// <summary>
        /// Looks up the current unit in the info's UnitAllowedDecimalPlaces table.
        /// </summary>
        public int CurrentPreferredDecimalPlaces => Info.UnitAllowedDecimalPlaces[CurrentUnit];
        public string CurrentLocalizedAbbreviationKey
        {
            get
            {
                if (SelectedEnum == null) return "";
                return Info.LocalizedEnumNames[CurrentUnit];
            }
        }
        public void OnUnitChanged()
        {
            UnitChanged?.Invoke(this, new EventArgs());

        }
        public event EventHandler<EventArgs> UnitChanged;

        public UnitEnumerationDynamicSetting(UnitEnumerationDynamicSettingInfo settingInfo,
            EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
        {
            // Built here and again in UpdateLocalization, so the listed names follow a language
            // change.
            LocalizedEnumValues = Info.LocalizedEnumNames.Keys.Select(CreateEnumFromValue);
        }

        public UnitEnumerationDynamicSetting(UnitEnumerationDynamicSettingInfo settingInfo,
            Func<object> getter,
            Action<object> setter,
            bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
            LocalizedEnumValues = Info.LocalizedEnumNames.Keys.Select(CreateEnumFromValue);
        }
        public UnitEnumerationDynamicSetting(UnitEnumerationDynamicSettingInfo settingInfo, IValueRouter valueRouter) : base(settingInfo, valueRouter)
        {
            LocalizedEnumValues = Info.LocalizedEnumNames.Keys.Select(CreateEnumFromValue);
        }
        private EnumerationValue CreateEnumFromValue(object value)
        {
            // Enum.ToObject turns an integral value or a member of the enumeration into a typed
            // member. The translation key is then found through LocalizedEnumNames.
            var typedEnum = (Enum)Enum.ToObject(Info.Enumeration, value);
            return new EnumerationValue(typedEnum,
                TranslationSource.Instance[Info.LocalizedEnumNames[typedEnum]]);
        }
        protected override void UpdateLocalization()
        {
            base.UpdateLocalization();
            // Rebuilds the list so it uses the new translations. The selection views are then
            // announced because their names are translated each time they are read.
            LocalizedEnumValues = Info.LocalizedEnumNames.Keys.Select(CreateEnumFromValue);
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

        public decimal ConvertToUnit(decimal unconvertedValue, decimal radius, Enum fromUnit, Enum toUnit)
        {
            if (fromUnit == null) throw new ArgumentNullException(nameof(fromUnit));
            if (toUnit == null) throw new ArgumentNullException(nameof(toUnit));
            // Both units must be instances of UnitType and defined members of it. Example: a
            // member of a different enum type raises ArgumentException before ConversionFunction
            // runs.
            if (fromUnit.GetType() != UnitType) throw new ArgumentException($"Must be of type {UnitType}.", nameof(fromUnit));
            if (toUnit.GetType() != UnitType) throw new ArgumentException($"Must be of type {UnitType}.", nameof(toUnit));
            if (!Enum.IsDefined(UnitType, fromUnit)) throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, $"Must be defined value of {UnitType}.");
            if (!Enum.IsDefined(UnitType, toUnit)) throw new ArgumentOutOfRangeException(nameof(toUnit), toUnit, $"Must be of type {UnitType}.");
            return Info.ConversionFunction(unconvertedValue, radius, fromUnit, toUnit);
        }
        public decimal ConvertToUnit(decimal unconvertedValue, Enum fromUnit, Enum toUnit)
        {
            // Uses a radius of 1000 when the caller has none; UnitizedNumericDynamicSetting calls
            // this overload when its CurrentRadius is null.
            return ConvertToUnit(unconvertedValue, 1000.0m, fromUnit, toUnit);
        }
        public override string ToString()
        {
            return Info.ToString() + Value.ToString();
        }
    }
}
