/*
 * Declares the inertial setting descriptors for the accelerometer and gyroscope and hands them to
 * the shared DefinedDynamicSettings registry. Each static field holds common metadata: a numeric
 * key, a value type, resource keys for the name and tooltip, a category and search tags. It pairs
 * that metadata with either a map from enum members to resource keys or numeric bounds and a step.
 * RegisterDefinedSets passes every field through small helpers that choose the group
 * (SubUnitFactory for the plain Register helper, SubUnitSession for the others), a firmware number
 * and an optional device type. The fields are built during static initialization, so they already
 * exist when registration runs.
 */
using System;
using EZMetrology.DataTypes.Enum;
using EZMetrology.Enums;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Properties;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// Holds no instance state, and every descriptor is static, so each instance hands the same
    /// objects to the registry. Each field name's suffix matches the firmware number it is
    /// registered with. For example, the _0006 fields go in with 6, the _0028 fields with 28 and
    /// HighTransmitFreq_Any_0000 with 0.
    /// </summary>
    internal class InertialSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Channel enable flag for the accelerometer X axis. The six enable flags use keys 153 to
        /// 158, share one tooltip key, and differ only in key, name key and the Accel or Gyro tag.
        /// They use typeof(bool) directly, where the other descriptors go through
        /// DataTypeEnum.ToType. All six are registered in the session group at 28.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo InertialAccelerometerXEnabled_Any_0028 = new(new()
        {
            UniqueKey = (DynamicSettingInfo.Key)153,
            DataType = typeof(bool),
            LocalizedNameKey = "A_InertialAXEnabled_255",
            LocalizedTooltipKey = "A_ChannelEnabledToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Inertial", "Accel", "Channel", "Streaming" }
        });

        /// <summary>
        /// Y-axis counterpart of the flag above under key 154; only the key and the name resource
        /// key change.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo InertialAccelerometerYEnabled_Any_0028 = new(
            new()
            {
                UniqueKey = (DynamicSettingInfo.Key)154,
                DataType = typeof(bool),
                LocalizedNameKey = "A_InertialAYEnabled_255",
                LocalizedTooltipKey = "A_ChannelEnabledToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Inertial", "Accel", "Channel", "Streaming" }
            });

        /// <summary>
        /// Z-axis accelerometer flag under key 155, otherwise identical to the X and Y flags.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo InertialAccelerometerZEnabled_Any_0028 = new(
            new()
            {
                UniqueKey = (DynamicSettingInfo.Key)155,
                DataType = typeof(bool),
                LocalizedNameKey = "A_InertialAZEnabled_255",
                LocalizedTooltipKey = "A_ChannelEnabledToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Inertial", "Accel", "Channel", "Streaming" }
            });

        /// <summary>
        /// First gyroscope flag, key 156; the gyroscope flags carry the Gyro tag where the
        /// accelerometer flags carry Accel.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo InertialGyroscopeXEnabled_Any_0028 = new(
            new()
            {
                UniqueKey = (DynamicSettingInfo.Key)156,
                DataType = typeof(bool),
                LocalizedNameKey = "A_InertialGXEnabled_255",
                LocalizedTooltipKey = "A_ChannelEnabledToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Inertial", "Gyro", "Channel", "Streaming" }
            });

        /// <summary>
        /// Gyroscope Y flag, key 157.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo InertialGyroscopeYEnabled_Any_0028 = new(new()
        {
            UniqueKey = (DynamicSettingInfo.Key)157,
            DataType = typeof(bool),
            LocalizedNameKey = "A_InertialGYEnabled_255",
            LocalizedTooltipKey = "A_ChannelEnabledToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Inertial", "Gyro", "Channel", "Streaming" }
        });

        /// <summary>
        /// Gyroscope Z flag, key 158, the last of the six enable flags.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo InertialGyroscopeZEnabled_Any_0028 = new(new()
        {
            UniqueKey = (DynamicSettingInfo.Key)158,
            DataType = typeof(bool),
            LocalizedNameKey = "A_InertialGZEnabled_255",
            LocalizedTooltipKey = "A_ChannelEnabledToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Inertial", "Gyro", "Channel", "Streaming" }
        });

        /// <summary>
        /// Sample frequency shared by gyroscope and accelerometer, stored as a 32-bit unsigned
        /// integer. It offers the seven GyroAndAccelFrequencies members listed in the map, and each
        /// entry gives the resource key displayed for that member. Its Factory category matches its
        /// registration through Register, which puts it in the SubUnitFactory group at 0.
        /// </summary>
        public static EnumerationDynamicSettingInfo InertialFrequency_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1004,
                DataType = DataTypeEnum.ToType(DataType.UINT_32),
                LocalizedNameKey = "A_InertialFrequency_255",
                LocalizedTooltipKey = "A_InertialFrequencyToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Frequency", "Inertial", "Gyro", "Accel" }
            },
            new() // EnumerationInfo
            {
                Type = typeof(GyroAndAccelFrequencies),
                LocalizedKeyMap = new()
                {
                    [GyroAndAccelFrequencies._25Hz] = "A_25HTZ_20",
                    [GyroAndAccelFrequencies._50Hz] = "A_50HTZ_20",
                    [GyroAndAccelFrequencies._100Hz] = "A_100HTZ_20",
                    [GyroAndAccelFrequencies._200Hz] = "A_200HTZ_20",
                    [GyroAndAccelFrequencies._400Hz] = "A_400HTZ_20",
                    [GyroAndAccelFrequencies._800Hz] = "A_800HTZ_20",
                    [GyroAndAccelFrequencies._1600Hz] = "A_1600HTZ_20"
                }
            });

        /// <summary>
        /// Factory gyroscope range under key 1006, listing three GyroRanges members.
        /// GyroRange_Any_0027 repeats the same enum type and entries under key 115. Each descriptor
        /// builds its own dictionary, so editing one map leaves the other unchanged.
        /// </summary>
        public static EnumerationDynamicSettingInfo GyroRange_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1006,
                DataType = DataTypeEnum.ToType(DataType.UINT_32),
                LocalizedNameKey = "A_GyroRange_255",
                LocalizedTooltipKey = "A_GyroRangeToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Gyro", "Inertial", "Range" }
            },
            new() // EnumerationInfo
            {
                Type = typeof(GyroRanges),
                LocalizedKeyMap = new()
                {
                    [GyroRanges._125dps] = "A_125GyroRange_20",
                    [GyroRanges._250dps] = "A_250GyroRange_20",
                    [GyroRanges._500dps] = "A_500GyroRange_20"
                }
            });

        /// <summary>
        /// SpeedPod variant of the session gyro range. It shares key 115 and firmware number 27
        /// with GyroRange_Any_0027, but offers the Normal and Extended members of UserGyroRange. It
        /// is registered with explicit device types, while the general one is registered with none.
        /// The SpeedPodSettings references sit inside lambdas, so that field is read only when a
        /// lambda runs, not while this class's statics initialize. The arguments default(UEnum8)
        /// and false are passed through as given.
        /// </summary>
        public static EnumerationDynamicSettingInfo GyroRange_SpeedPod_0027 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)115,
                DataType = DataTypeEnum.ToType(DataType.UINT_32),
                LocalizedNameKey = "A_GyroRange_255",
                LocalizedTooltipKey = "A_GyroRangeToolTip_255",
                LinkedIsEnabled = new(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
                LinkedIsInert = new(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024, default(UEnum8), false),
                Category = SettingCategory.General,
                Tags = new[] { "General", "Gyro", "Inertial", "Range" }
            },
            new() // EnumerationInfo
            {
                Type = typeof(UserGyroRange),
                LocalizedKeyMap = new()
                {
                    [UserGyroRange.Normal] = "A_NormalRange_20",
                    [UserGyroRange.Extended] = "A_ExtendedRange_20",
                }
            });

        /// <summary>
        /// General session gyro range under key 115, registered with no device type at 27. Its map
        /// repeats the three entries of GyroRange_Any_0000 in a separate dictionary.
        /// </summary>
        public static EnumerationDynamicSettingInfo GyroRange_Any_0027 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)115,
                DataType = DataTypeEnum.ToType(DataType.UINT_32),
                LocalizedNameKey = "A_GyroRange_255",
                LocalizedTooltipKey = "A_GyroRangeToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "General", "Gyro", "Inertial", "Range" }
            },
            new() // EnumerationInfo
            {
                Type = typeof(GyroRanges),
                LocalizedKeyMap = new()
                {
                    [GyroRanges._125dps] = "A_125GyroRange_20",
                    [GyroRanges._250dps] = "A_250GyroRange_20",
                    [GyroRanges._500dps] = "A_500GyroRange_20"
                }
            });


        /// <summary>
        /// Factory accelerometer range under key 1005, mapping four AccelerationRanges members to
        /// resource keys, in the Factory category.
        /// </summary>
        public static EnumerationDynamicSettingInfo AccelerationRange_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1005,
                DataType = DataTypeEnum.ToType(DataType.UINT_32),
                LocalizedNameKey = "A_AccelerationRange_255",
                LocalizedTooltipKey = "A_AccelerationRangeToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Acceleration", "Inertial", "Range", "Accel" }
            },
            new() // EnumerationInfo
            {
                Type = typeof(AccelerationRanges),
                LocalizedKeyMap = new()
                {
                    [AccelerationRanges._2g] = "A_2GAccelRange_20",
                    [AccelerationRanges._4g] = "A_4GAccelRange_20",
                    [AccelerationRanges._8g] = "A_8GAccelRange_20",
                    [AccelerationRanges._16g] = "A_16GAccelRange_20"
                }
            });

        /// <summary>
        /// Session accelerometer range under key 151 with the General category. It reuses the
        /// AccelerationRanges enum and the same four resource keys as the factory entry above. It
        /// is registered in the session group at 28 rather than the factory group at 0. Its tag
        /// list lacks the Accel tag that the factory entry carries.
        /// </summary>
        public static EnumerationDynamicSettingInfo AccelerationRange_Any_0028 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)151,
                DataType = DataTypeEnum.ToType(DataType.UINT_32),
                LocalizedNameKey = "A_AccelerationRange_255",
                LocalizedTooltipKey = "A_AccelerationRangeToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "General", "Acceleration", "Inertial", "Range" }
            },
            new() // EnumerationInfo
            {
                Type = typeof(AccelerationRanges),
                LocalizedKeyMap = new()
                {
                    [AccelerationRanges._2g] = "A_2GAccelRange_20",
                    [AccelerationRanges._4g] = "A_4GAccelRange_20",
                    [AccelerationRanges._8g] = "A_8GAccelRange_20",
                    [AccelerationRanges._16g] = "A_16GAccelRange_20"
                }
            });

        /// <summary>
        /// Gyroscope X offset, stored as a float but edited between -1000 and 1000 in steps of 0.1,
        /// with decimals allowed. The tooltip key comes from nameof on the generated strings
        /// resource, so renaming that resource breaks the build rather than leaving a dangling key.
        /// The name key is a plain literal with no such check.
        /// </summary>
        public static NumericDynamicSettingInfo InertialGyroXOffset_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1001,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialGXOffset_30",
                LocalizedTooltipKey = nameof(strings.A_InertialGXOffsetToolTip_255),
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Offset", "Gyro", "Inertial" }
            },
            new()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Same bounds and 0.1 step as the X offset, under key 1002.
        /// </summary>
        public static NumericDynamicSettingInfo InertialGyroYOffset_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1002,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialGYOffset_30",
                LocalizedTooltipKey = nameof(strings.A_InertialGYOffsetToolTip_255),
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Offset", "Gyro", "Inertial" }
            },
            new()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Gyroscope Z offset under key 1003. The tooltip resource is spelled with a lowercase
        /// Tooltip, and nameof confirms at compile time that a resource with that exact name
        /// exists.
        /// </summary>
        public static NumericDynamicSettingInfo InertialGyroZOffset_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1003,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialGZOffset_30",
                LocalizedTooltipKey = nameof(strings.A_InertialGZOffsetTooltip_255),
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Offset", "Gyro", "Inertial" }
            },
            new()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Gyroscope X scale factor with a 0.1 step. The lower bound 0.0000001 excludes zero and
        /// negative scales. The upper bound is Decimal.MaxValue, about 7.9e28, which lies inside
        /// the float range of about 3.4e38 used by the stored Float type.
        /// </summary>
        public static NumericDynamicSettingInfo InertialGyroXScale_Any_0006 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1024,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialGXScale_30",
                LocalizedTooltipKey = "A_InertialGXScaleToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Scale", "Gyro", "Inertial" }
            },
            new()
            {
                MinValue = 0.0000001m,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Gyroscope Y scale under key 1027, with the same positive-only bounds as the X scale.
        /// </summary>
        public static NumericDynamicSettingInfo InertialGyroYScale_Any_0006 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1027,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialGYScale_30",
                LocalizedTooltipKey = "A_InertialGYScaleToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Scale", "Gyro", "Inertial" }
            },
            new()
            {
                MinValue = 0.0000001m,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Gyroscope Z scale under key 1028, with the same bounds; its tooltip key also uses the
        /// lowercase Tooltip spelling.
        /// </summary>
        public static NumericDynamicSettingInfo InertialGyroZScale_Any_0006 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1028,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialGZScale_30",
                LocalizedTooltipKey = "A_InertialGZScaleTooltip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Scale", "Gyro", "Inertial" }
            },
            new()
            {
                MinValue = 0.0000001m,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Accelerometer X offset. Unlike the gyroscope offsets, it spans the whole decimal range
        /// from -Decimal.MaxValue to Decimal.MaxValue. It steps in whole units of 1 rather than
        /// 0.1, though decimals are still allowed.
        /// </summary>
        public static NumericDynamicSettingInfo InertialAccelXOffset_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1021,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialAXOffset_30",
                LocalizedTooltipKey = nameof(strings.A_InertialAXOffsetToolTip_255),
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Offset", "Accel", "Inertial" }
            },
            new()
            {
                MinValue = -Decimal.MaxValue,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 1m
            });

        /// <summary>
        /// Accelerometer Y offset under key 1022, with the same unbounded range and unit step.
        /// </summary>
        public static NumericDynamicSettingInfo InertialAccelYOffset_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1022,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialAYOffset_30",
                LocalizedTooltipKey = nameof(strings.A_InertialAYOffsetToolTip_255),
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Offset", "Accel", "Inertial" }
            },
            new()
            {
                MinValue = -Decimal.MaxValue,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 1m
            });

        /// <summary>
        /// Accelerometer Z offset under key 1023, matching the X and Y offsets.
        /// </summary>
        public static NumericDynamicSettingInfo InertialAccelZOffset_Any_0000 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1023,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialAZOffset_30",
                LocalizedTooltipKey = nameof(strings.A_InertialAZOffsetToolTip_255),
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Offset", "Accel", "Inertial" }
            },
            new()
            {
                MinValue = -Decimal.MaxValue,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 1m
            });

        /// <summary>
        /// Accelerometer X scale under key 1025, with the same positive-only bounds and 0.1 step as
        /// the gyroscope scales.
        /// </summary>
        public static NumericDynamicSettingInfo InertialAccelXScale_Any_0006 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1025,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialAXScale_30",
                LocalizedTooltipKey = "A_InertialAXScaleToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Scale", "Accel", "Inertial" }
            },
            new()
            {
                MinValue = 0.0000001m,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Accelerometer Y scale under key 1029.
        /// </summary>
        public static NumericDynamicSettingInfo InertialAccelYScale_Any_0006 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1029,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialAYScale_30",
                LocalizedTooltipKey = "A_InertialAYScaleToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Scale", "Accel", "Inertial" }
            },
            new()
            {
                MinValue = 0.0000001m,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Accelerometer Z scale under key 1030, the last of the six scale descriptors registered
        /// at 6.
        /// </summary>
        public static NumericDynamicSettingInfo InertialAccelZScale_Any_0006 = new(
            new() // KnownInfo
            {
                UniqueKey = (DynamicSettingInfo.Key)1030,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_InertialAZScale_30",
                LocalizedTooltipKey = "A_InertialAZScaleToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Scale", "Accel", "Inertial" }
            },
            new()
            {
                MinValue = 0.0000001m,
                MaxValue = Decimal.MaxValue,
                AllowDecimal = true,
                IncrementValue = 0.1m
            });

        /// <summary>
        /// Transmit frequency choice under key 952, built differently from the fields above. It
        /// creates an EnumerationSettingInfo with an object initializer and then casts it to
        /// EnumerationDynamicSettingInfo. It is readonly, unlike the other enumeration and numeric
        /// fields here. Although its category is General and its suffix is 0000, it goes through
        /// RegisterForSubUnitSession, so it lands in the session group at 0.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo HighTransmitFreq_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo
        {
            // Writing Known = { ... } without new assigns into the object that the Known getter
            // already returns. That property must therefore be non-null right after construction,
            // or initialization throws a NullReferenceException; the Enumeration block below works
            // the same way. The 50, 100 and 200 Hz entries reuse the HTZ resource keys from the
            // inertial frequency map.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)952,
                DataType = DataTypeEnum.ToType(DataType.UINT_32),
                LocalizedNameKey = "A_HighTransmitFrequency_255",
                LocalizedTooltipKey = "A_HighTransmitFrequencyToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "General", "High", "Transmit", "Frequency" },
            },
            Enumeration =
            {
                Type = typeof(HighTransmissionFrequency),
                LocalizedKeyMap = new()
                {
                    [HighTransmissionFrequency._5Hz] = "A_5HZ_20",
                    [HighTransmissionFrequency._10Hz] = "A_10HZ_20",
                    [HighTransmissionFrequency._20Hz] = "A_20HZ_20",
                    [HighTransmissionFrequency._50Hz] = "A_50HTZ_20",
                    [HighTransmissionFrequency._100Hz] = "A_100HTZ_20",
                    [HighTransmissionFrequency._200Hz] = "A_200HTZ_20"
                }
            }
        };

        /// <summary>
        /// Registers every descriptor in a fixed sequence: nine factory entries at 0, six factory
        /// scale entries at 6, then session entries at 27, 28 and 0. Each call repeats all of these
        /// registrations. How a repeated key is handled is left to DefinedDynamicSettings.
        /// </summary>
        public void RegisterDefinedSets()
        {
            #region 000
            // Register places each of these in the SubUnitFactory group with no device type.
            Register(InertialGyroXOffset_Any_0000, 0);
            Register(InertialGyroYOffset_Any_0000, 0);
            Register(InertialGyroZOffset_Any_0000, 0);
            Register(InertialFrequency_Any_0000, 0);
            Register(AccelerationRange_Any_0000, 0);
            Register(GyroRange_Any_0000, 0);
            Register(InertialAccelXOffset_Any_0000, 0);
            Register(InertialAccelYOffset_Any_0000, 0);
            Register(InertialAccelZOffset_Any_0000, 0);
            #endregion

            #region 006

            // Scale factors go in at 6. The calls interleave gyroscope and accelerometer axes
            // instead of grouping them, which does not change the arguments any call passes.
            Register(InertialGyroXScale_Any_0006, 6);
            Register(InertialAccelXScale_Any_0006, 6);
            Register(InertialGyroYScale_Any_0006, 6);
            Register(InertialGyroZScale_Any_0006, 6);
            Register(InertialAccelYScale_Any_0006, 6);
            Register(InertialAccelZScale_Any_0006, 6);
            #endregion

            // Two descriptors with key 115 go in at 27. This line registers the general one with
            // no device type, and the next line registers the SpeedPod one for SpeedPod and
            // SpeedPodV2.
            RegisterForSubUnitSession(GyroRange_Any_0027, 27);
            RegisterForSpeedPodSubUnitSession(GyroRange_SpeedPod_0027, 27);
            // The six axis enable flags and the session accelerometer range all go into the
            // session group at 28 with no device type.
            RegisterForSubUnitSession(InertialAccelerometerXEnabled_Any_0028, 28);
            RegisterForSubUnitSession(InertialAccelerometerYEnabled_Any_0028, 28);
            RegisterForSubUnitSession(InertialAccelerometerZEnabled_Any_0028, 28);
            RegisterForSubUnitSession(InertialGyroscopeXEnabled_Any_0028, 28);
            RegisterForSubUnitSession(InertialGyroscopeYEnabled_Any_0028, 28);
            RegisterForSubUnitSession(InertialGyroscopeZEnabled_Any_0028, 28);
            RegisterForSubUnitSession(AccelerationRange_Any_0028, 28);
            // Session group at firmware number 0, even though the descriptor's suffix and category
            // resemble the factory entries registered at 0 above.
            RegisterForSubUnitSession(HighTransmitFreq_Any_0000, 0);
        }

        /// <summary>
        /// Every helper funnels through here. This method takes the firmware number before the
        /// optional device type, while DefinedDynamicSettings.Register takes the device type first,
        /// so the arguments are reordered. A null deviceType is passed through unchanged, and that
        /// is what separates the general registrations from the device-specific ones.
        /// </summary>
        internal static void RegisterInGroup(IDynamicSettingInfo settingInfo, DynamicSettingGroup group, uint firmwareNum, DeviceType? deviceType = null)
        {
            DefinedDynamicSettings.Register(settingInfo, group, deviceType, firmwareNum);
        }

        /// <summary>
        /// Registers one descriptor twice, once per device type. SpeedPod and SpeedPodV2 therefore
        /// receive the same instance under the same group and firmware number. Another device type
        /// would need its own line here to be covered.
        /// </summary>
        internal static void RegisterForSpeedPodSubUnitSession(IDynamicSettingInfo settingInfo, uint firmwareNum)
        {
            RegisterInGroup(settingInfo, DynamicSettingGroup.SubUnitSession, firmwareNum, DeviceType.SpeedPod);
            RegisterInGroup(settingInfo, DynamicSettingGroup.SubUnitSession, firmwareNum, DeviceType.SpeedPodV2);
        }

        /// <summary>
        /// Session-group registration with deviceType left null, used for every session entry
        /// except the SpeedPod gyro range.
        /// </summary>
        internal static void RegisterForSubUnitSession(IDynamicSettingInfo settingInfo, uint firmwareNum) =>
            RegisterInGroup(settingInfo, DynamicSettingGroup.SubUnitSession, firmwareNum);

        /// <summary>
        /// Factory-group registration with deviceType left null. The helper's name does not mention
        /// its group, so a setting meant for the session group has to use RegisterForSubUnitSession
        /// instead.
        /// </summary>
        internal static void Register(IDynamicSettingInfo settingInfo, uint firmwareNum) =>
            RegisterInGroup(settingInfo, DynamicSettingGroup.SubUnitFactory, firmwareNum);
    }
}
