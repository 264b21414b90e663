/*
 * Defines the window tolerance, tolerance-enable and camera-name settings and registers all eight
 * for the Test group on Autobalancer devices with no firmware limit. The two tolerances bound each
 * other, and each one is enabled through a linked boolean setting, so the four tolerance fields
 * refer to one another. Those references go through lambdas because static field initializers run
 * in declaration order, and a direct reference to a field declared later would read null.
 * DefinedDynamicSettings creates this class through reflection and calls RegisterDefinedSets.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.DataTypes;
using EZMetrology.Enums;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using EZMetrology.EZAnything.Data.Models.EZDevice;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    class WindowSetterSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// A decimal value from -99.99 to 99.99 in steps of 0.01, shown with two decimal places in
        /// the milli displacement base unit.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo UpperTolerance_WindowSetter_0000= new UnitizedNumericDynamicSettingInfo(
            known: new KnownInfo()
            {
                UniqueKey = DynamicSettingInfo.Key.Presetter_WindowUpperTolerance0000,
                DataType = DataType.SEnum16.ToType(),
                LocalizedNameKey = "A_WindowPenetrationUpperTolerance_255",
                LocalizedTooltipKey = "A_WindowPenetrationUpperToleranceToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Upper Tolerance", "Window Penetration" },
                LinkedIsEnabled = new LinkedIsEnabled(() => UpperToleranceEnabled_WindowSetter_0000),
            },
            numeric: new NumericInfo()
            {
                AllowDecimal = true,
                MaxValue = 99.99m,
                MinValue = -99.99m,
                IncrementValue = 0.01m,
                LinkedMinLimit = new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => LowerTolerance_WindowSetter_0000)
                },
            },
            unitized: new UnitizedInfo()
            {
                BaseUnit = DisplacementUnitsOfMeasurement.milliDisplacement,
                BaseUnitAllowedDecimalPlaces = 2,
                BaseUnitLocalizationKey = "A_MilliMeterDisplacement_20",
            });

        /// <summary>
        /// Same range, step and unit as the upper tolerance; the two differ only in keys, names,
        /// tags and the direction of their link.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo LowerTolerance_WindowSetter_0000 = new UnitizedNumericDynamicSettingInfo(
            known: new KnownInfo()
            {
                UniqueKey = DynamicSettingInfo.Key.Presetter_WindowLowerTolerance0000,
                DataType = DataType.SEnum16.ToType(),
                LocalizedNameKey = "A_WindowPenetrationLowerTolerance_255",
                LocalizedTooltipKey = "A_WindowPenetrationLowerToleranceToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Lower Tolerance", "Window Penetration" },
                LinkedIsEnabled = new LinkedIsEnabled(() => LowerToleranceEnabled_WindowSetter_0000),
            },
            numeric: new NumericInfo()
            {
                AllowDecimal = true,
                MaxValue = 99.99m,
                MinValue = -99.99m,
                IncrementValue = 0.01m,
                LinkedMaxLimit = new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => UpperTolerance_WindowSetter_0000)
                },
            },
            unitized: new UnitizedInfo()
            {
                BaseUnit = DisplacementUnitsOfMeasurement.milliDisplacement,
                BaseUnitAllowedDecimalPlaces = 2,
                BaseUnitLocalizationKey = "A_MilliMeterDisplacement_20",
            });
        /// <summary>
        /// A plain boolean toggle that the upper tolerance reads through its LinkedIsEnabled
        /// lambda.
        /// </summary>
        public static BooleanDynamicSettingInfo UpperToleranceEnabled_WindowSetter_0000 = new BooleanDynamicSettingInfo(new KnownInfo()
        {
            UniqueKey = DynamicSettingInfo.Key.Presetter_UpperToleranceEnabled0000,
            DataType = DataType.Bool.ToType(),
            LocalizedNameKey = "A_WindowPenetrationUpperToleranceEnabled_255",
            LocalizedTooltipKey = "A_WindowPenetrationUpperToleranceEnabledToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Upper Tolerance Enabled", "Window Penetration" },
        });
        /// <summary>
        /// The matching toggle that the lower tolerance reads through its own lambda.
        /// </summary>
        public static BooleanDynamicSettingInfo LowerToleranceEnabled_WindowSetter_0000 = new BooleanDynamicSettingInfo(new KnownInfo()
        {
            UniqueKey = DynamicSettingInfo.Key.Presetter_LowerToleranceEnabled0000,
            DataType = DataType.Bool.ToType(),
            LocalizedNameKey = "A_WindowPenetrationLowerToleranceEnabled_255",
            LocalizedTooltipKey = "A_WindowPenetrationLowerToleranceEnabledToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Lower Tolerance Enabled", "Window Penetration" },
        });

        /// <summary>
        /// Camera names are strings capped at 50 characters; the four camera fields differ only in
        /// key, name key and tag, and they share one tooltip key.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo CameraName01_WindowSetter_0000 = new CharacterLimitedDynamicSettingInfo(new KnownInfo()
        {
            UniqueKey = DynamicSettingInfo.Key.Presetter_CameraName01,
            DataType = DataType.String.ToType(),
            LocalizedNameKey = "A_CameraName01_255",
            LocalizedTooltipKey = "A_CameraNameToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Camera Name", "Camera 1" },
        }, new CharacterLimitedInfo()
        {
            CharacterLimit=50,
        });
        public static CharacterLimitedDynamicSettingInfo CameraName02_WindowSetter_0000 = new CharacterLimitedDynamicSettingInfo(new KnownInfo()
        {
            UniqueKey = DynamicSettingInfo.Key.Presetter_CameraName02,
            DataType = DataType.String.ToType(),
            LocalizedNameKey = "A_CameraName02_255",
            LocalizedTooltipKey = "A_CameraNameToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Camera Name", "Camera 2" },
        }, new CharacterLimitedInfo()
        {
            CharacterLimit=50,
        });
        public static CharacterLimitedDynamicSettingInfo CameraName03_WindowSetter_0000 = new CharacterLimitedDynamicSettingInfo(new KnownInfo()
        {
            UniqueKey = DynamicSettingInfo.Key.Presetter_CameraName03,
            DataType = DataType.String.ToType(),
            LocalizedNameKey = "A_CameraName03_255",
            LocalizedTooltipKey = "A_CameraNameToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Camera Name", "Camera 3" },
        }, new CharacterLimitedInfo()
        {
            CharacterLimit=50,
        });
        public static CharacterLimitedDynamicSettingInfo CameraName04_WindowSetter_0000 = new CharacterLimitedDynamicSettingInfo(new KnownInfo()
        {
            UniqueKey = DynamicSettingInfo.Key.Presetter_CameraName04,
            DataType = DataType.String.ToType(),
            LocalizedNameKey = "A_CameraName04_255",
            LocalizedTooltipKey = "A_CameraNameToolTip_255",
            Category = SettingCategory.General,
            Tags = new[] { "Camera Name", "Camera 4" },
        }, new CharacterLimitedInfo()
        {
            CharacterLimit=50,
        });

        /// <summary>
        /// The order of these calls does not affect lookups, because the history sorts by its own
        /// comparer; registering any of these keys again in the same scope throws.
        /// </summary>
        public void RegisterDefinedSets()
        {
            RegisterTF(UpperTolerance_WindowSetter_0000);
            RegisterTF(LowerTolerance_WindowSetter_0000);
            RegisterTF(UpperToleranceEnabled_WindowSetter_0000);
            RegisterTF(LowerToleranceEnabled_WindowSetter_0000);
            
            RegisterTF(CameraName01_WindowSetter_0000);
            RegisterTF(CameraName02_WindowSetter_0000);
            RegisterTF(CameraName03_WindowSetter_0000);
            RegisterTF(CameraName04_WindowSetter_0000);
        }

        #region Generic
        /// <summary>
        /// Fixes group Test and device Autobalancer and leaves firmware null, which the history
        /// sorts as firmware 0 and which matches every requested firmware.
        /// </summary>
        internal static void RegisterTF(IDynamicSettingInfo info)
            => DefinedDynamicSettings.Register(info, group: DynamicSettingGroup.Test, deviceType: DeviceType.Autobalancer);
        #endregion
    }
}
