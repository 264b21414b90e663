/*
 * Pairs an enum type with a map from its members to localization key strings.
 */
using System;
using System.Collections.Generic;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    public struct EnumerationInfo
    {
        public Type Type;
        public Dictionary<Enum, string> LocalizedKeyMap;
    }
}
