/*
 * Unit-selection settings: an enumeration whose values are units, each with an allowed number of
 * decimal places, plus a conversion delegate that turns a value from one unit into another given a
 * radius. The flat constructor splits one dictionary of (localization key, decimal places) pairs
 * into the EnumerationInfo key map and the UnitInfo decimal map. It then chains to the grouped
 * constructor, which requires both the decimal map and the conversion delegate. Leaving enumValues
 * or conversion at their null defaults therefore ends in ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos;

/// <summary>
/// Carries the unit-specific parts; both fields must be non-null by the time the info is built.
/// </summary>
public struct UnitInfo
{
    public Dictionary<Enum, int> AllowedDecimalPlacesMap;

    public UnitEnumerationDynamicSettingInfo.ConversionDelegate ConversionFunction;
}

public class UnitEnumerationDynamicSettingInfo : EnumerationDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public IReadOnlyDictionary<Enum, int> UnitAllowedDecimalPlaces
    {
        get;
    }

    public ConversionDelegate ConversionFunction
    {
        get;
    }

    /// <summary>
    /// Flat-parameter form: each enum value maps to its localization key and its allowed decimal
    /// places; packed into KnownInfo, EnumerationInfo and UnitInfo.
    /// </summary>
    public UnitEnumerationDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        System.Type enumType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? isEnabledInfo = null,
        LinkedIsInert? isInertInfo = null,
        Enums.SettingCategory category = default,
        Dictionary<Enum, (string localizedValueKey, int localizedValueAllowedDecimalPlaces)> enumValues = null,
        ConversionDelegate conversion = null,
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
        new EnumerationInfo() { Type = enumType, LocalizedKeyMap = enumValues?.ToDictionary(value => value.Key, value => value.Value.localizedValueKey) },
        new UnitInfo() { AllowedDecimalPlacesMap = enumValues?.ToDictionary(value => value.Key, value => value.Value.localizedValueAllowedDecimalPlaces), ConversionFunction = conversion })
    {
    }

    public UnitEnumerationDynamicSettingInfo(KnownInfo known, EnumerationInfo enumeration, UnitInfo unit)
        : base(known, enumeration)
    {
        // These checks run only after the base constructor has already taken the enumeration info.
        if (unit.AllowedDecimalPlacesMap == null)
            throw new ArgumentNullException(nameof(unit.AllowedDecimalPlacesMap));
        if (unit.ConversionFunction == null)
            throw new ArgumentNullException(nameof(unit.ConversionFunction));

        ConversionFunction = unit.ConversionFunction;
        // The read-only view wraps the caller's map without copying it. When built through the
        // flat constructor, its keys are the same enum values as the localization map.
        UnitAllowedDecimalPlaces = new ReadOnlyDictionary<Enum, int>(unit.AllowedDecimalPlacesMap);
    }

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new UnitEnumerationDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new UnitEnumerationDynamicSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new UnitEnumerationDynamicSetting(this, dynamicSetting);

    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new UnitEnumerationDynamicSetting(this, getter, setter, true);

    /// <summary>
    /// Takes the value, a radius and the source and target unit values, and returns the converted
    /// value.
    /// </summary>
    public delegate decimal ConversionDelegate(decimal toConvert, decimal radius, Enum fromUnit, Enum toUnit);
}
