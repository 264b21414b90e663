/*
 * Text settings limited by rendered width. Each allowed character has a pixel width in PixelMap,
 * the summed width must not exceed PixelLimit, and RegexPattern must match when it is set.
 * IsInvalidString runs these checks in order and reports the first failure. CharacterCasing is
 * only stored for callers. Creation methods build PixelWidthLimitedDynamicSetting objects around
 * this info.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Enums;
using MyPod.Enums;
using MyPod.Properties;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public class PixelWidthLimitedDynamicSettingInfo : KnownDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public int PixelLimit
    {
        get;
    }

    /// <summary>
    /// Also serves as the set of allowed characters: CharactersInDict rejects any character without
    /// an entry, and StringFitsOnScreen sums the entries.
    /// </summary>
    public Dictionary<char, int> PixelMap
    {
        get;
    }

    public string RegexPattern
    {
        get;
    }

    public CharacterCasing CharacterCasing
    {
        get;
    }

    public PixelWidthLimitedDynamicSettingInfo(
        DynamicSettingInfo.Key uniqueKey,
        System.Type dataType,
        string localizedNameKey,
        string localizedTooltipKey,
        LinkedIsEnabled? linkedIsEnabled,
        LinkedIsInert? linkedIsInert,
        SettingCategory category,
        int pixelLimit,
        string regexPattern,
        CharacterCasing casing,
        Dictionary<char, int> pixelMap,
        params string[] tags)
        : base(uniqueKey, dataType, localizedNameKey, localizedTooltipKey, linkedIsEnabled, linkedIsInert, category, tags)
    {
        PixelLimit = pixelLimit;
        RegexPattern = regexPattern;
        CharacterCasing = casing;
        PixelMap = pixelMap;
    }


    /// <param name="value">String to check for invalid characters.</param>
    /// <param name="localizedErrorKey">Returns the localized error string of the invalid result, null when the string is valid.</param>
    public bool IsInvalidString(string value, out string localizedErrorKey)
    {
        // Both values are the resource texts themselves, so the out parameter receives display
        // text rather than a lookup key.
        string usableCharactersError = strings.A_CharacterInputUnusable_255;
        string tooLongError = strings.A_CharacterInputToLong_255;

        // A null or empty string skips every check and is reported as valid.
        if (!string.IsNullOrEmpty(value))
        {
            if (!CharactersInDict(value))
            {
                localizedErrorKey = usableCharactersError;
                return true;
            }

            // Runs after the character check because StringFitsOnScreen indexes PixelMap directly
            // and would throw KeyNotFoundException on an unmapped character.
            if (!StringFitsOnScreen(value))
            {
                localizedErrorKey = tooLongError;
                return true;
            }

            // A pattern mismatch reports the same unusable-characters text as an unmapped
            // character does.
            if (!StringMatchesPattern(value))
            {
                localizedErrorKey = usableCharactersError;
                return true;
            }
        }

        localizedErrorKey = null;
        return false;
    }
    /// <summary>
    /// Stops at the first character with no map entry. An empty string passes, and a null string
    /// throws.
    /// </summary>
    public bool CharactersInDict(string value)
    {
        foreach (char letter in value)
        {
            if (!PixelMap.ContainsKey(letter))
                return false;
        }

        return true;
    }
    /// <summary>
    /// Callers must check CharactersInDict first. Example with widths A=5 and B=6 and a limit of
    /// 16: "AAB" sums to 16 and fits, while "ABB" sums to 17 and does not.
    /// </summary>
    public bool StringFitsOnScreen(string value)
    {
        int pixelWidth = 0;
        foreach (char letter in value)
        {
            pixelWidth += PixelMap[letter];
        }
        if (pixelWidth > PixelLimit)
            return false;

        return true;
    }
    /// <summary>
    /// With no pattern every string matches. Otherwise Regex.Match succeeds on a match anywhere in
    /// the value, so the pattern must be anchored to constrain the whole string; for example,
    /// "[0-9]" accepts "a1".
    /// </summary>
    public bool StringMatchesPattern(string value)
    {
        if (!string.IsNullOrEmpty(RegexPattern))
        {
            if (Regex.Match(value, RegexPattern).Success)
                return true;

            return false;
        }
        else
            return true;
    }

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new PixelWidthLimitedDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new PixelWidthLimitedDynamicSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new PixelWidthLimitedDynamicSetting(this, dynamicSetting);

    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new PixelWidthLimitedDynamicSetting(this, getter, setter, true);
}
