/*
 * Array setting info for a tolerance table with two axes. Constructor argument group A becomes the
 * speed limits and group B the nominal limits, each given as a maximum, minimum and increment. An
 * optional LinkedRadius is stored with them. A dictionary keyed by unit enum type supplies, for
 * each unit kind, a base unit, a linked unit, a localization key and a decimal count. The generic
 * getters look entries up by typeof of their type argument and fall back to fixed defaults when
 * the type has no entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public class SpeedDependenceToleranceTableSettingInfo : ArrayDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public LinkedRadius? LinkedRadius
    {
        get;
    }

    /// <summary>
    /// Wraps the caller's dictionary rather than copying it, so later changes to that dictionary
    /// stay visible through this property.
    /// </summary>
    public IReadOnlyDictionary<Type, (Enum baseUnit, LinkedUnit linkedUnit, string localizedNameKey, int decimalCount)> DefaultUnitDictionary
    {
        get;
    }

    public decimal SpeedMax
    {
        get;
    }
    public decimal SpeedMin
    {
        get;
    }
    public decimal SpeedPrecision
    {
        get;
    }
    public decimal NominalMax
    {
        get;
    }
    public decimal NominalMin
    {
        get;
    }
    public decimal NominalPrecision
    {
        get;
    }

    public SpeedDependenceToleranceTableSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? isEnabledInfo,
        LinkedIsInert? isInertInfo,
        LinkedRadius? desiredRadiusInfo,
        Enums.SettingCategory category,
        decimal dimensionAMaxValue,
        decimal dimensionAMinValue,
        decimal dimensionAIncrementValue,
        decimal dimensionBMaxValue,
        decimal dimensionBMinValue,
        decimal dimensionBIncrementValue,
        Dictionary<Type, (Enum baseUnit, LinkedUnit linkedUnit, string localizedNameKey, int decimalCount)> linkedDisplayMeasurement,
        params string[] tags)
        : base(uniqueKey, dataType, localizedNameKey, localizedTooltipKey, isEnabledInfo, isInertInfo, category, tags)
    {
        LinkedRadius = desiredRadiusInfo;
        // Group A maps to speed and group B to nominal. The values are not checked, so a minimum
        // above its maximum is accepted.
        SpeedMax = dimensionAMaxValue;
        SpeedMin = dimensionAMinValue;
        SpeedPrecision = dimensionAIncrementValue;
        NominalMax = dimensionBMaxValue;
        NominalMin = dimensionBMinValue;
        NominalPrecision = dimensionBIncrementValue;

        DefaultUnitDictionary = new ReadOnlyDictionary<Type, (Enum baseUnit, LinkedUnit linkedUnit, string localizedNameKey, int decimalCount)>(linkedDisplayMeasurement);
    }
    /// <summary>
    /// Returns an empty string when TUnitEnum has no entry.
    /// </summary>
    public string GetBaseUnitLocalizedNameKey<TUnitEnum>() where TUnitEnum : struct, Enum => DefaultUnitDictionary.TryGetValue(typeof(TUnitEnum), out var tuple) ? tuple.localizedNameKey : "";
    /// <summary>
    /// Returns null when TUnitEnum has no entry; otherwise the stored base unit is unboxed to
    /// TUnitEnum.
    /// </summary>
    public TUnitEnum? GetBaseUnit<TUnitEnum>() where TUnitEnum : struct, Enum => DefaultUnitDictionary.TryGetValue(typeof(TUnitEnum), out var tuple) ? (TUnitEnum)tuple.baseUnit : null;
    /// <summary>
    /// Falls back to 2 decimal places when the unit type has no entry.
    /// </summary>
    public int GetBaseUnitDecimalCount<TUnitType>() where TUnitType : struct, Enum => DefaultUnitDictionary.TryGetValue(typeof(TUnitType), out var tuple) ? tuple.decimalCount : 2;

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new SpeedDependenceToleranceTableSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new SpeedDependenceToleranceTableSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new SpeedDependenceToleranceTableSetting(this, dynamicSetting);

    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new SpeedDependenceToleranceTableSetting(this, getter, setter, true);
}
