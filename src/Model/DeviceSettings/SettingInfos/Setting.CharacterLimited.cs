/*
 * Character-limited text settings. CharacterLimitedInfo carries the limit, and
 * CharacterLimitedSettingInfo pairs it with KnownInfo and converts implicitly into
 * CharacterLimitedDynamicSettingInfo. The class's flat constructor packs its parameters into the
 * same two parts, and the grouped constructor copies the limit into a read-only property. Creation
 * methods build CharacterLimitedDynamicSetting objects around this info.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos;

/// <summary>
/// The primary constructor copies the limit from another instance. An object initializer on new
/// CharacterLimitedInfo() does not run it and sets the field directly instead, which is how the
/// flat constructor fills it.
/// </summary>
public struct CharacterLimitedInfo(CharacterLimitedInfo info)
{
    public int CharacterLimit = info.CharacterLimit;
}

public struct CharacterLimitedSettingInfo
{
    public KnownInfo Known;

    public CharacterLimitedInfo CharacterLimited;

    public CharacterLimitedSettingInfo(CharacterLimitedSettingInfo info)
    {
        Known = info.Known;
        CharacterLimited = info.CharacterLimited;
    }

    public static implicit operator CharacterLimitedDynamicSettingInfo(CharacterLimitedSettingInfo info) => new(info.Known, info.CharacterLimited);
}

public class CharacterLimitedDynamicSettingInfo : KnownDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    /// <summary>
    /// Set once in the constructor; the flat form passes maxCharacters, which defaults to 0.
    /// </summary>
    public int CharacterLimit
    {
        get;
    }

    /// <summary>
    /// Flat-parameter form that is packed into KnownInfo and CharacterLimitedInfo.
    /// </summary>
    public CharacterLimitedDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? isEnabled = null,
        LinkedIsInert? isInert = null,
        Enums.SettingCategory category = default,
        int maxCharacters = 0,
        params string[] tags)
        : this(new KnownInfo()
        {
            UniqueKey = uniqueKey,
            DataType = dataType,
            LocalizedNameKey = localizedNameKey,
            LocalizedTooltipKey = localizedTooltipKey,
            LinkedIsEnabled = isEnabled,
            LinkedIsInert = isInert,
            Category = category,
            Tags = tags
        },
        new CharacterLimitedInfo() { CharacterLimit = maxCharacters })
    {
    }

    /// <summary>
    /// The limit is an int copied by value, so the info keeps its own limit whatever later happens
    /// to the source struct.
    /// </summary>
    public CharacterLimitedDynamicSettingInfo(KnownInfo known, CharacterLimitedInfo characterLimited) : base(known)
    {
        CharacterLimit = characterLimited.CharacterLimit;
    }

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new CharacterLimitedDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new CharacterLimitedDynamicSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new CharacterLimitedDynamicSetting(this, dynamicSetting);

    /// <summary>
    /// The device-setting path always switches property-changed notifications on.
    /// </summary>
    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new CharacterLimitedDynamicSetting(this, getter, setter, true);
}
