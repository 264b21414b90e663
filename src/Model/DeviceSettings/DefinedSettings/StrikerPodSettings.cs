/*
 * Defines two StrikerPod enumeration settings and registers them for a group only, with no device
 * type or firmware limit. The definitions use the KnownInfo and EnumerationInfo object form rather
 * than named constructor arguments. DefinedDynamicSettings creates this class through reflection
 * and calls RegisterDefinedSets.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.AutomationSetting;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.Enums;
using EZMetrology.DataTypes;
using EZMetrology.DataTypes.Enum;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    class StrikerPodSettings : IDefineDynamicSettings
    {
        public void RegisterDefinedSets()
        {
            // With no device or firmware given, these records match any device and any firmware in
            // the Test group; at equal firmware, a record for the same key that also names a
            // device wins over them.
            RegisterEZ5(TransmissionFrequency_StrikerPod_0000);
            RegisterEZ5(PowerMode_StrikerPod_0000);
        }

        #region 2.3.0 TransmissionFrequency_0000

        /// <summary>
        /// Six frequency values, each mapped to a localization key, stored as an unsigned 8-bit
        /// enum.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo TransmissionFrequency_StrikerPod_0000 = new EnumerationDynamicSettingInfo(
            new KnownInfo()
            {
                UniqueKey = DynamicSettingInfo.Key.StrikerPod_TransmissionFrequency,
                DataType = typeof(UEnum8),
                LocalizedNameKey = "A_TransmissionFrequency_255",
                LocalizedTooltipKey = "A_TransmissionFrequencyToolTip_255",
                Category = SettingCategory.General,
                Tags = new string[] { "StrikerPod", "Frequency", "Transmission" },
            },
            new EnumerationInfo()
            {
                Type = typeof(StrikerPodTransmissionFrequency),
                LocalizedKeyMap = new Dictionary<Enum, string>
                {
                    [StrikerPodTransmissionFrequency.Hz5] = "A_5HZ_20",
                    [StrikerPodTransmissionFrequency.Hz25] = "A_25HTZ_20",
                    [StrikerPodTransmissionFrequency.Hz50] = "A_50HTZ_20",
                    [StrikerPodTransmissionFrequency.Hz100] = "A_100HTZ_20",
                    [StrikerPodTransmissionFrequency.Hz200] = "A_200HTZ_20",
                    [StrikerPodTransmissionFrequency.Hz300] = "A_300HTZ_20"
                }
            }
        );

        #endregion 2.3.0 TransmissionFrequency_0000
        #region 2.3.1 PowerMode_0000

        /// <summary>
        /// Two power modes, stored the same way as the transmission frequency.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo PowerMode_StrikerPod_0000 = new EnumerationDynamicSettingInfo(
            new KnownInfo()
            {
                UniqueKey = DynamicSettingInfo.Key.StrikerPod_PowerMode,
                DataType = typeof(UEnum8),
                LocalizedNameKey = "A_StrikerPodPowerMode_255",
                LocalizedTooltipKey = "A_StrikerPodPowerModeToolTip_255",
                Category = SettingCategory.General,
                Tags = new string[] { "StrikerPod", "Power Mode" },
            },
            new EnumerationInfo()
            {
                Type = typeof(StrikerPodPowerMode),
                LocalizedKeyMap = new Dictionary<Enum, string>
                {
                    [StrikerPodPowerMode.Adaptive] = "A_Adaptive_20",
                    [StrikerPodPowerMode.Performance] = "A_Performance_20",
                },
            }
        );

        #endregion 2.3.1 PowerMode_0000
        #region Generic
        /// <summary>
        /// Registers with a group but a null device type and firmware; the group defaults to Test,
        /// and a caller in the same assembly can pass another.
        /// </summary>
        internal static void RegisterEZ5(IDynamicSettingInfo info, DynamicSettingGroup group = DynamicSettingGroup.Test)
        {
            DefinedDynamicSettings.Register(info, group);
        }
        #endregion
    }
}
