/*
 * BooleanSettingInfo carries a KnownInfo and converts implicitly to BooleanDynamicSettingInfo, so
 * the struct can stand wherever the class is expected. The class either takes that KnownInfo
 * directly or packs its flat parameters into one. Its creation methods build BooleanDynamicSetting
 * objects tied to this info.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public struct BooleanSettingInfo
{
    public KnownInfo Known;

    /// <summary>
    /// Copy constructor that takes over the source's Known field.
    /// </summary>
    public BooleanSettingInfo(BooleanSettingInfo info)
    {
        Known = info.Known;
    }

    /// <summary>
    /// Every conversion creates a new BooleanDynamicSettingInfo, so converting the same struct
    /// twice yields two distinct info objects.
    /// </summary>
    public static implicit operator BooleanDynamicSettingInfo(BooleanSettingInfo info) => new(info.Known);
}

public class BooleanDynamicSettingInfo : KnownDynamicSettingInfo, IBooleanDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    /// <summary>
    /// The optional linked infos default to null and the category to its default value; all of them
    /// go into the KnownInfo handed to the other constructor.
    /// </summary>
    public BooleanDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? isEnabledInfo = null,
        LinkedIsInert? isInertInfo = null,
        Enums.SettingCategory category = default,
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
        })
    {
    }

    public BooleanDynamicSettingInfo(KnownInfo known) : base(known)
    {
    }

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new BooleanDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new BooleanDynamicSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new BooleanDynamicSetting(this, dynamicSetting);

    /// <summary>
    /// The device-setting path always switches property-changed notifications on.
    /// </summary>
    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new BooleanDynamicSetting(this, getter, setter, true);
}
