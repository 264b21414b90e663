using EZMetrology.EZAnything.Data.DynamicSettings;

using MyPod.Enums;

using System;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    /// <summary>Represents numeric setting information.</summary>
    public struct NumericInfo
    {
        /// <summary>The minimum value of the setting.</summary>
        public decimal MinValue;

        /// <summary>The maximum value of the setting.</summary>
        public decimal MaxValue;

        /// <summary>Determines whether decimal values are allowed or not.</summary>
        public bool AllowDecimal;

        /// <summary>Determines whether a dropdown button with plus and minus options is enabled or not.</summary>
        public bool IsPlusMinus;

        /// <summary>Determines whether viewed as hundredths or percentages.</summary>
        public PercentageType PercentageType;

        /// <summary>The amount by which to increment the value.</summary>
        public decimal IncrementValue;

        /// <summary>The nullable maximum value to use.</summary>
        public LinkedMaxLimit[] LinkedMaxLimit;

        /// <summary>The nullable minimum value to use.</summary>
        public LinkedMinLimit[] LinkedMinLimit;

        /// <summary>Initializes a new instance of the <see cref="NumericInfo"/> structure.</summary>
        /// <param name="info">The information to copy.</param>
        public NumericInfo(NumericInfo info) => this = info;
    }


    /// <summary>Represents numeric setting information.</summary>
    public struct NumericSettingInfo
    {
        /// <summary>The known information.</summary>
        public KnownInfo Known;

        /// <summary>The numeric information.</summary>
        public NumericInfo Numeric;

        /// <summary>Initializes a new instance of the <see cref="NumericSettingInfo"/> structure.</summary>
        /// <param name="info">The information to copy.</param>
        public NumericSettingInfo(NumericSettingInfo info) => this = info;


        /// <summary>Defines an implicit conversion of a <see cref="NumericSettingInfo"/> to a <see cref="NumericDynamicSettingInfo"/>.</summary>
        /// <param name="info">The numeric setting information.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator NumericDynamicSettingInfo(NumericSettingInfo info) => new NumericDynamicSettingInfo(info.Known, info.Numeric);
    }


    /// <summary>Represents numeric setting information with a "numeric" dynamic data type like <see cref="int"/>, <see cref="decimal"/>, &amp;c..</summary>
    public class NumericDynamicSettingInfo : KnownDynamicSettingInfo, INumericDynamicSettingInfo
    {
        /// <summary>Initializes a new instance of the <see cref="NumericDynamicSettingInfo"/> class.</summary>
        /// <param name="uniqueKey">The unqiue key of this dynamic setting.</param>
        /// <param name="dataType">The data type of this dynamic setting.</param>
        /// <param name="localizedNameKey">The localized key of this name.</param>
        /// <param name="localizedTooltipKey">The localized key of this tooltip.</param>
        /// <param name="isEnabledInfo">The information to inform this object how it should act on the associated setting when it is enabled or disabled.</param>
        /// <param name="isInertInfo">The information to inform this object how it should act on the associated setting when it is active.</param>
        /// <param name="linkedMaxLimit">The nullable maximum value to use.</param>
        /// <param name="linkedMinLimit">The nullable minimum value to use.</param>
        /// <param name="category">Determines how a setting should be grouped with other settings.</param>
        /// <param name="tags">A collection of tags, e.g. categories and attributes.</param>
        /// <param name="minValue">The minimum value of the setting.</param>
        /// <param name="maxValue">The maximum value of the setting.</param>
        /// <param name="allowDecimal">Determines whether decimal values are allowed or not.</param>
        /// <param name="incrementValue">The value by which step up and step down will increment or decrement.</param>
        public NumericDynamicSettingInfo(DynamicSettingInfo.Key uniqueKey, Type dataType,
                                         string localizedNameKey,
                                         string localizedTooltipKey,
                                         LinkedIsEnabled? isEnabledInfo = null,
                                         LinkedIsInert? isInertInfo = null,
                                         LinkedMaxLimit[]? linkedMaxLimit = null,
                                         LinkedMinLimit[]? linkedMinLimit = null,
                                         SettingCategory category = default,
                                         decimal minValue = default, decimal maxValue = default,
                                         bool allowDecimal = default,
                                         decimal incrementValue = default,
                                         params string[] tags
            ) : this(uniqueKey, dataType,
                     localizedNameKey,
                     localizedTooltipKey,
                     isEnabledInfo,
                     isInertInfo,
                     category,
                     new NumericInfo()
                     {
                         MaxValue = maxValue,
                         MinValue = minValue,
                         AllowDecimal = allowDecimal,
                         IncrementValue = incrementValue,
                         LinkedMaxLimit = linkedMaxLimit,
                         LinkedMinLimit = linkedMinLimit,
                     }, tags)
        { }

        /// <summary>Initializes a new instance of the <see cref="NumericDynamicSettingInfo"/> class.</summary>
        /// <param name="uniqueKey">The unqiue key of this dynamic setting.</param>
        /// <param name="dataType">The data type of this dynamic setting.</param>
        /// <param name="localizedNameKey">The localized key of this name.</param>
        /// <param name="localizedTooltipKey">The localized key of this tooltip.</param>
        /// <param name="linkedIsEnabled">The information to inform this object how it should act on the associated setting when it is enabled or disabled.</param>
        /// <param name="linkedIsInert">The information to inform this object how it should act on the associated setting when it is active.</param>
        /// <param name="category">Determines how a setting should be grouped with other settings.</param>
        /// <param name="numeric">Numeric setting information.</param>
        /// <param name="tags">A collection of tags, e.g. categories and attributes.</param>
        public NumericDynamicSettingInfo(DynamicSettingInfo.Key uniqueKey, Type dataType,
                                         string localizedNameKey,
                                         string localizedTooltipKey,
                                         LinkedIsEnabled? linkedIsEnabled,
                                         LinkedIsInert? linkedIsInert,
                                         SettingCategory category,
                                         NumericInfo numeric,
                                         params string[] tags
            ) : this(new()
            {
                UniqueKey = uniqueKey,
                DataType = dataType,
                LocalizedNameKey = localizedNameKey,
                LocalizedTooltipKey = localizedTooltipKey,
                LinkedIsEnabled = linkedIsEnabled,
                LinkedIsInert = linkedIsInert,
                Category = category,
                Tags = tags,
            },
            numeric)
        { }

        /// <summary>Initializes a new instance of the <see cref="NumericDynamicSettingInfo"/> class.</summary>
        /// <param name="known">Known setting information.</param>
        /// <param name="numeric">Numeric setting information.</param>
        public NumericDynamicSettingInfo(KnownInfo known, NumericInfo numeric) : base(known)
        {
            // Missing linked limits become empty arrays, so consumers can iterate without null
            // checks even though the constructor parameters accept null.
            LinkedMaxLimit = numeric.LinkedMaxLimit ?? Array.Empty<LinkedMaxLimit>();
            // Same rule as the maximum limits: null becomes an empty array, never null.
            LinkedMinLimit = numeric.LinkedMinLimit ?? Array.Empty<LinkedMinLimit>();
            // Minimum and maximum are copied as given; nothing here checks that MinValue does not
            // exceed MaxValue or that either fits the data type.
            MinValue = numeric.MinValue;
            MaxValue = numeric.MaxValue;
            AllowDecimal = numeric.AllowDecimal;
            // A zero or negative increment is not rejected here, so step handling must cope with
            // whatever value is supplied.
            IncrementValue = numeric.IncrementValue;
            // IsPlusMinus and PercentageType are only reachable through the NumericInfo overload;
            // the long constructor leaves them at their defaults, false and the enum's zero value.
            IsPlusMinus = numeric.IsPlusMinus;
            PercentageType = numeric.PercentageType;
        }

        /// <summary>Gets the reference point for the the minimum value to be used.</summary>
        public decimal MinValue { get; }

        /// <summary>Gets the reference point for the the maximum value to be used.</summary>
        public decimal MaxValue { get; }

        /// <summary>Gets whether values with decimals are permitted.</summary>
        public bool AllowDecimal { get; }

        /// <summary>Gets a value determining whether a dropdown button with plus and minus options is enabled or not.</summary>
        public bool IsPlusMinus { get; }

        /// <summary>Gets a value determining whether viewed as hundredths or percentages.</summary>
        public PercentageType PercentageType { get; }

        /// <summary>Gets the value by which step up and step down will increment or decrement.</summary>
        public decimal IncrementValue { get; }

        /// <summary>Gets the reference point for the nullable maximum value to use.</summary>
        public LinkedMaxLimit[] LinkedMaxLimit { get; }

        /// <summary>Gets the reference point for the nullable minimum value to use.</summary>
        public LinkedMinLimit[] LinkedMinLimit { get; }


        /// <summary>
        /// Every factory returns a NumericDynamicSetting built from this info, so limits and step
        /// settings travel with each created setting.
        /// </summary>
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object?>? getter, Action<object?>? setter, bool shouldNotifyPropertyChanged) => new NumericDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new NumericDynamicSetting(this, valueRouter);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new NumericDynamicSetting(this, dynamicSetting);
        /// <summary>
        /// The device-setting factory always passes shouldNotifyPropertyChanged as true.
        /// </summary>
        DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object?>? getter, Action<object?>? setter) => new NumericDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged: true);
    }
}
