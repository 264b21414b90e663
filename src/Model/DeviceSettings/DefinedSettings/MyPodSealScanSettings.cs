/*
 * Builds seventeen static setting-info objects, each pairing a key from DynamicSettingInfo.Key
 * with a data type, display and tooltip resource keys, a SettingCategory and either a value list
 * or a numeric range, and RegisterDefinedSets passes every one of them to
 * DefinedDynamicSettings.Register tagged with DeviceType.SealScan and 23u. Four are enumeration
 * settings registered under DynamicSettingGroup.General; the other thirteen, a calibration date
 * plus twelve unitized floats, go under DynamicSettingGroup.Factory. The fields are plain static
 * initializers, so all of them have run before any field is first read, which means
 * RegisterDefinedSets never passes an unbuilt field. Eight of the float settings get their display
 * unit lazily from MyPodSpeedPodSettings through a LinkedUnit lambda, while the four angle
 * settings carry a fixed degree unit and no link.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Enums;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;
using static EZMetrology.EZAnything.Data.Models.EZDevice;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// SealScan dynamic settings definitions.
    /// </summary>
    public class MyPodSealScanSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Registers each of the seventeen static fields below exactly once, in the same order they
        /// are declared. Nothing here enumerates the fields by reflection, so a setting added to
        /// this class has no effect until it also gets its own Register line. In every call, the
        /// group argument matches the SettingCategory inside the field, General with General and
        /// Factory with Factory; a new entry should keep that pairing.
        /// </summary>
        public void RegisterDefinedSets()
        {
            // Every call in this method passes the same DeviceType.SealScan and the literal 23u,
            // which matches the _0023 suffix that all of the field names carry. The first four
            // calls use DynamicSettingGroup.General and register the enumeration settings whose
            // value lists are chosen by the user.
            DefinedDynamicSettings.Register(MeasurementObjectType_SealScan_0023, DynamicSettingGroup.General, DeviceType.SealScan, 23u);
            // The averaging and maximum-speed lists below both map their None member to the same
            // "A_NoneLabel_20" resource key, so editing that one resource string changes the label
            // in both settings.
            DefinedDynamicSettings.Register(AveragingMethod_SealScan_0023, DynamicSettingGroup.General, DeviceType.SealScan, 23u);
            // The field registered here uses the SensorPodFrequency key even though its name and
            // its label speak of a sample rate; lookups by key therefore go through
            // SensorPodFrequency, not through the field name.
            DefinedDynamicSettings.Register(SampleRate_SealScan_0023, DynamicSettingGroup.General, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(MaxAllowedSpeed_SealScan_0023, DynamicSettingGroup.General, DeviceType.SealScan, 23u);
            // From here on every call uses DynamicSettingGroup.Factory. CalibrationDate_Any_0023
            // carries _Any_ in its name, but this call registers it only for DeviceType.SealScan
            // with 23u, exactly like the SealScan-named fields around it.
            DefinedDynamicSettings.Register(CalibrationDate_Any_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            // The eight displacement settings D0, D1, D2, DL1, DL2, DT1, DT2 and B0 are registered
            // by this call and the ones that follow, except that B0 is declared and registered
            // last, after the four angle settings.
            DefinedDynamicSettings.Register(CalibrationSettingD0_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingD1_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingD2_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingDL1_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingDL2_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingDT1_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingDT2_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            // O1, O2, O3 and O3T are the angle settings: they have no LinkedUnit and a fixed
            // degree unit, unlike the displacement settings registered on either side of them.
            DefinedDynamicSettings.Register(CalibrationSettingO1_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingO2_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingO3_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingO3T_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
            DefinedDynamicSettings.Register(CalibrationSettingB0_SealScan_0023, DynamicSettingGroup.Factory, DeviceType.SealScan, 23u);
        }

        /// <summary>
        /// Enumeration setting whose allowed values are exactly the three SurfaceType members
        /// listed in the dictionary; each boxed enum key maps to the resource key of its label, and
        /// members that are not listed are not offered. The collection initializer calls
        /// Dictionary.Add for each pair, so repeating a key throws ArgumentException while the
        /// static fields are being built, which surfaces as a TypeInitializationException on first
        /// use of the class and breaks every setting here, not only this one. The alias array
        /// evaluates to { "Object Type", "SealScan", "General" }, because Enum.ToString returns the
        /// member name of a defined value.
        /// </summary>
        public static EnumerationDynamicSettingInfo MeasurementObjectType_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.MeasurementObject,               // Key
                DataTypeEnum.ToType(DataType.ENUMERATION16),              // SettingDataType ushort
                typeof(SurfaceType),                                    // LogicalTypeFullName EZMetrology.EZAnything.Data.SurfaceType
                "A_ObjectType_30",                                      // DisplayNameResourceKey
                "A_ObjectTypeToolTip_255",                              // DisplayNameToolTipResourceKey
                null,                                                   // DoesNeedConfirmationWhenChanging
                null,                                                   // LinkedIsInert
                SettingCategory.General,                                // SettingCategory
                new Dictionary<System.Enum, string>                     // Values
                {
                    {SurfaceType.Standard, "A_Standard_20"},
                    {SurfaceType.MultiSurface, "A_MultiSurface_20"},
                    {SurfaceType.Translucent, "A_Translucent_20"}
                },
                new string[] { "Object Type", DeviceType.SealScan.ToString(), DynamicSettingGroup.General.ToString()} // Alias
            );

        /// <summary>
        /// Enumeration setting over three Averaging members, None, FiftyPercent and HundredPercent,
        /// each mapped to a label resource key. It follows the same pattern as the object-type
        /// setting: the data type comes from DataTypeEnum.ToType(DataType.ENUMERATION16), the
        /// LogicalType argument is the enum type itself, and both null arguments leave confirmation
        /// and inert linking unset. Its alias array evaluates to { "Averaging", "SealScan",
        /// "General" }.
        /// </summary>
        public static EnumerationDynamicSettingInfo AveragingMethod_SealScan_0023 = new
        (
            DynamicSettingInfo.Key.AveragingMethod,                 // Key
            DataTypeEnum.ToType(DataType.ENUMERATION16),              // SettingDataType ushort
            typeof(Averaging),                                      // LogicalTypeFullName EZMetrology.EZAnything.Data.Averaging
            "A_AveragingMethod_20",                                 // DisplayNameResourceKey
            "A_AveragingMethodTooltip_255",                         // DisplayNameToolTipResourceKey
            null,                                                   // DoesNeedConfirmationWhenChanging
            null,                                                   // LinkedIsInert
            SettingCategory.General,                                // SettingCategory
            new Dictionary<System.Enum, string>                     // Values
            {
                {Averaging.None, "A_NoneLabel_20"},
                {Averaging.FiftyPercent, "A_FiftyPercentLabel_30"},
                {Averaging.HundredPercent, "A_HundredPercent_30"}
            },
            new string[] { "Averaging", DeviceType.SealScan.ToString(), DynamicSettingGroup.General.ToString()} //Alias
        );

        /// <summary>
        /// Enumeration setting with nine SensorPodFrequency members, from F50 up to F16000, each
        /// mapped to its own label resource key; the order of the initializer is the order in which
        /// the pairs are added to the dictionary. It is the only setting here whose alias array has
        /// two literal strings, so it evaluates to { "Sample Rate", "Frequency", "SealScan",
        /// "General" } with four entries instead of three. A duplicate key added to this longer
        /// list fails the same way as in the other dictionaries, by throwing during static
        /// initialization.
        /// </summary>
        public static EnumerationDynamicSettingInfo SampleRate_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.SensorPodFrequency,              // Key
                DataTypeEnum.ToType(DataType.ENUMERATION16),              // SettingDataType ushort
                typeof(SensorPodFrequency),                             // LogicalTypeFullName EZMetrology.EZAnything.Data.SensorPodFrequency
                "A_SampleRate_30",                                      // DisplayNameResourceKey
                "A_SampleRateTooltip_255",                              // DisplayNameToolTipResourceKey
                null,                                                   // DoesNeedConfirmationWhenChanging
                null,                                                   // LinkedIsInert
                SettingCategory.General,                                // SettingCategory
                new Dictionary<System.Enum, string>                     // Values
                {
                    {SensorPodFrequency.F50, "A_50HTZ_20"},
                    {SensorPodFrequency.F125, "A_125HTZ_20"},
                    {SensorPodFrequency.F250, "A_250HTZ_20"},
                    {SensorPodFrequency.F500, "A_500HTZ_20"},
                    {SensorPodFrequency.F1000, "A_1000HTZ_20"},
                    {SensorPodFrequency.F2000, "A_2000HTZ_20"},
                    {SensorPodFrequency.F4000, "A_4000HTZ_20"},
                    {SensorPodFrequency.F8000, "A_8000HTZ_20"},
                    {SensorPodFrequency.F16000, "A_16000HTZ_20"}
                },
                new string[] { "Sample Rate", "Frequency", DeviceType.SealScan.ToString(), DynamicSettingGroup.General.ToString()} //Alias
            );

        /// <summary>
        /// Enumeration setting registered under the MaximumSpeed key whose logical type is
        /// MaxAllowableSpeed, offering four members None, Low, Medium and High. Its None entry
        /// reuses "A_NoneLabel_20", the same resource key as Averaging.None. The alias array
        /// evaluates to { "Max Allowed Speed", "SealScan", "General" }.
        /// </summary>
        public static EnumerationDynamicSettingInfo MaxAllowedSpeed_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.MaximumSpeed,                    // Key
                DataTypeEnum.ToType(DataType.ENUMERATION16),              // SettingDataType ushort
                typeof(MaxAllowableSpeed),                              // LogicalTypeFullName EZMetrology.EZAnything.Data.MaxAllowableSpeed
                "A_MaxAllowableSpeed_30",                               // DisplayNameResourceKey
                "A_MaxAllowableSpeedTooltip_255",                       // DisplayNameToolTipResourceKey
                null,                                                   // DoesNeedConfirmationWhenChanging
                null,                                                   // LinkedIsInert
                SettingCategory.General,                                // SettingCategory
                new Dictionary<System.Enum, string>                     // Values
                {
                    {MaxAllowableSpeed.None, "A_NoneLabel_20"},
                    {MaxAllowableSpeed.Low, "A_LowLabel_20"},
                    {MaxAllowableSpeed.Medium, "A_MediumLabel_20"},
                    {MaxAllowableSpeed.High, "A_HighLabel_20"}
                },
                new string[] { "Max Allowed Speed", DeviceType.SealScan.ToString(), DynamicSettingGroup.General.ToString()} //Alias
            );

        /// <summary>
        /// Date setting built through a shorter DateTimeDynamicSettingInfo constructor: it has no
        /// value list, no range and no unit data, and its SettingDataType is given directly as
        /// typeof UnixTime32 rather than through DataTypeEnum.ToType. Its alias array holds only
        /// the group name, evaluating to { "Factory" }, with no device-type entry, unlike every
        /// other setting in this class. Because the field is static, any other class that registers
        /// this same object shares this one instance with its settings.
        /// </summary>
        public static DateTimeDynamicSettingInfo CalibrationDate_Any_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationDate,                 // Key
                typeof(EZMetrology.DataTypes.DateTime.UnixTime32),      // SettingDataType DateTime
                "A_CalibrationDate_255",                                // DisplayNameResourceKey
                "A_CalibrationDateToolTip_255",                         // DisplayNameToolTipResourceKey
                null,                                                   // DoesNeedConfirmationWhenChanging
                null,                                                   // LinkedIsInert
                SettingCategory.Factory,                                // SettingCategory
                new string[] { DynamicSettingGroup.Factory.ToString()}  // Alias
            );

        /// <summary>
        /// Unitized float setting with MinUom 0 and MaxUom 1000 in steps of 0.01, which gives
        /// 100,000 steps and 100,001 selectable values; Min and Max themselves are passed as null
        /// while the Uom bounds carry the range. The LinkedUnit lambda reads
        /// MyPodSpeedPodSettings.DisplacementUnit_Any_0000 only when it is invoked, so building
        /// this field does not read the other class's static field, and each invocation sees that
        /// field's current value. The fallback tuple pairs MillimeterUnit with its symbol resource
        /// key and the number 2, which equals the two decimal places of the 0.01 step. The alias
        /// array evaluates to { "SealScan", "Factory" }.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingD0_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingD0,                    // Key
                typeof(float),                                                  // SettingDataType
                "A_D0Label_10",                                                 // DisplayNameResourceKey
                "A_D0Tooltip_255",                                              // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                0M,                                                             // MinUom
                1000M,                                                          // MaxUom
                true,                                                           // ShowUnits
                0.01M,                                                          // StepUom
                new LinkedUnit(() => MyPodSpeedPodSettings.DisplacementUnit_Any_0000), // LinkedUnit
                null,                                                           // LinkedIsInert
                (DisplacementUnitsOfMeasurement.MillimeterUnit, "A_MilliMeterDisplacement_20", 2), // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Same range, step, linked unit and millimeter tuple as D0; only the key and the two
        /// resource keys differ. Each field constructs its own LinkedUnit and its own alias array
        /// with new, so nothing is shared between them, and a change to the range or step of one
        /// displacement setting must be repeated in every field that should follow it.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingD1_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingD1,                    // Key
                typeof(float),                                                  // SettingDataType
                "A_D1Label_10",                                                 // DisplayNameResourceKey
                "A_D1Tooltip_255",                                              // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                0M,                                                             // MinUom
                1000M,                                                          // MaxUom
                true,                                                           // ShowUnits
                0.01M,                                                          // StepUom
                new LinkedUnit(() => MyPodSpeedPodSettings.DisplacementUnit_Any_0000), // LinkedUnit
                null,                                                           // LinkedIsInert
                (DisplacementUnitsOfMeasurement.MillimeterUnit, "A_MilliMeterDisplacement_20", 2), // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Copy of the D0 pattern for the CalibrationSettingD2 key: 0 to 1000 in 0.01 steps, with
        /// the unit linked to DisplacementUnit_Any_0000 and millimeters as the fallback unit. The
        /// third tuple element stays 2 here, matching the 0.01 step as it does for every
        /// displacement setting in this class.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingD2_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingD2,                    // Key
                typeof(float),                                                  // SettingDataType
                "A_D2Label_10",                                                 // DisplayNameResourceKey
                "A_D2Tooltip_255",                                              // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                0M,                                                             // MinUom
                1000M,                                                          // MaxUom
                true,                                                           // ShowUnits
                0.01M,                                                          // StepUom
                new LinkedUnit(() => MyPodSpeedPodSettings.DisplacementUnit_Any_0000), // LinkedUnit
                null,                                                           // LinkedIsInert
                (DisplacementUnitsOfMeasurement.MillimeterUnit, "A_MilliMeterDisplacement_20", 2), // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Displacement setting for the CalibrationSettingDL1 key with the shared D-family values:
        /// MinUom 0, MaxUom 1000, StepUom 0.01, ShowUnits true, and the lambda-linked displacement
        /// unit. A value of 12.345 does not land on the 0.01 grid; how off-grid values are treated
        /// is decided by UnitizedNumericDynamicSettingInfo, not here.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingDL1_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingDL1,                   // Key
                typeof(float),                                                  // SettingDataType
                "A_DL1Label_10",                                                // DisplayNameResourceKey
                "A_DL1Tooltip_255",                                             // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                0M,                                                             // MinUom
                1000M,                                                          // MaxUom
                true,                                                           // ShowUnits
                0.01M,                                                          // StepUom
                new LinkedUnit(() => MyPodSpeedPodSettings.DisplacementUnit_Any_0000), // LinkedUnit
                null,                                                           // LinkedIsInert
                (DisplacementUnitsOfMeasurement.MillimeterUnit, "A_MilliMeterDisplacement_20", 2), // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Same shape as DL1 for the CalibrationSettingDL2 key, with its own label and tooltip
        /// resource keys; both null arguments, DoesNeedConfirmationWhenChanging and LinkedIsInert,
        /// are left unset in the same way as for every other unitized setting here.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingDL2_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingDL2,                   // Key
                typeof(float),                                                  // SettingDataType
                "A_DL2Label_10",                                                // DisplayNameResourceKey
                "A_DL2Tooltip_255",                                             // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                0M,                                                             // MinUom
                1000M,                                                          // MaxUom
                true,                                                           // ShowUnits
                0.01M,                                                          // StepUom
                new LinkedUnit(() => MyPodSpeedPodSettings.DisplacementUnit_Any_0000), // LinkedUnit
                null,                                                           // LinkedIsInert
                (DisplacementUnitsOfMeasurement.MillimeterUnit, "A_MilliMeterDisplacement_20", 2), // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// The only displacement setting here whose MinUom is below zero: -100 to 1000 spans 1100
        /// units, which at the 0.01 step gives 110,000 steps and 110,001 values, against 100,001
        /// for the settings that start at 0. Everything else, the linked unit, the millimeter tuple
        /// with 2 and the alias, matches the other displacement settings.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingDT1_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingDT1,                   // Key
                typeof(float),                                                  // SettingDataType
                "A_DT1Label_10",                                                // DisplayNameResourceKey
                "A_DT1Tooltip_255",                                             // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                -100M,                                                          // MinUom
                1000M,                                                          // MaxUom
                true,                                                           // ShowUnits
                0.01M,                                                          // StepUom
                new LinkedUnit(() => MyPodSpeedPodSettings.DisplacementUnit_Any_0000), // LinkedUnit
                null,                                                           // LinkedIsInert
                (DisplacementUnitsOfMeasurement.MillimeterUnit, "A_MilliMeterDisplacement_20", 2), // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Unlike DT1, this one keeps MinUom at 0, so the two DT settings accept different ranges
        /// even though both otherwise use the same step, unit link and fallback tuple; a negative
        /// value valid for DT1 falls outside this setting's 0 to 1000 range.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingDT2_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingDT2,                   // Key
                typeof(float),                                                  // SettingDataType
                "A_DT2Label_10",                                                // DisplayNameResourceKey
                "A_DT2Tooltip_255",                                             // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                0M,                                                             // MinUom
                1000M,                                                          // MaxUom
                true,                                                           // ShowUnits
                0.01M,                                                          // StepUom
                new LinkedUnit(() => MyPodSpeedPodSettings.DisplacementUnit_Any_0000), // LinkedUnit
                null,                                                           // LinkedIsInert
                (DisplacementUnitsOfMeasurement.MillimeterUnit, "A_MilliMeterDisplacement_20", 2), // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Angle setting from -360 to 360 in 0.1 steps, which gives 7200 steps and 7201 values.
        /// LinkedUnit is null, so no other setting supplies the unit and it stays Degree with the
        /// "A_DegreesUnitSymbol_20" symbol key. The third tuple element is 1, which equals the
        /// single decimal place of the 0.1 step, just as 2 equals the two places of 0.01 in the
        /// displacement settings.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingO1_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingO1,                    // Key
                typeof(float),                                                  // SettingDataType
                "A_O1Label_10",                                                 // DisplayNameResourceKey
                "A_O1Tooltip_255",                                              // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                -360M,                                                          // MinUom
                360M,                                                           // MaxUom
                true,                                                           // ShowUnits
                0.1M,                                                           // StepUom
                null,                                                           // LinkedUnit
                null,                                                           // LinkedIsInert
                (AngleUnitsOfMeasurement.Degree, "A_DegreesUnitSymbol_20", 1),  // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Same range, step and fixed degree unit as O1 for the CalibrationSettingO2 key; the tuple
        /// differs from O1's only in whitespace, so the values are identical.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingO2_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingO2,                    // Key
                typeof(float),                                                  // SettingDataType
                "A_O2Label_10",                                                 // DisplayNameResourceKey
                "A_O2Tooltip_255",                                              // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                -360M,                                                          // MinUom
                360M,                                                           // MaxUom
                true,                                                           // ShowUnits
                0.1M,                                                           // StepUom
                null,                                                           // LinkedUnit
                null,                                                           // LinkedIsInert
                (AngleUnitsOfMeasurement.Degree,"A_DegreesUnitSymbol_20", 1),   // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Angle setting for the CalibrationSettingO3 key with the shared -360 to 360 range and 0.1
        /// step; both ends are symmetric around zero, so a full turn in either direction fits, for
        /// a total span of 720 degrees.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingO3_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingO3,                    // Key
                typeof(float),                                                  // SettingDataType
                "A_O3Label_10",                                                 // DisplayNameResourceKey
                "A_O3Tooltip_255",                                              // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                -360M,                                                          // MinUom
                360M,                                                           // MaxUom
                true,                                                           // ShowUnits
                0.1M,                                                           // StepUom
                null,                                                           // LinkedUnit
                null,                                                           // LinkedIsInert
                (AngleUnitsOfMeasurement.Degree, "A_DegreesUnitSymbol_20", 1),  // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Angle setting for the CalibrationSettingO3T key, identical in range, step, unit and
        /// alias to O3 apart from the key and the label and tooltip resource keys.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingO3T_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingO3T,                   // Key
                typeof(float),                                                  // SettingDataType
                "A_O3TLabel_10",                                                // DisplayNameResourceKey
                "A_O3TTooltip_255",                                             // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                -360M,                                                          // MinUom
                360M,                                                           // MaxUom
                true,                                                           // ShowUnits
                0.1M,                                                           // StepUom
                null,                                                           // LinkedUnit
                null,                                                           // LinkedIsInert
                (AngleUnitsOfMeasurement.Degree, "A_DegreesUnitSymbol_20", 1),  // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );

        /// <summary>
        /// Displacement setting for the CalibrationSettingB0 key using the D-family values, 0 to
        /// 1000 in 0.01 steps with the lambda-linked displacement unit and the millimeter fallback
        /// with 2. It is declared after the four angle settings, and RegisterDefinedSets passes it
        /// last, in the same position. Its alias array evaluates to { "SealScan", "Factory" } like
        /// those of the other unitized settings.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingB0_SealScan_0023 = new
            (
                DynamicSettingInfo.Key.CalibrationSettingB0,                    // Key
                typeof(float),                                                  // SettingDataType
                "A_B0Label_10",                                                 // DisplayNameResourceKey
                "A_B0Tooltip_255",                                              // DisplayNameToolTipResourceKey
                null,                                                           // DoesNeedConfirmationWhenChanging
                null,                                                           // Radius
                null,                                                           // Min
                null,                                                           // Max
                SettingCategory.Factory,                                        // SettingCategory
                0M,                                                             // MinUom
                1000M,                                                          // MaxUom
                true,                                                           // ShowUnits
                0.01M,                                                          // StepUom
                new LinkedUnit(() => MyPodSpeedPodSettings.DisplacementUnit_Any_0000), // LinkedUnit
                null,                                                           // LinkedIsInert
                (DisplacementUnitsOfMeasurement.MillimeterUnit, "A_MilliMeterDisplacement_20", 2), // UnitSettingInfoGetInfoValue
                new string[] { DeviceType.SealScan.ToString(), DynamicSettingGroup.Factory.ToString()} //Alias
            );
    }
}
