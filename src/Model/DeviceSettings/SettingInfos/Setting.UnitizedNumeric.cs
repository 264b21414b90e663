/*
 * Numeric settings measured in a unit. UnitizedInfo holds the base unit, its localization key, its
 * allowed decimal places, and optional links to a unit setting and a radius setting. Three
 * constructors chain from a flat parameter list through a grouped form to one taking KnownInfo,
 * NumericInfo and UnitizedInfo, where the base unit and its key are required; the numeric limits
 * go to NumericDynamicSettingInfo. In the flat form, defaultItem defaults to a null base unit and
 * key, so it has to be supplied or construction throws. Creation methods build
 * UnitizedNumericDynamicSetting objects around this info.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos;

/// <summary>
/// Bundles the unit part of a unitized numeric setting. BaseUnit and BaseUnitLocalizationKey are
/// required, and the links are optional.
/// </summary>
public struct UnitizedInfo
{
    public Enum BaseUnit;

    public string BaseUnitLocalizationKey;

    /// <summary>
    /// Copied unchanged into BaseUnitAllowedDecimalPlace; no range check is made.
    /// </summary>
    public int BaseUnitAllowedDecimalPlaces;

    public LinkedUnit? LinkedUnit;

    public LinkedRadius? LinkedRadius;
}

public class UnitizedNumericDynamicSettingInfo : NumericDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public LinkedUnit? LinkedUnit
    {
        get;
    }

    public LinkedRadius? LinkedRadius
    {
        get;
    }

    public Enum BaseUnit
    {
        get;
    }

    public string BaseUnitLocalizationKey
    {
        get;
    }

    public int BaseUnitAllowedDecimalPlace
    {
        get;
    }

    /// <summary>
    /// Grouped form: the metadata is packed into KnownInfo, while the numeric and unit parts pass
    /// through as given.
    /// </summary>
    public UnitizedNumericDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? isEnabledInfo,
        LinkedIsInert? isInertInfo,
        Enums.SettingCategory category,
        NumericInfo numericInfo,
        UnitizedInfo unitizedInfo,
        params string[] tags)
        : this(new KnownInfo()
        {
            UniqueKey = uniqueKey,
            DataType = dataType,
            LocalizedNameKey = localizedNameKey,
            LocalizedTooltipKey = localizedTooltipKey,
            LinkedIsEnabled = isEnabledInfo,
            LinkedIsInert = isInertInfo,
            Category = category,
            Tags = tags
        },
        numericInfo,
        unitizedInfo)
    {
    }

    /// <summary>
    /// Flat-parameter form with the numeric limits and the base unit given one by one; packed into
    /// KnownInfo, NumericInfo and UnitizedInfo.
    /// </summary>
    public UnitizedNumericDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? isEnabledInfo = null,
        LinkedRadius? linkedRadius = null,
        LinkedMaxLimit[] linkedMaxLimit = null,
        LinkedMinLimit[] linkedMinLimit = null,
        Enums.SettingCategory category = default,
        decimal minValue = default,
        decimal maxValue = default,
        bool allowDecimal = default,
        decimal incrementValue = default,
        LinkedUnit? linkedUnit = null,
        LinkedIsInert? isInertInfo = null,
        (Enum baseUnit, string localizationKey, int allowedDecimalPlaces) defaultItem = default,
        params string[] tags)
        : this(uniqueKey, dataType, localizedNameKey, localizedTooltipKey, isEnabledInfo, isInertInfo, category,
        new NumericInfo()
        {
            MinValue = minValue,
            MaxValue = maxValue,
            AllowDecimal = allowDecimal,
            IncrementValue = incrementValue,
            LinkedMaxLimit = linkedMaxLimit,
            LinkedMinLimit = linkedMinLimit,
        },
        new UnitizedInfo()
        {
            BaseUnit = defaultItem.baseUnit,
            BaseUnitLocalizationKey = defaultItem.localizationKey,
            BaseUnitAllowedDecimalPlaces = defaultItem.allowedDecimalPlaces,
            LinkedUnit = linkedUnit,
            LinkedRadius = linkedRadius,
        },
        tags)
    {
    }

    public UnitizedNumericDynamicSettingInfo(KnownInfo known, NumericInfo numeric, UnitizedInfo unitized)
         : base(known, numeric)
    {
        // The links may stay null; only the base unit and its key are checked.
        LinkedRadius = unitized.LinkedRadius;
        LinkedUnit = unitized.LinkedUnit;
        // For example, a flat call that omits defaultItem reaches here with a null base unit and
        // throws ArgumentNullException naming BaseUnit.
        BaseUnit = unitized.BaseUnit ?? throw new ArgumentNullException(nameof(BaseUnit));
        BaseUnitLocalizationKey = unitized.BaseUnitLocalizationKey ?? throw new ArgumentNullException(nameof(BaseUnitLocalizationKey));
        BaseUnitAllowedDecimalPlace = unitized.BaseUnitAllowedDecimalPlaces;
    }

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new UnitizedNumericDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new UnitizedNumericDynamicSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new UnitizedNumericDynamicSetting(this, dynamicSetting);

    /// <summary>
    /// The device-setting path always switches property-changed notifications on.
    /// </summary>
    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new UnitizedNumericDynamicSetting(this, getter, setter, true);
}
