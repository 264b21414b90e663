/*
 * Defines two SpeedBay enumeration settings and registers each for the Test group on Strober
 * devices from a minimum firmware number upward. DefinedDynamicSettings creates this class through
 * reflection and calls RegisterDefinedSets, which reads the static fields below.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.AutomationSetting;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.Enums;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    class SpeedBaySettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Implemented explicitly, so it can only be called through the interface, which is how
        /// DefinedDynamicSettings invokes it.
        /// </summary>
        void IDefineDynamicSettings.RegisterDefinedSets()
        {
            // Applies only when the requested firmware is 28 or higher; at firmware 27 this key
            // resolves to nothing.
            DefinedDynamicSettings.Register(CalibrationRunType_SpeedBay_0028, group: DynamicSettingGroup.Test, deviceType: DeviceType.Strober, firmwareNum: 28);
            // Requires firmware 31 or higher, so firmware 28 to 30 sees the calibration run type
            // but not the gyro range.
            DefinedDynamicSettings.Register(GyroRange_SpeedBay_0031, group: DynamicSettingGroup.Test, deviceType: DeviceType.Strober, firmwareNum: 31);
        }

        #region 0028 | 2.2.13 CalibrationRunType_0028
        /// <summary>
        /// Stored as an unsigned 8-bit enum of CalibrationRunType, with one localization key for
        /// each of the four listed values.
        /// </summary>
        public static EnumerationDynamicSettingInfo CalibrationRunType_SpeedBay_0028 = new EnumerationDynamicSettingInfo(
            uniqueKey: DynamicSettingInfo.Key.SpeedBay_CalibrationRunType,
            dataType: DataType.UEnum8.ToType(),
            enumType: typeof(CalibrationRunType),
            localizedNameKey: "A_CalibrationRunType_30",
            localizedTooltipKey: "A_CalibrationRunTypeToolTip_255",
            category: SettingCategory.General,
            localizedKeyMap: new Dictionary<Enum, string>()
            {
                [CalibrationRunType.Static] = "A_StaticLabel_20",
                [CalibrationRunType.Slow] = "A_SlowLabel_20",
                [CalibrationRunType.Medium] = "A_MediumLabel_20",
                [CalibrationRunType.Fast] = "A_FastLabel_20",
            },
            tags: new string[] { "Calibration", "Run Type", "General" });
        #endregion  
        #region 0031 | 2.2.16 GyroRange_0031
        /// <summary>
        /// Same shape for UserGyroRange, mapping its two listed values.
        /// </summary>
        public static EnumerationDynamicSettingInfo GyroRange_SpeedBay_0031 = new EnumerationDynamicSettingInfo(
            uniqueKey: DynamicSettingInfo.Key.SpeedBay_GyroRange,
            dataType: DataType.UEnum8.ToType(),
            enumType: typeof(UserGyroRange),
            localizedNameKey: "A_GyroRange_255",
            localizedTooltipKey: "A_GyroRangeToolTip_255",
            category: SettingCategory.General,
            localizedKeyMap: new Dictionary<Enum, string>()
            {
                [UserGyroRange.Normal] = "A_NormalRange_20",
                [UserGyroRange.Extended] = "A_ExtendedRange_20",
            },
            tags: new string[] { "General", "Gyro", "Inertial", "Range" });
        #endregion  
    }
}
