/*
 * Presents a numeric device setting, stored in a base unit, in whatever unit an attached unit
 * provider currently selects. ConvertedValue, the converted limits and EffectiveConvertedValue
 * pass base-unit numbers through the provider's ConvertToUnit, using the linked radius when one is
 * known. Writing ConvertedValue applies the reverse conversion. Precision derives the number of
 * display decimals from one step of the base unit's precision, and ConvertedMask combines that
 * with the unit abbreviation. The provider's UnitChanged and the linked radius setting's
 * PropertyChanged both lead into UpdateUI, which re-announces every converted view; Dispose clears
 * both links so those subscriptions are dropped.
 */
using System;
using System.ComponentModel;
using MyPod.Extensions;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;
using MyPod.Properties;
using System.Text;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings
{
    public class UnitizedNumericDynamicSetting : NumericDynamicSetting
    {
        /// <summary>
        /// These tooltip formats are read from the resource strings on every access rather than
        /// being cached.
        /// </summary>
        private string VALUE_OUT_OF_RANGE => strings.A_SpinEditValidationErrorValueOutOfRangeToolTip_255;
        private string RANGE_IS_INVALID => strings.A_SpinEditValidationErrorInvalidRangeToolTip_255;
        private IUnitProvider _unitProvider;
        private UnitizedNumericDynamicSetting _linkedRadiusSetting;

        public new UnitizedNumericDynamicSettingInfo Info => (UnitizedNumericDynamicSettingInfo)base.Info;
        public decimal ConvertedValue
        {
            get
            {
                return ConvertFromBase(UserValue);
            }
            set
            {
                // The entered number is converted from the current unit back to the base unit
                // before UserValue stores it, so Value stays in the base unit.
                UserValue = ConvertToBase(value);
            }
        }
        public decimal EffectiveConvertedValue => ConvertFromBase(EffectiveUserValue);
        /// <summary>
        /// Converts the base-unit limit and then rounds it to Precision by way of double, so a
        /// limit never shows more decimals than the display allows.
        /// </summary>
        public decimal ConvertedMax => Convert.ToDecimal(Math.Round((double)ConvertFromBase(MaxValue), Precision));
        public decimal ConvertedMin => Convert.ToDecimal(Math.Round((double)ConvertFromBase(MinValue), Precision));
        public int Precision
        {
            get
            {
                var precision = 0;
                try
                {
                    // Takes one step of the base precision, 10^-BaseUnitAllowedDecimalPlace,
                    // converts it to the display unit, and counts how many times it must be
                    // multiplied by 10 to reach at least 1. Example: with 3 base decimals the step
                    // is 0.001. If the display unit is the base unit, that gives Precision 3. If a
                    // display unit makes the step read 1, Precision is 0.
                    var userValue = ConvertFromBase(Convert.ToDecimal(Math.Pow(10,
                        -Info.BaseUnitAllowedDecimalPlace))); // get 1 precision in UI's unit.
                    var num = 0;
                    while (userValue < 1) // while not have .x
                    {
                        userValue *= 10; // move value to left to get next precision
                        num++;
                    }
                    precision = num;
                }
                catch (Exception)
                {
                    // If any step above throws, Precision falls back to the base decimal places
                    // when there is no provider, or to the provider's preferred decimal places
                    // when there is one.
                    if (UnitProvider == null)
                        precision = Info.BaseUnitAllowedDecimalPlace;
                    else
                        precision = UnitProvider.CurrentPreferredDecimalPlaces;
                }
                return precision;
            } // convert to UI's unit decimal place part.
        }
        public string ConvertedMask => GetMask(Precision, ConvertedUnitAbbreviation, IsPlusMinus);
        public static string GetMask(int decimalDigits, string unitAbbreviation = null, bool isPlusMinus = false)
        {
            // Builds the numeric part with the other GetMask overload, then appends one space and
            // the abbreviation only when the abbreviation has visible text. A null or blank
            // abbreviation adds nothing.
            return new StringBuilder(GetMask(null, decimalDigits, isPlusMinus)).Append(' ', string.IsNullOrWhiteSpace(unitAbbreviation) ? 0 : 1).Append(unitAbbreviation).ToString();
        }
        /// <summary>
        /// False when conversion and rounding leave the minimum above the maximum. The tooltip then
        /// shows the invalid-range message instead of the formatted limits.
        /// </summary>
        public bool IsSatisfiable => ConvertedMin <= ConvertedMax;
        public string ValidationErrorToolTip => IsSatisfiable ? string.Format(VALUE_OUT_OF_RANGE, ConvertedMin, ConvertedMax) : RANGE_IS_INVALID;
        public string ConvertedUnitAbbreviation
        {
            get
            {
                // Without a provider, the abbreviation comes from the base unit's localization
                // key.
                if (UnitProvider == null)
                    return TranslationSource.Instance[Info.BaseUnitLocalizationKey];

                return TranslationSource.Instance[UnitProvider.CurrentLocalizedAbbreviationKey];
            }
        }
        public IUnitProvider UnitProvider
        {
            get
            {
                return _unitProvider;
            }
            set
            {
                // Assigning the same provider again does nothing. Otherwise the UnitChanged
                // handler moves from the old provider to the new one, and then the views refresh.
                if (_unitProvider == value) return;
                if (_unitProvider != null) _unitProvider.UnitChanged -= UnitChanged;
                _unitProvider = value;
                if (_unitProvider != null) _unitProvider.UnitChanged += UnitChanged;
                OnPropertyChanged(nameof(UnitProvider));
                UpdateUI();
            }
        }
        public Enum BaseUnit => Info.BaseUnit;
        public UnitizedNumericDynamicSetting LinkedRadiusSetting
        {
            get
            {
                return _linkedRadiusSetting;
            }

            set
            {
                SetValue(ref _linkedRadiusSetting, value, this, (self, prev, curr) =>
                {
                    if (prev != null) prev.PropertyChanged -= OnLinkedRadiusChanged;
                    if (curr != null) curr.PropertyChanged += OnLinkedRadiusChanged;
                    UpdateUI();
                });
            }
        }
        /// <summary>
        /// Resolves in order: the linked setting's UserValue, then the info's DefaultRadius, then
        /// null. A null radius makes conversions use the provider's overload that takes no radius.
        /// </summary>
        public decimal? CurrentRadius => LinkedRadiusSetting?.UserValue ?? Info.LinkedRadius?.DefaultRadius;
        public UnitizedNumericDynamicSetting(UnitizedNumericDynamicSettingInfo settingInfo,
            EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
        {
        }
        public UnitizedNumericDynamicSetting(UnitizedNumericDynamicSettingInfo settingInfo,
            Func<object> getter,
            Action<object> setter,
            bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
        }
        public UnitizedNumericDynamicSetting(UnitizedNumericDynamicSettingInfo settingInfo,
            IValueRouter valueRouter) : base(settingInfo, valueRouter)
        {
        }
        private decimal ConvertFromBase(decimal baseValue)
        {
            if (UnitProvider == null) return baseValue;
            Enum baseEnum = Info.BaseUnit;
            Enum currentEnum = UnitProvider.CurrentUnit;
            // Example: with a linked radius setting at 25, the provider converts using radius 25.
            // With no radius, the overload without a radius is used, and it supplies its own
            // value.
            if (CurrentRadius is decimal radius)
            {
                return UnitProvider.ConvertToUnit(baseValue, radius, baseEnum, currentEnum);
            }
            return UnitProvider.ConvertToUnit(baseValue, baseEnum, currentEnum);
        }
        /// <summary>
        /// Mirrors ConvertFromBase with the two unit arguments swapped, so a round trip gives back
        /// the original value whenever the provider's conversion is exact.
        /// </summary>
        private decimal ConvertToBase(decimal convertedValue)
        {
            if (UnitProvider == null) return convertedValue;
            Enum baseEnum = Info.BaseUnit;
            Enum currentEnum = UnitProvider.CurrentUnit;
            if (CurrentRadius is decimal radius)
            {
                return UnitProvider.ConvertToUnit(convertedValue, radius, currentEnum, baseEnum);
            }
            else
            {
                return UnitProvider.ConvertToUnit(convertedValue, currentEnum, baseEnum);
            }
        }
        private void UnitChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }
        private void OnLinkedRadiusChanged(object sender, PropertyChangedEventArgs e)
        {
            // A linked radius affects the converted views only through its Value, so other
            // property notices are ignored.
            if (e.PropertyName != nameof(Value)) return;
            UpdateUI();
        }
        /// <summary>
        /// Every converted view is re-announced, because a change of unit, radius or value can
        /// alter all of them at once.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            OnPropertyChanged(nameof(ConvertedValue));
            OnPropertyChanged(nameof(ConvertedMask));
            OnPropertyChanged(nameof(ConvertedUnitAbbreviation));
            OnPropertyChanged(nameof(CurrentRadius));
            OnPropertyChanged(nameof(EffectiveConvertedValue));
            OnPropertyChanged(nameof(ConvertedMax));
            OnPropertyChanged(nameof(ConvertedMin));
        }
        public override void OnMinValueChanged()
        {
            base.OnMinValueChanged();
            OnPropertyChanged(nameof(ConvertedMin));
        }
        public override void OnMaxValueChanged()
        {
            base.OnMaxValueChanged();
            OnPropertyChanged(nameof(ConvertedMax));
        }
        protected override void UpdateLocalization()
        {
            // Refreshing the converted views makes bindings re-read the translated unit
            // abbreviation and the tooltip texts.
            UpdateUI();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnitProvider = null; // To avoid memory leaks, ensure the event handler is removed.
                // Assigning null through the property's setter also removes the subscription to
                // the previously linked radius setting.
                LinkedRadiusSetting = null;
                MaxLimitSettings = null;
                MinLimitSettings = null;
            }
            base.Dispose(disposing);
        }
        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            // The full refresh runs so that ConvertedValue and every view derived from Value are
            // read again.
            UpdateUI();
        }
        protected override void OnEffectiveValueChanged()
        {
            base.OnEffectiveValueChanged();
            OnPropertyChanged(nameof(EffectiveConvertedValue));
        }
        public override string ToString()
        {
            return Info.ToString() + Value.ToString();
        }
    }
}
