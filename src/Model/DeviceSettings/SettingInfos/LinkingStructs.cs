/*
 * Small value types that describe links from one setting to another. Each holds a delegate that
 * fetches the linked setting's info only when called. Some also hold a delegate that turns the
 * linked setting's live value into an inert flag or into a max or min limit. LinkedRadius adds a
 * fallback radius, and LinkedUnit holds only the lookup.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Enums;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public struct LinkedIsInert(Func<IBooleanDynamicSettingInfo> getLinkedBooleanSettingInfo, object inertValue = null, bool isInverse = false)
{
    public Func<IKnownDynamicSettingInfo[]> GetLinkedSettingInfos = () => [getLinkedBooleanSettingInfo()];

    /// <summary>
    /// The linked value must sit at index 0. It counts as inert when IsEffectivelyTrue equals
    /// isInverse, so with the default false a switched-off boolean makes this setting inert. A
    /// non-boolean setting at that index is never inert.
    /// </summary>
    public Func<KnownDynamicSetting[], bool> GetIsInert = (KnownDynamicSetting[] settings) => settings[0] is BooleanDynamicSetting setting ? setting.IsEffectivelyTrue == isInverse : false;

    public object InertValue = inertValue;
}

public struct LinkedMaxLimit(Func<INumericDynamicSettingInfo> GetLinkedSettingInfo)
{
    public Func<IKnownDynamicSettingInfo> GetLinkedSettingInfo = GetLinkedSettingInfo;

    /// <summary>
    /// Throws InvalidCastException unless the linked setting is numeric; the limit is that
    /// setting's current UserValue.
    /// </summary>
    public Func<KnownDynamicSetting, decimal> GetMaxLimit = (KnownDynamicSetting setting) => ((NumericDynamicSetting)setting).UserValue;
}

public struct LinkedMinLimit(Func<INumericDynamicSettingInfo> GetLinkedSettingInfo)
{
    public Func<IKnownDynamicSettingInfo> GetLinkedSettingInfo = GetLinkedSettingInfo;

    public Func<KnownDynamicSetting, decimal> GetMinLimit = (KnownDynamicSetting setting) => ((NumericDynamicSetting)setting).UserValue;
}

public struct LinkedRadius(Func<INumericDynamicSettingInfo> GetLinkedSettingInfo, decimal DefaultRadius = 1000.0M)
{
    public Func<INumericDynamicSettingInfo> GetLinkedSettingInfo = GetLinkedSettingInfo;

    /// <summary>
    /// Defaults to 1000.0 when no radius is given.
    /// </summary>
    public decimal DefaultRadius = DefaultRadius;
}

public struct LinkedUnit(Func<UnitEnumerationDynamicSettingInfo> GetLinkedSettingInfo)
{
    public Func<UnitEnumerationDynamicSettingInfo> GetLinkedSettingInfo = GetLinkedSettingInfo;
}
