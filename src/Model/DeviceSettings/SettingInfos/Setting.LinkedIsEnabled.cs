/*
 * Ties a setting's enabled state to a boolean setting, with an option to invert it.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public struct LinkedIsEnabled(Func<IBooleanDynamicSettingInfo> getLinkedBooleanSettingInfo, bool isInverse = false)
{
    public Func<IKnownDynamicSettingInfo> GetLinkedSettingInfo = getLinkedBooleanSettingInfo;

    /// <summary>
    /// Enabled when IsEffectivelyTrue differs from isInverse. A non-boolean linked setting throws
    /// InvalidCastException.
    /// </summary>
    public Func<KnownDynamicSetting, bool> GetIsEnabled = (KnownDynamicSetting setting) => ((BooleanDynamicSetting)setting).IsEffectivelyTrue != isInverse;
}
