using System;
using System.Collections.Generic;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Enums;
using MyPod.Enums;

namespace MyPod.Model.DeviceSettings.SettingInfos;

/// <summary>
/// An enumeration info whose values are combined as bit flags; it adds nothing beyond the flag
/// setting it creates.
/// </summary>
public class BitFlagDynamicSettingInfo : EnumerationDynamicSettingInfo, IBitFlagDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public BitFlagDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        Type enumeration,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? linkedIsEnabled,
        LinkedIsInert? linkedIsInert,
        SettingCategory category,
        Dictionary<Enum, string> valueToLocalizedKeyMap,
        params string[] tags)
        : base(uniqueKey, dataType, enumeration, localizedNameKey, localizedTooltipKey, linkedIsEnabled, linkedIsInert, category, valueToLocalizedKeyMap, tags)
    {
    }

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new BitFlagDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new BitFlagDynamicSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new BitFlagDynamicSetting(this, dynamicSetting);

    /// <summary>
    /// Device settings always notify on property change.
    /// </summary>
    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new BitFlagDynamicSetting(this, getter, setter, true);
}
