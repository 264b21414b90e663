/*
 * Date-and-time setting info that passes its flat parameters straight to KnownDynamicSettingInfo
 * rather than packing a KnownInfo itself. Each creation method wraps this info in a new
 * DateTimeDynamicSetting.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public class DateTimeDynamicSettingInfo : KnownDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public DateTimeDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? isEnabledInfo = null,
        LinkedIsInert? isInertInfo = null,
        Enums.SettingCategory category = default,
        params string[] tags)
        : base(uniqueKey, dataType, localizedNameKey, localizedTooltipKey, isEnabledInfo, isInertInfo, category, tags)
    {
    }

    /// <summary>
    /// Getter and setter form; the caller decides whether property-changed notifications are
    /// raised.
    /// </summary>
    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new DateTimeDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new DateTimeDynamicSetting(this, valueRouter);

    /// <summary>
    /// Builds the setting around an existing library DynamicSetting instead of a getter and setter.
    /// </summary>
    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new DateTimeDynamicSetting(this, dynamicSetting);

    /// <summary>
    /// The device-setting path always switches notifications on.
    /// </summary>
    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new DateTimeDynamicSetting(this, getter, setter, true);
}
