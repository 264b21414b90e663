/*
 * Describes the SealScan device's settings as public static descriptor fields and registers each
 * of them with DefinedDynamicSettings. Four enumeration settings (object type, averaging, sample
 * rate and max allowed speed) each store a Byte and map every allowed enum value to a localization
 * key. Twelve factory calibration values are floats held within NumericInfo limits and shown in
 * millimeters or degrees, and one calibration date uses UnixTime32. RegisterDefinedSets passes all
 * seventeen descriptors to DefinedDynamicSettings.Register with DeviceType.Omni and 23u. The
 * static field initializers have run by then, because the method reads the fields.
 */
namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    using System.Collections.Generic;
    using EZMetrology.DataTypes.DateTime;
    using EZMetrology.EZAnything.Data;
    using EZMetrology.EZAnything.Data.Models.EZDevice;
    using EZMetrology.Enums;
    using EZMetrology.EZAnything.Data.DynamicSettings;
    using MyPod.Enums;
    using MyPod.Model.DeviceSettings.SettingInfos;
    using MyPod.Properties;

    /// <summary>
    /// Dynamic setting definitions for the SealScan device.
    /// </summary>
    public class SealScanSettings : IDefineDynamicSettings
    {
        /// <inheritdoc/>
        public void RegisterDefinedSets()
        {
            // The four general settings go into DynamicSettingGroup.Sealscan and the thirteen
            // calibration entries into Sealscan_Calibration, all with the same DeviceType.Omni and
            // 23u pair. A new descriptor field is not registered until a matching Register call is
            // added here. The object type setting offers three SurfaceType choices (Standard,
            // MultiSurface, Translucent), and only those three have a label key in its dictionary.
            DefinedDynamicSettings.Register(MeasurementObjectType_SealScan_0023, DynamicSettingGroup.Sealscan, DeviceType.Omni, 23u);
            // The averaging setting is a Byte-backed enumeration with three Averaging choices:
            // None, FiftyPercent and Percent100. Each choice has its own localization key. If
            // another Averaging member is offered, it needs an entry in the field's dictionary so
            // that it has a label.
            DefinedDynamicSettings.Register(AveragingMethod_SealScan_0023, DynamicSettingGroup.Sealscan, DeviceType.Omni, 23u);
            // The sample rate setting lists nine SensorPodFrequency choices from 50 to 16000. Each
            // step doubles the previous one, except the first, which goes from 50 to 125. Its
            // stored type is Byte, whose range 0 to 255 cannot hold a figure like 16000. The
            // stored byte is therefore the enum value, and those values must stay within a byte.
            // Unlike its neighbours, this field passes four trailing strings, including
            // "Frequency".
            DefinedDynamicSettings.Register(SampleRate_SealScan_0023, DynamicSettingGroup.Sealscan, DeviceType.Omni, 23u);
            // The max allowed speed setting offers four MaxAllowableSpeed choices, None, Low,
            // Medium and High, stored as a Byte. It reuses the same None label key as the
            // averaging setting, so changing that resource text changes both settings.
            DefinedDynamicSettings.Register(MaxAllowedSpeed_SealScan_0023, DynamicSettingGroup.Sealscan, DeviceType.Omni, 23u);

            // The calibration date is the only descriptor here with a date type. Its value type is
            // UnixTime32, and it has no NumericInfo limits or unit information. It is in
            // SettingCategory.Factory and is registered in the calibration group with the numeric
            // constants that follow.
            DefinedDynamicSettings.Register(CalibrationDate_Any_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // D0 is a float limited to -1000 through 1000 in steps of 0.01, which gives 200000
            // steps across its 2000-unit span. Its base unit is millimeter displacement, shown
            // with up to three decimal places. The linked unit is given as a lambda, so
            // SpeedPodSettings.DisplacementUnit_Any_0000 is read only when the delegate is
            // invoked, not while this field initializes.
            DefinedDynamicSettings.Register(CalibrationSettingD0_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // D1 builds its own NumericInfo and UnitizedInfo instances with the same values as D0:
            // -1000 to 1000, step 0.01, millimeters, three decimal places, and the same linked
            // displacement unit. The limits are not shared, so changing them for all D constants
            // means editing each field.
            DefinedDynamicSettings.Register(CalibrationSettingD1_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // D2 repeats the D0 limits and the millimeter unit setup, including the deferred link
            // to SpeedPodSettings.DisplacementUnit_Any_0000. A value such as 999.99 is accepted,
            // while 1000.01 is outside MaxValue.
            DefinedDynamicSettings.Register(CalibrationSettingD2_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // DL1 is another millimeter-based float constant with the same -1000 to 1000 range and
            // 0.01 increment as D0. It follows the displacement unit selected through the linked
            // SpeedPodSettings setting.
            DefinedDynamicSettings.Register(CalibrationSettingDL1_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // DL2 has the same numeric limits and linked millimeter unit as DL1. It uses its own
            // formula variable, D_DL2, and its own label and tooltip keys.
            DefinedDynamicSettings.Register(CalibrationSettingDL2_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // DT1 uses the same -1000 to 1000 range, 0.01 step and linked millimeter base unit as
            // the D constants. It is registered in the calibration group under the same Omni and
            // 23u pair.
            DefinedDynamicSettings.Register(CalibrationSettingDT1_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // DT2 mirrors DT1 in range, increment and unit linkage. Its formula variable is D_DT2.
            DefinedDynamicSettings.Register(CalibrationSettingDT2_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // O1 is an angle, not a displacement. Its float range is -360 to 360 degrees with a
            // 0.1 step, which is 7200 steps across a 720-degree span. Its UnitizedInfo sets only
            // the Degree base unit and three decimal places. It has no LinkedUnit, so it does not
            // follow the displacement unit choice that the millimeter constants link to.
            DefinedDynamicSettings.Register(CalibrationSettingO1_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // O2 shares O1's degree range of -360 to 360, its 0.1 increment and its missing
            // LinkedUnit. Editing these limits for one angle constant leaves the others unchanged,
            // because each field creates its own NumericInfo.
            DefinedDynamicSettings.Register(CalibrationSettingO2_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // O3 is the third angle constant. Like O1 and O2, it is limited to ±360 degrees in 0.1
            // steps, with the degree base unit shown to three decimal places.
            DefinedDynamicSettings.Register(CalibrationSettingO3_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // O3T is the fourth angle constant. It uses the same degree limits as O1 through O3,
            // and its own formula variable, D_O3T.
            DefinedDynamicSettings.Register(CalibrationSettingO3T_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
            // B0 is the last registration. Despite its different prefix, it uses the displacement
            // setup rather than the angle setup: -1000 to 1000 in 0.01 steps, a millimeter base
            // unit with three decimal places, and the deferred link to
            // SpeedPodSettings.DisplacementUnit_Any_0000.
            DefinedDynamicSettings.Register(CalibrationSettingB0_SealScan_0023, DynamicSettingGroup.Sealscan_Calibration, DeviceType.Omni, 23u);
        }

        /// <summary>
        /// This is a setting for the type of measured object.
        /// </summary>
        public static EnumerationDynamicSettingInfo MeasurementObjectType_SealScan_0023 = new EnumerationDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.S_ObjectType,
            EZMetrology.Enums.DataTypeEnum.ToType(EZMetrology.Enums.DataType.Byte),
            typeof(SurfaceType),
            nameof(strings.A_ObjectType_30),
            nameof(strings.A_ObjectTypeToolTip_255),
            null,
            null,
            SettingCategory.General,
            new Dictionary<System.Enum, string>
            {
                { SurfaceType.Standard, nameof(strings.A_Standard_20) },
                { SurfaceType.MultiSurface, nameof(strings.A_MultiSurface_20) },
            { SurfaceType.Translucent, nameof(strings.A_Translucent_20) }
        },
        "Object Type", "SealScan", "General");

        /// <summary>
        /// This is a setting for the averaging method.
        /// </summary>
        public static EnumerationDynamicSettingInfo AveragingMethod_SealScan_0023 = new EnumerationDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.S_Averaging,
            EZMetrology.Enums.DataTypeEnum.ToType(EZMetrology.Enums.DataType.Byte),
            typeof(Averaging),
            nameof(strings.A_AveragingMethod_20),
            nameof(strings.A_AveragingMethodTooltip_255),
            null,
            null,
            SettingCategory.General,
            new Dictionary<System.Enum, string>
            {
                { Averaging.None, nameof(strings.A_NoneLabel_20) },
                { Averaging.FiftyPercent, nameof(strings.A_FiftyPercentLabel_30) },
                { Averaging.Percent100, nameof(strings.A_HundredPercent_30) }
            },
        "Averaging", "SealScan", "General");

        /// <summary>
        /// This is a setting for Sample Rate.
        /// </summary>
        public static EnumerationDynamicSettingInfo SampleRate_SealScan_0023 = new EnumerationDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.S_SampleRate,
            EZMetrology.Enums.DataTypeEnum.ToType(EZMetrology.Enums.DataType.Byte),
            typeof(SensorPodFrequency),
            nameof(strings.A_SampleRate_30),
            nameof(strings.A_SampleRateTooltip_255),
            null,
            null,
            SettingCategory.General,
            new Dictionary<System.Enum, string>
            {
                { SensorPodFrequency._50HTZ, nameof(strings.A_50HTZ_20) },
                { SensorPodFrequency._125HTZ, nameof(strings.A_125HTZ_20) },
                { SensorPodFrequency._250HTZ, nameof(strings.A_250HTZ_20) },
                { SensorPodFrequency._500HTZ, nameof(strings.A_500HTZ_20) },
                { SensorPodFrequency._1000HTZ, nameof(strings.A_1000HTZ_20) },
                { SensorPodFrequency._2000HTZ, nameof(strings.A_2000HTZ_20) },
                { SensorPodFrequency._4000HTZ, nameof(strings.A_4000HTZ_20) },
                { SensorPodFrequency._8000HTZ, nameof(strings.A_8000HTZ_20) },
                { SensorPodFrequency._16000HTZ, nameof(strings.A_16000HTZ_20) }
            },
            "Sample Rate", "Frequency", "SealScan", "General");

        /// <summary>
        /// This is a setting for the maximum allowed speed.
        /// </summary>
        public static EnumerationDynamicSettingInfo MaxAllowedSpeed_SealScan_0023 = new EnumerationDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.S_MaxAllowableSpeed,
            EZMetrology.Enums.DataTypeEnum.ToType(EZMetrology.Enums.DataType.Byte),
            typeof(MaxAllowableSpeed),
            nameof(strings.A_MaxAllowableSpeed_30),
            "A_MaxAllowableSpeedTooltip_255",
            null,
            null,
            SettingCategory.General,
            new Dictionary<System.Enum, string>
            {
                { MaxAllowableSpeed.None, nameof(strings.A_NoneLabel_20) },
                { MaxAllowableSpeed.Low, nameof(strings.A_LowLabel_20) },
                { MaxAllowableSpeed.Medium, nameof(strings.A_MediumLabel_20) },
                { MaxAllowableSpeed.High, nameof(strings.A_HighLabel_20) },
            },
        "Max Allowed Speed", "SealScan", "General");

        /// <summary>
        /// Defining Date of Calibration.
        /// </summary>
        public static DateTimeDynamicSettingInfo CalibrationDate_Any_0023 = new DateTimeDynamicSettingInfo(
           DynamicSettingInfoConstants.FormulaVariables.D_CalibrationDate, typeof(UnixTime32), nameof(strings.A_CalibrationDate_255), nameof(strings.A_CalibrationDateToolTip_255), null, null,
            SettingCategory.Factory, "Factory");

        /// <summary>
        /// Defining Calibration D0
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingD0_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_D0, typeof(float), nameof(strings.A_D0Label_10), nameof(strings.A_D0Tooltip_255), null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = (decimal)0.01,
            },
            unitizedInfo: new UnitizedInfo()
            {
                LinkedUnit = new LinkedUnit(() => SpeedPodSettings.DisplacementUnit_Any_0000),
                BaseUnit = DisplacementUnitsOfMeasurement.MillimeterDisplacement,
                BaseUnitLocalizationKey = nameof(strings.A_MilliMeterDisplacement_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "D0");

        /// <summary>
        /// Defining Calibration D1
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingD1_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_D1, typeof(float), nameof(strings.A_D1Label_10), nameof(strings.A_D1Tooltip_255), null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = (decimal)0.01,
            },
            unitizedInfo: new UnitizedInfo()
            {
                LinkedUnit = new LinkedUnit(() => SpeedPodSettings.DisplacementUnit_Any_0000),
                BaseUnit = DisplacementUnitsOfMeasurement.MillimeterDisplacement,
                BaseUnitLocalizationKey = nameof(strings.A_MilliMeterDisplacement_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "D1");

        /// <summary>
        /// Defining Calibration D2
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingD2_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_D2, typeof(float), nameof(strings.A_D2Label_10), nameof(strings.A_D2Tooltip_255), null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = (decimal)0.01,
            },
            unitizedInfo: new UnitizedInfo()
            {
                LinkedUnit = new LinkedUnit(() => SpeedPodSettings.DisplacementUnit_Any_0000),
                BaseUnit = DisplacementUnitsOfMeasurement.MillimeterDisplacement,
                BaseUnitLocalizationKey = nameof(strings.A_MilliMeterDisplacement_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "D2");

        /// <summary>
        /// Defining Calibration DL1
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingDL1_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_DL1, typeof(float), nameof(strings.A_DL1Label_10), nameof(strings.A_DL1Tooltip_255), null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = (decimal)0.01,
            },
            unitizedInfo: new UnitizedInfo()
            {
                LinkedUnit = new LinkedUnit(() => SpeedPodSettings.DisplacementUnit_Any_0000),
                BaseUnit = DisplacementUnitsOfMeasurement.MillimeterDisplacement,
                BaseUnitLocalizationKey = nameof(strings.A_MilliMeterDisplacement_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "DL1");

        /// <summary>
        /// Defining Calibration DL2
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingDL2_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_DL2, typeof(float), nameof(strings.A_DL2Label_10), nameof(strings.A_DL2Tooltip_255), null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = (decimal)0.01,
            },
            unitizedInfo: new UnitizedInfo()
            {
                LinkedUnit = new LinkedUnit(() => SpeedPodSettings.DisplacementUnit_Any_0000),
                BaseUnit = DisplacementUnitsOfMeasurement.MillimeterDisplacement,
                BaseUnitLocalizationKey = nameof(strings.A_MilliMeterDisplacement_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "DL2");

        /// <summary>
        /// Defining Calibration DT1
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingDT1_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_DT1, typeof(float), nameof(strings.A_DT1Label_10), "A_DT1Tooltip_255", null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = (decimal)0.01,
            },
            unitizedInfo: new UnitizedInfo()
            {
                LinkedUnit = new LinkedUnit(() => SpeedPodSettings.DisplacementUnit_Any_0000),
                BaseUnit = DisplacementUnitsOfMeasurement.MillimeterDisplacement,
                BaseUnitLocalizationKey = nameof(strings.A_MilliMeterDisplacement_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "DT1");

        /// <summary>
        /// Defining Calibration DT2
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingDT2_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_DT2, typeof(float), nameof(strings.A_DT2Label_10), "A_DT2Tooltip_255", null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = (decimal)0.01,
            },
            unitizedInfo: new UnitizedInfo()
            {
                LinkedUnit = new LinkedUnit(() => SpeedPodSettings.DisplacementUnit_Any_0000),
                BaseUnit = DisplacementUnitsOfMeasurement.MillimeterDisplacement,
                BaseUnitLocalizationKey = nameof(strings.A_MilliMeterDisplacement_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "DT2");

        /// <summary>
        /// Defining Calibration O1
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingO1_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_O1, typeof(float), nameof(strings.A_O1Label_10), nameof(strings.A_O1Tooltip_255), null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -360,
                MaxValue = 360,
                AllowDecimal = true,
                IncrementValue = (decimal)0.1,
            },
            unitizedInfo: new UnitizedInfo()
            {
                BaseUnit = AngleUnitsOfMeasurement.Degree,
                BaseUnitLocalizationKey = nameof(strings.A_DegreesUnitSymbol_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "O1");

        /// <summary>
        /// Defining Calibration O2
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingO2_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_O2, typeof(float), nameof(strings.A_O2Label_10), nameof(strings.A_O2Tooltip_255), null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -360,
                MaxValue = 360,
                AllowDecimal = true,
                IncrementValue = (decimal)0.1,
            },
            unitizedInfo: new UnitizedInfo()
            {
                BaseUnit = AngleUnitsOfMeasurement.Degree,
                BaseUnitLocalizationKey = nameof(strings.A_DegreesUnitSymbol_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "O2");

        /// <summary>
        /// Defining Calibration O3
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingO3_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_O3, typeof(float), nameof(strings.A_O3Label_10), nameof(strings.A_O3Tooltip_255), null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -360,
                MaxValue = 360,
                AllowDecimal = true,
                IncrementValue = (decimal)0.1,
            },
            unitizedInfo: new UnitizedInfo()
            {
                BaseUnit = AngleUnitsOfMeasurement.Degree,
                BaseUnitLocalizationKey = nameof(strings.A_DegreesUnitSymbol_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "O3");

        /// <summary>
        /// Defining Calibration O3T
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingO3T_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_O3T, typeof(float), nameof(strings.A_O3TLabel_10), "A_O3TTooltip_255", null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -360,
                MaxValue = 360,
                AllowDecimal = true,
                IncrementValue = (decimal)0.1,
            },
            unitizedInfo: new UnitizedInfo()
            {
                BaseUnit = AngleUnitsOfMeasurement.Degree,
                BaseUnitLocalizationKey = nameof(strings.A_DegreesUnitSymbol_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "O3T");

        /// <summary>
        /// Defining Calibration B0
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CalibrationSettingB0_SealScan_0023 = new UnitizedNumericDynamicSettingInfo(
            DynamicSettingInfoConstants.FormulaVariables.D_B0, typeof(float), nameof(strings.A_B0Label_10), "A_B0Tooltip_255", null, null, SettingCategory.Factory, new NumericInfo()
            {
                MinValue = -1000,
                MaxValue = 1000,
                AllowDecimal = true,
                IncrementValue = (decimal)0.01,
            },
            unitizedInfo: new UnitizedInfo()
            {
                LinkedUnit = new LinkedUnit(() => SpeedPodSettings.DisplacementUnit_Any_0000),
                BaseUnit = DisplacementUnitsOfMeasurement.MillimeterDisplacement,
                BaseUnitLocalizationKey = nameof(strings.A_MilliMeterDisplacement_20),
                BaseUnitAllowedDecimalPlaces = 3,
            }, "SealScan", "Factory", "B0");
    }
}
