/*
 * Setting info for bit-flag enumerations. The constructor hands every argument unchanged to
 * EnumerationDynamicSettingInfo, and each creation method builds a BitFlagDynamicSetting that
 * keeps this info as its description.
 */
using System;
using System.Collections.Generic;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Enums;
using MyPod.Enums;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public class BitFlagDynamicSettingInfo : EnumerationDynamicSettingInfo, IBitFlagDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public BitFlagDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        Type enumType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? isEnabledInfo,
        LinkedIsInert? isInertInfo,
        SettingCategory category,
        Dictionary<Enum, string> enumValues,
        params string[] tags)
        : base(uniqueKey, dataType, enumType, localizedNameKey, localizedTooltipKey, isEnabledInfo, isInertInfo, category, enumValues, tags)
    {
    }

    /// <summary>
    /// Getter and setter form; the caller chooses whether the new setting raises property-changed
    /// notifications.
    /// </summary>
    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new BitFlagDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new BitFlagDynamicSetting(this, valueRouter);

    /// <summary>
    /// Builds the setting around an existing library DynamicSetting instead of a getter and setter.
    /// </summary>
    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new BitFlagDynamicSetting(this, dynamicSetting);

    /// <summary>
    /// The device-setting path uses the getter and setter form with notifications always switched
    /// on.
    /// </summary>
    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new BitFlagDynamicSetting(this, getter, setter, true);
}
