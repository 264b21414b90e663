using System;
using System.Collections.Generic;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Enums;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    /// <summary>
    /// Describes one dynamic setting by its key and builds a DynamicSetting around a getter and
    /// setter, a value router or a device's own setting.
    /// </summary>
    public interface IDynamicSettingInfo : IDeviceSettingInfo
    {
        DynamicSettingInfo.Key UniqueKey { get; }
        DynamicSetting CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged);
        DynamicSetting CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter);
        DynamicSetting CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting);
    }

    /// <summary>
    /// A dynamic setting with localization keys, a category, tags and optional links to other settings.
    /// </summary>
    public interface IKnownDynamicSettingInfo : IDynamicSettingInfo
    {
        string LocalizedNameKey { get; }
        string LocalizedTooltipKey { get; }
        SettingCategory Category { get; }
        string[] Tags { get; }
        LinkedIsEnabled? LinkedIsEnabled { get; }
        LinkedIsInert? LinkedIsInert { get; }
    }

    public interface INumericDynamicSettingInfo : IKnownDynamicSettingInfo
    {
        decimal MinValue { get; }
        decimal MaxValue { get; }
        bool AllowDecimal { get; }
        bool IsPlusMinus { get; }
        PercentageType PercentageType { get; }
        decimal IncrementValue { get; }
        LinkedMaxLimit[] LinkedMaxLimit { get; }
        LinkedMinLimit[] LinkedMinLimit { get; }
    }

    public interface IEnumerationDynamicSettingInfo : IKnownDynamicSettingInfo
    {
        Type Enumeration { get; }
        IReadOnlyDictionary<Enum, string> LocalizedEnumNames { get; }
    }

    public interface IBooleanDynamicSettingInfo : IKnownDynamicSettingInfo
    {
    }

    public interface IBitFlagDynamicSettingInfo : IEnumerationDynamicSettingInfo
    {
    }
}
