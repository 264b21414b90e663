/*
 * Exposes a numeric setting as a decimal for editing, with bounds that other settings can tighten.
 * The static limits come from the info. While this setting is enabled, each enabled setting in
 * MinLimitSettings or MaxLimitSettings that matches one of the info's linked limits contributes
 * its own bound. The class listens to those limit settings and, when their value or enabled state
 * changes, raises notifications for the bounds and for the validation state derived from them. A
 * display mask is built from the info's percentage type, decimal flag and sign flag.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MyPod.Model.DeviceSettings
{
    public class NumericDynamicSetting : KnownDynamicSetting
    {
        /// <summary>
        /// Read from the resource strings on every access, so the current language applies.
        /// </summary>
        string VALUE_OUT_OF_RANGE => strings.A_SpinEditValidationErrorValueOutOfRangeToolTip_255;
        string RANGE_IS_INVALID => strings.A_SpinEditValidationErrorInvalidRangeToolTip_255;

        public new INumericDynamicSettingInfo Info => (INumericDynamicSettingInfo)base.Info;

        public decimal MinValue
        {
            get
            {
                if (IsEnabled && MinLimitSettings != null)
                {
                    // The join pairs each enabled limit setting with the link whose linked info
                    // equals its Info, and each pair yields one candidate bound.
                    var availableMinValues = MinLimitSettings.Where(setting => setting.IsEnabled)
                       .Join(Info.LinkedMinLimit, setting => setting.Info, link => link.GetLinkedSettingInfo(), (setting, link) => link.GetMinLimit(setting));
                    // The largest candidate wins as the tightest lower bound, and Info.MinValue is
                    // used only when there is no candidate. Example: candidates 5 and 10 give 10,
                    // while a single candidate of -5 gives -5 even if Info.MinValue is 0.
                    return availableMinValues.DefaultIfEmpty(Info.MinValue).Max();
                }

                return Info.MinValue;
            }
        }

        public decimal MaxValue
        {
            get
            {
                if (IsEnabled && MaxLimitSettings != null)
                {
                    var availableMaxValues = MaxLimitSettings.Where(setting => setting.IsEnabled)
                        .Join(Info.LinkedMaxLimit, setting => setting.Info, link => link.GetLinkedSettingInfo(), (setting, link) => link.GetMaxLimit(setting));
                    // Mirrors MinValue: the smallest candidate becomes the upper bound, and
                    // Info.MaxValue applies only when no candidate exists.
                    return availableMaxValues.DefaultIfEmpty(Info.MaxValue).Min();
                }

                return Info.MaxValue;
            }
        }

        /// <summary>
        /// False when the bounds cross, for example MinValue 10 against MaxValue 5; the tooltip
        /// then reports an invalid range instead of the bounds.
        /// </summary>
        public bool IsSatisfiable => MinValue <= MaxValue;
        public string ValidationErrorToolTip => IsSatisfiable ? String.Format(VALUE_OUT_OF_RANGE, MinValue, MaxValue) : RANGE_IS_INVALID;
        public bool AllowDecimal => Info.AllowDecimal;
        public bool IsPlusMinus => Info.IsPlusMinus;
        public PercentageType PercentageType => Info.PercentageType;
        public decimal IncrementValue => Info.IncrementValue;

        public decimal UserValue
        {
            get
            {
                // A null Value reads as 0 through Convert.ToDecimal.
                return Convert.ToDecimal(Value);
            }
            set
            {
                // Converts to the info's data type. For an integer type Convert rounds to even, so
                // 2.5 becomes 2 and 3.5 becomes 4, and a value outside the type's range throws
                // OverflowException.
                Value = Convert.ChangeType(value, Info.DataType);
            }
        }

        public string Mask
        {
            get
            {
                switch (PercentageType)
                {
                    case PercentageType.One: return "p2";
                    case PercentageType.Hundred: return "P2";
                    default:
                        // When decimals are not allowed the mask has no fractional part; otherwise
                        // it allows up to 28 decimal places.
                        return GetMask(null, AllowDecimal ? (int?)null : 0, IsPlusMinus);
                }
            }
        }

        /// <summary>
        /// Get mask string without percent sign.
        /// </summary>
        /// <example>+ ###0.0##</example>
        public static string GetMask(int? wholeDigits = null, int? decimalDigits = null, bool isPlusMinus = false)
        {
            // A null or out-of-range count is clamped to 0..29 whole digits and 0..28 decimal
            // digits.
            int wholeLength = Math.Max(0, Math.Min(wholeDigits ?? 29, 29));
            int decLength = Math.Max(0, Math.Min(decimalDigits ?? 28, 28));
            // Example: GetMask(4, 3, true) gives "± ###0.0##", made of the sign and a space, three
            // '#', a required '0', then '.', a required '0' and two '#'. A whole count of 0 still
            // yields one '0', and a decimal count of 0 drops the point.
            return new System.Text.StringBuilder(wholeLength + decLength + 1)
                .Append('±', isPlusMinus ? 1 : 0)
                .Append(' ', isPlusMinus ? 1 : 0)
                .Append('#', Math.Max(wholeLength - 1, 0))
                .Append('0')
                .Append('.', Math.Min(decLength, 1))
                .Append('0', Math.Min(decLength, 1))
                .Append('#', Math.Max(decLength - 1, 0))
                .ToString();
        }

        public decimal EffectiveUserValue
        {
            get => Convert.ToDecimal(EffectiveValue);
        }

        IEnumerable<KnownDynamicSetting> _maxLimitSetting;

        public IEnumerable<KnownDynamicSetting> MaxLimitSettings
        {
            get => _maxLimitSetting;
            set
            {
                // The callback unhooks from every setting in the previous sequence and hooks every
                // setting in the new one, so only the current limit settings can trigger bound
                // updates; it then calls UpdateUI.
                this.SetValue(ref _maxLimitSetting, value, this,
                    (self, prev, curr) =>
                    {
                        if (prev != null) { foreach (KnownDynamicSetting s in prev) { s.PropertyChanged -= HandleMaxLimitSettings_PropertyChanged; } }
                        if (curr != null) { foreach (KnownDynamicSetting s in curr) { s.PropertyChanged += HandleMaxLimitSettings_PropertyChanged; } }
                        self.UpdateUI();
                    });
            }
        }

        IEnumerable<KnownDynamicSetting> _minLimitSetting;

        public IEnumerable<KnownDynamicSetting> MinLimitSettings
        {
            get => _minLimitSetting;
            set
            {
                // Same pattern as MaxLimitSettings, wired to the lower-bound handler.
                this.SetValue(ref _minLimitSetting, value, this,
                    (self, prev, curr) =>
                    {
                        if (prev != null) { foreach (KnownDynamicSetting s in prev) { s.PropertyChanged -= HandleMinLimitSettings_PropertyChanged; } }
                        if (curr != null) { foreach (KnownDynamicSetting s in curr) { s.PropertyChanged += HandleMinLimitSettings_PropertyChanged; } }
                        self.UpdateUI();
                    });
            }
        }

        public NumericDynamicSetting(INumericDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) 
            : base(settingInfo, dynamicSetting)
        { }

        public NumericDynamicSetting(INumericDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true) 
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        { }

        public NumericDynamicSetting(INumericDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter) 
            : base(settingInfo, valueRouter)
        { }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            // A value change refreshes UserValue through UpdateUI, which derived classes can
            // extend.
            UpdateUI();
        }

        protected override void OnEffectiveValueChanged()
        {
            base.OnEffectiveValueChanged();

            OnPropertyChanged(nameof(EffectiveUserValue));
        }

        public override string ToString()
        {
            return Info.ToString() + Value.ToString();
        }

        public virtual void UpdateUI()
        {
            OnPropertyChanged(nameof(UserValue));
        }

        public virtual void OnMinValueChanged()
        {
            // IsSatisfiable and ValidationErrorToolTip depend on MinValue, so they are raised
            // together with it.
            OnPropertyChanged(nameof(MinValue));
            OnPropertyChanged(nameof(IsSatisfiable));
            OnPropertyChanged(nameof(ValidationErrorToolTip));
        }

        public virtual void OnMaxValueChanged()
        {
            OnPropertyChanged(nameof(MaxValue));
            OnPropertyChanged(nameof(IsSatisfiable));
            OnPropertyChanged(nameof(ValidationErrorToolTip));
        }

        private void HandleMaxLimitSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only IsEnabled and Value of a limit setting affect the bound; nameof gives the
                // same names that those settings raise.
                case nameof(IsEnabled):
                case nameof(Value):
                    OnMaxValueChanged(); break;
            }
        }

        private void HandleMinLimitSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(IsEnabled):
                case nameof(Value):
                    OnMinValueChanged(); break;
            }
        }
    }
}
