/*
 * Declares the catalogue of device settings as static descriptor fields on a partial class. Each
 * field builds a setting info object from a numeric key, a value type, string identifiers for its
 * name and tooltip, a UI category, search tags and, where relevant, ranges, step sizes, valid
 * enumeration values, display units and links to other settings. Every link is a lambda that
 * returns another descriptor, so the reference is read when the lambda runs, not while the static
 * fields are being initialized; this lets a field point at one declared further down or in another
 * class. Several groups appear twice with the same keys and string identifiers and differ only in
 * which module-enable flag their links name, for example the door angle settings ending in _0014
 * and those ending in _0024. The only executable logic is the two unit-conversion lambdas on
 * SpeedUnits_Any_0000 and DisplacementUnit_Any_0000. Other settings reach that logic by naming
 * these descriptors through LinkedUnit.
 */
using EZMetrology.DataTypes.DateTime;
using EZMetrology.DataTypes.Enum;
using EZMetrology.Enums;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Utils;
using EZMetrology.Utilities;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
  internal partial class MyPodSpeedPodSettings : IDefineDynamicSettings
  {
    //====================== Speed Pod

    //+++++++++++++++++++++++++++ closing speed mode settings    
    public static BooleanDynamicSettingInfo SpeedModeEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x0032,
        typeof(Boolean),
        "",
        "",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        tags: new string[] { "Speed" }
        );

    /// <summary>
    /// Selected speed unit, stored as a UEnum32 enumeration over SpeedUnitsOfMeasurement. Many
    /// descriptors name it through LinkedUnit, including the closing speed tolerances,
    /// SelfClosingLimit, the friction and spring values and both tolerance tables, so changing its
    /// valid values or its conversion affects all of them. Each valid value pairs a label
    /// identifier with an integer: 0 for MillimetersPerSecond and DegreesPerSecond, 2 for
    /// FeetPerSecond and 3 for MetersPerSecond. The conversion lambda takes a value, a radius in
    /// millimetres and the source and target units.
    /// </summary>
    public static UnitEnumerationDynamicSettingInfo SpeedUnits_Any_0000 = new UnitEnumerationDynamicSettingInfo(
        0x000F,
        DataTypeEnum.ToType(DataType.UEnum32),
        typeof(SpeedUnitsOfMeasurement),
        "A_SpeedColumnHeader_30",
        "A_SpeedUnitsSettingTooltip_255",
        tags: new string[] { "Units", "Speed" },
        validValues: new Dictionary<Enum, (string, int)>() { { SpeedUnitsOfMeasurement.MillimetersPerSecond, ("A_MMPerSecond_20", 00) }, { SpeedUnitsOfMeasurement.FeetPerSecond, ("A_FTPerSecond_20", 2) }, { SpeedUnitsOfMeasurement.MetersPerSecond, ("A_MPerSecond_20", 3) }, { SpeedUnitsOfMeasurement.DegreesPerSecond, ("A_DegreesPerSecond_20", 00) } },
        conversionFunction: (value, radiusMM, fromUnit, toUnit) =>
        {
          // Divides the radius by 1000 to turn millimetres into metres before it reaches the
          // converter. For example, a 750 mm radius becomes 0.75. The unit set mixes
          // DegreesPerSecond with linear speeds, and relating the two needs a radius, so both
          // converter calls below receive it.
          var radiusM = Convert.ToDouble((radiusMM / 1000));
          // Casts the untyped unit arguments to SpeedUnitsOfMeasurement so that the Converter
          // calls get the enum they expect. The two casts are independent, so a same-unit request
          // still goes through both converter steps.
          var fromUnit_ = (SpeedUnitsOfMeasurement)fromUnit;
          var toUnit_ = (SpeedUnitsOfMeasurement)toUnit;
          // Converts in two stages: first from the source unit into the converter's base unit,
          // then from that base value into the target unit. Both stages get the same pi literal
          // and the same radiusM, so converting A to B and back uses matching factors. The final
          // Convert.ToDecimal on a double throws OverflowException if the result is NaN, infinite
          // or beyond decimal range, and keeps at most 15 significant digits.
          return Convert.ToDecimal(Converter.ConvertAngularSpeedUnits(Converter.ConvertAngularSpeedUnitsToBase(Convert.ToDouble(value), fromUnit_, 3.1415926535, radiusM), toUnit_, 3.1415926535, radiusM));
        });

    /// <summary>
    /// Selected displacement unit, a UEnum32 enumeration over DisplacementUnitsOfMeasurement with
    /// three valid values: Millimeters paired with 1, Meters with 3 and Inches with 2. In C# the
    /// literal 01 is simply 1, because a leading zero does not make it octal.
    /// SingleMMTSigma_Any_0000 and the displacement column of both tolerance-table unit maps name
    /// this setting through LinkedUnit.
    /// </summary>
    public static UnitEnumerationDynamicSettingInfo DisplacementUnit_Any_0000 = new UnitEnumerationDynamicSettingInfo(
        0x0010,
        DataTypeEnum.ToType(DataType.UEnum32),
        typeof(DisplacementUnitsOfMeasurement),
        "A_DisplacementUnitsSettingName_255",
        "A_DisplacementUnitsSettingTooltip_255",
        tags: new string[] { "Units", "Displacement" },
        validValues: new Dictionary<Enum, (string, int)>() { { DisplacementUnitsOfMeasurement.Millimeters, ("A_MilliMeterDisplacement_20", 01) }, { DisplacementUnitsOfMeasurement.Meters, ("A_MeterDisplacement_20", 3) }, { DisplacementUnitsOfMeasurement.Inches, ("A_Inch_20", 2) } },
        conversionFunction: (value, radius, fromUnit, toUnit) =>
        {
          // The radius parameter is never read in this lambda, so displacement conversion does not
          // depend on the door radius. Only the casts to DisplacementUnitsOfMeasurement are needed
          // before the converter is called.
          var fromUnit_ = (DisplacementUnitsOfMeasurement)fromUnit;
          var toUnit_ = (DisplacementUnitsOfMeasurement)toUnit;
          // Uses the same two-stage path as the speed conversion: the value goes into the base
          // displacement unit, then into the target unit. Convert.ToDecimal throws
          // OverflowException when the double result is NaN, infinite or outside decimal range.
          return Convert.ToDecimal(Converter.ConvertDisplacementUnits(Converter.ConvertDisplacementUnitsToBase(Convert.ToDouble(value), fromUnit_), toUnit_));
        });

    /// <summary>
    /// Measurement angle stored as Single. The limits span the full decimal range, so although
    /// useMinMax is true, the practical bound is what a Single can hold. The step of 1 makes each
    /// increment a whole unit. Its tooltip identifier is shared with
    /// MeasurementAngleEnabled_Any_0000 below.
    /// </summary>
    public static NumericDynamicSettingInfo MeasurementAngle_Any_0000 = new NumericDynamicSettingInfo(
        0x000D,
        typeof(Single),
        "A_MeasurementAngle_255",
        "A_MeasurementAngleToolTip_255",
        minValue: decimal.MinValue,
        maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 1M,
        tags: new string[] { "Angle" });

    /// <summary>
    /// Boolean flag at key 0x000E, placed one key after MeasurementAngle_Any_0000 (0x000D). It has
    /// no links of its own.
    /// </summary>
    public static BooleanDynamicSettingInfo MeasurementAngleEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x000E,
        typeof(Boolean),
        "A_MeasurementAngleEnabled_255",
        "A_MeasurementAngleToolTip_255",
        tags: new string[] { "Angle" });

    /// <summary>
    /// Boolean at key 0x004C. FramelessWindowSensitivity_SpeedPod_0026 below uses the same key
    /// 0x004C but describes it as a three-value enumeration (Off, Less, More). Anything that looks
    /// up a setting by key has to pick between these two by some other means.
    /// </summary>
    public static BooleanDynamicSettingInfo FramelessWindowEnabled_Any_0007 = new BooleanDynamicSettingInfo(
        0x004C,
        typeof(Boolean),
        "A_FramelessWindowEnabled_255",
        "A_FramelessWindowEnabledToolTip_255",
        tags: new string[] { "Window", "Frame" });

    /// <summary>
    /// Three-level sensitivity stored as UEnum32, sharing key 0x004C with
    /// FramelessWindowEnabled_Any_0007. Its tags include "General", which the boolean variant does
    /// not carry.
    /// </summary>
    public static EnumerationDynamicSettingInfo FramelessWindowSensitivity_SpeedPod_0026 = new EnumerationDynamicSettingInfo(
        0x004C,
        DataTypeEnum.ToType(DataType.UEnum32),
        typeof(FramelessWindowSensitivity),
        "A_FramelessWindowSensitivity_30",
        "A_FramelessWindowSensitivityToolTip_255",
        tags: new String[] { "Window", "Sensitivity", "General" },
        validValues: new Dictionary<Enum, String>() { { FramelessWindowSensitivity.Off, "A_SensitivityOff_20" }, { FramelessWindowSensitivity.Less, "A_SensitivityLess_20" }, { FramelessWindowSensitivity.More, "A_SensitivityMore_20" } });

    /// <summary>
    /// Both the enabled link and the inert link point at CSVModuleEnabled_Any_0008 on
    /// MyPodGenericSettings, a different class. Because the lambda defers that read, the other
    /// class's static fields need not exist yet when this descriptor is built. Both links pass
    /// false as their flag.
    /// </summary>
    public static BooleanDynamicSettingInfo SaveMeasurementsCSV_Any_0008 = new BooleanDynamicSettingInfo(
        0x004E,
        typeof(Boolean),
        "A_SaveMeasurementsCSV_255",
        "A_SaveMeasurementsCSVToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => MyPodGenericSettings.CSVModuleEnabled_Any_0008, false),
        inertLinkInfo: new LinkedIsInert(() => MyPodGenericSettings.CSVModuleEnabled_Any_0008, false),
        tags: new string[] { "Measurement", "CSV", "Save", "SD" });

    /// <summary>
    /// The inert link names WindowModuleEnabled_Any_0008, which is declared near the end of this
    /// file. Static field initializers run in textual order within a file, so a direct reference
    /// here would read null. The lambda postpones the read until the link is evaluated.
    /// </summary>
    public static BooleanDynamicSettingInfo WindowShakeToleranceEnabled_Any_0016 = new BooleanDynamicSettingInfo(
        0x0065,
        typeof(Boolean),
        "A_WindowShakeToleranceEnabled_255",
        "A_WindowShakeToleranceEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
        tags: new string[] { "Door Angle", "Tolerance" });

    /// <summary>
    /// Door speed uncertainty shown in the unit chosen by SpeedUnits_Any_0000, with millimetres per
    /// second as the default display unit. Its enabled link names
    /// DoorSpeedUncertainityEnabled_Any_0014, which is declared just after it. That forward
    /// reference works only because the link is a lambda. The value range is 0 to 360 in steps of
    /// 0.1.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo DoorSpeedUncertainity_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0064,
        valueType: typeof(Single),
        name: "A_DSUncertainity_255",
        tooltip: "A_DSUncertainityToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => DoorSpeedUncertainityEnabled_Any_0014, false),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 0),
        settingsCategory: SettingCategory.General,
        minValue: 0M, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        tags: new String[] { "Door Speed", "Uncertainity" });

    /// <summary>
    /// Boolean at key 0x005B. DoorSpeedUncertainity_Any_0014 above uses it as its enabled link.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorSpeedUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        0x005B,
        typeof(Boolean),
        "A_DoorSpeedUncertainityEnabled_255",
        "A_DoorSpeedUncertainityEnabledToolTip_255",
        tags: new string[] { "Door Speed", "Uncertainity" });

    /// <summary>
    /// Self-closing speed limit in the linked speed unit, ranging from 0 to 9999 in steps of 0.1.
    /// Unlike most tolerance-style values in this file, it has no enabled link and no inert link.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo SelfClosingLimit_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0063,
        valueType: typeof(Single),
        name: "A_SelfClosingLimit_20",
        tooltip: "A_SelfClosingLimitToolTip_255",
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        settingsCategory: SettingCategory.General,
        minValue: 0M, maxValue: 9999,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        tags: new String[] { "Door Closing" });

    /// <summary>
    /// Inertial sample frequency at key 0x0070, with seven valid values from 25 Hz to 1600 Hz, each
    /// double the previous one. No settingsCategory is passed. InertialFrequency_Any_0000 in the
    /// factory region uses the same enumeration type and values but key 0x03EC.
    /// </summary>
    public static EnumerationDynamicSettingInfo InertialFrequency_Any_0018 = new EnumerationDynamicSettingInfo(
      0x0070,
      DataTypeEnum.ToType(DataType.UEnum32),
      typeof(GyroAndAccelFrequencies),
      name: "A_InertialFrequency_255",
      tooltip: "A_InertialFrequencyToolTip_255",
      validValues: new Dictionary<Enum, String>() { { GyroAndAccelFrequencies._25_HZ, "A_25HTZ_20" }, { GyroAndAccelFrequencies._50_HZ, "A_50HTZ_20" }, { GyroAndAccelFrequencies._100_HZ, "A_100HTZ_20" }, { GyroAndAccelFrequencies._200_HZ, "A_200HTZ_20" }, { GyroAndAccelFrequencies._400_HZ, "A_400HTZ_20" }, { GyroAndAccelFrequencies._800_HZ, "A_800HTZ_20" }, { GyroAndAccelFrequencies._1600_HZ, "A_1600HTZ_20" } },
      tags: new String[] { "Frequency", "Inertial", "Gyro", "Accel" });

    /// <summary>
    /// Byte-typed count limited to 1 through 255, which matches the top of the byte range.
    /// useMinMax is not passed here, so the constructor's default decides whether these limits are
    /// applied.
    /// </summary>
    public static NumericDynamicSettingInfo GapCount_Any_0021 = new NumericDynamicSettingInfo(
        key: 0x0071,
        valueType: typeof(Byte),
        name: "A_GapCount_30",
        tooltip: "A_GapCountToolTip_255",
        minValue: 1, maxValue: 255,
        incrementValue: 1,
        tags: new String[] { "Gap Count", "MultiGap Mode", "Gneral" });

    /// <summary>
    /// Angle in the Advanced category with a default display of degrees. The minimum of 0.1 keeps
    /// zero out of range, so a zero angle cannot be entered through these limits. No linkedUnit is
    /// given, unlike the speed-based settings.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo SpeedAngle_Any_0000 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0013,
        valueType: typeof(Single),
        name: "A_SpeedAngle_255",
        tooltip: "A_SpeedAngleToolTip_255",
        settingsCategory: SettingCategory.Advanced,
        minValue: 0.1M, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 1),
        tags: new String[] { "Angle" });

    /// <summary>
    /// Inert-linked to UniversalHingeModuleEnabled_SpeedPod_0024 with the flag true. Every other
    /// LinkedIsInert and LinkedIsEnabled in this file passes false, so this link uses the opposite
    /// polarity.
    /// </summary>
    public static BooleanDynamicSettingInfo VerticalHingeGeometry_Any_0000 = new BooleanDynamicSettingInfo(
        key: 0x0047,
        valueType: typeof(Boolean),
        name: "A_VerticalHingeGeometry_255",
        tooltip: "A_VerticalHingeGeometryToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => UniversalHingeModuleEnabled_SpeedPod_0024, true),
        settingsCategory: SettingCategory.Advanced,
        tags: new string[] { "Window", "Closing Speed", "Door", "Universal Hinge" });

    #region Window Mode

    /// <summary>
    /// The key is written in decimal here; 51 is 0x33, one above the 0x0032 used by the closing
    /// speed mode flags. Like the other window settings, it is inert-linked to
    /// WindowModuleEnabled_Any_0008.
    /// </summary>
    public static BooleanDynamicSettingInfo WindowModeEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        key: 51,
        valueType: typeof(Boolean),
        name: "A_WindowModeEnabled_255",
        tooltip: "A_WindowModeEnabledTooltip_255",
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
        settingsCategory: SettingCategory.WindowMode,
        tags: new string[] { "Window" });

    /// <summary>
    /// Window mode engineering flag at key 0x004A, inert-linked to the window module flag in the
    /// same way as WindowModeEnabled_Any_0000.
    /// </summary>
    public static BooleanDynamicSettingInfo WindowModeEngineering_Any_0000 = new BooleanDynamicSettingInfo(
        key: 0x004A,
        valueType: typeof(Boolean),
        name: "A_WindowModeEngineerEnabled_255",
        tooltip: "A_WindowModeEngineerToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
        settingsCategory: SettingCategory.WindowMode,
        tags: new string[] { "Window" });

    /// <summary>
    /// Two-dimensional float table for window tolerances. The inert link uses an overload that also
    /// carries a value of the setting's own type, here an empty 0x0 float array matching Single[,].
    /// The radius comes from CSDoorRadius_Any_0000 in the closing speed region. unitsByTypes gives
    /// one entry per unit family, speed and displacement, each holding a default unit, the
    /// LinkedUnit to follow, a label identifier and a zero integer, so table values can be carried
    /// in either family. Warning and tolerance start with lower 9999 and upper 0, the ends of the
    /// 0..9999 range used by the closing speed tolerances.
    /// </summary>
    public static SpeedDependenceToleranceTableSettingInfo WindowTolerances_Any_0000 = new SpeedDependenceToleranceTableSettingInfo(
        key: 0x0038, //56
        valueType: typeof(Single[,]), //float[,]
        name: "A_WindowTolerances_255",
        tooltip: "A_WindowTolerancesToolTip_255",
        enabledLinkInfo: null,
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, new float[0, 0], false),
        linkedRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000M),
        settingsCategory: SettingCategory.WindowMode,
        lowerWarningValue: 9999M, upperWarningValue: 0M, incrementWarning: 1M,
        lowerToleranceValue: 9999M, upperToleranceValue: 0M, incrementTolerance: 1M,
        unitsByTypes: new Dictionary<Type, (Enum, LinkedUnit, string, int)>()
        {
            { typeof(SpeedUnitsOfMeasurement),        (SpeedUnitsOfMeasurement.MillimetersPerSecond, new LinkedUnit(() => SpeedUnits_Any_0000), "A_MMPerSecond_20", default) },
            { typeof(DisplacementUnitsOfMeasurement), (DisplacementUnitsOfMeasurement.Millimeters, new LinkedUnit(() => DisplacementUnit_Any_0000), "A_MilliMeterDisplacement_20", default) },
        },
        tags: new string[] { "Window" });

    /// <summary>
    /// Window radius at key 0x0001, ranging from 0.01 to 2000 in steps of 0.01, with a default
    /// display in millimetres. It has no linkedUnit, and WindowTolerances_Any_0000 takes its radius
    /// from CSDoorRadius_Any_0000 instead of from this setting.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo WindowRadius_0000 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0001,
        valueType: typeof(Single),
        name: "A_WindowRadius_20",
        tooltip: "A_WindowRadiusTooltip_255",
        settingsCategory: SettingCategory.WindowMode,
        minValue: 0.01M, maxValue: 2000,
        useMinMax: true,
        incrementValue: 0.01M,
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
        defaultDisplayUnits: (default(LengthUnitsOfMeasurement), "A_MilliMeterDisplacement_20", 00),
        tags: new String[] { "Window" });

    /// <summary>
    /// Byte count of window readings, limited to 0 through 30. useMinMax is not passed, so the
    /// constructor default decides whether the limits apply. CSMaxNumberOfReadings_Any_0000 at key
    /// 0x0044 has the same range for closing speed.
    /// </summary>
    public static NumericDynamicSettingInfo WPMaxNumberOfReadings_Any_0000 = new NumericDynamicSettingInfo(
        key: 0x0041,
        valueType: typeof(Byte),
        name: "A_WindowMaxNumReadings_255",
        tooltip: "A_WindowMaxNumReadingsTooltip_255",
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
        settingsCategory: SettingCategory.WindowMode,
        minValue: 0, maxValue: 30,
        incrementValue: 1,
        tags: new String[] { "Window" });

    /// <summary>
    /// Sigma value in the displacement unit chosen by DisplacementUnit_Any_0000, ranging from 0 to
    /// 9999 in steps of 0.1. Its enabled link names WindowShakeUncertainityEnabled_Any_0014 at key
    /// 0x0066, not the _0016 variant at key 0x006D.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo SingleMMTSigma_Any_0000 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0042,
        valueType: typeof(Single),
        name: "A_SingleMMTSigma_255",
        tooltip: "A_SingleMMTSigmaToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => WindowShakeUncertainityEnabled_Any_0014, false),
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
        settingsCategory: SettingCategory.WindowMode,
        minValue: 0, maxValue: 9999,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (DisplacementUnitsOfMeasurement.Millimeters, "A_MilliMeterDisplacement_20", 01),
        linkedUnit: new LinkedUnit(() => DisplacementUnit_Any_0000),
        tags: new String[] { "Window" });

    /// <summary>
    /// Window shake uncertainty flag at key 0x0066. The same key also appears on
    /// DoorAngleModeEnabled_Any_0016 and DoorAngleModeEnabled_Any_0024. Its name and tooltip
    /// identifiers are identical to those of WindowShakeUncertainityEnabled_Any_0016.
    /// </summary>
    public static BooleanDynamicSettingInfo WindowShakeUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x0066,
        valueType: typeof(Boolean),
        name: "A_WindowShakeUncertainityEnabled_255",
        tooltip: "A_WindowShakeUncertainityEnabledTooltip_255",
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
        settingsCategory: SettingCategory.WindowMode,
        tags: new String[] { "Window" });

    /// <summary>
    /// Same string identifiers, category and inert link as the _0014 flag above, but at key 0x006D.
    /// No other descriptor in this file links to this variant.
    /// </summary>
    public static BooleanDynamicSettingInfo WindowShakeUncertainityEnabled_Any_0016 = new BooleanDynamicSettingInfo(
        key: 0x006D,
        valueType: typeof(Boolean),
        name: "A_WindowShakeUncertainityEnabled_255",
        tooltip: "A_WindowShakeUncertainityEnabledTooltip_255",
        inertLinkInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
        settingsCategory: SettingCategory.WindowMode,
        tags: new String[] { "Window" });

    #endregion +++++++++++++++    

    /// <summary>
    /// Shares key 0x0032 and the ClosingSpeedMode category with SpeedModeEnabled_Any_0000 at the
    /// top of the class. The two differ in their string identifiers and tags.
    /// </summary>
    public static BooleanDynamicSettingInfo CSClosingSpeedModeEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x0032,
        typeof(Boolean),
        "A_CsClosingSpeedModeEnabled_255",
        "A_CsClosingSpeedModeEnabledToolTip_255",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        tags: new string[] { "Closing Speed" });

    #region Closing Speed Mode        

    /// <summary>
    /// Door radius from 1 to 2000 in steps of 0.1, with a default display in millimetres. Every
    /// LinkedRadius in this file names this setting: the four closing speed tolerance and warning
    /// values, the gap tolerance, the window tolerance table and both friction tolerance tables.
    /// The minimum of 1 keeps the radius nonzero.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo CSDoorRadius_Any_0000 = new UnitizedNumericDynamicSettingInfo(
        0x0002,
        typeof(Single),
        "A_DoorRadius_20",
        "A_CsDoorRadiusToolTip_255",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        minValue: 1, maxValue: 2000,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (default(LengthUnitsOfMeasurement), "A_MilliMeterDisplacement_20", 00),
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Lower tolerance, the bottom of a four-value ladder. Its max-limit list names the lower
    /// warning, upper warning and upper tolerance. Across the four descriptors, each of the six
    /// pairs is linked from both sides, which gives the order lower tolerance, lower warning, upper
    /// warning, upper tolerance. For example, with 100, 150, 300 and 350 mm/s, raising this value
    /// to 200 would pass the lower warning of 150, which sits in this setting's max-limit list.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo CSLowerTolerance_Any_0000 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0003,
        valueType: typeof(Single),
        name: "A_LatchLowerTolerance_20",
        tooltip: "A_CsLowerTolToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => CSLowerTolEnabled_Any_0000, false),
        linkedRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000M),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => CSLowerWarning_Any_0000), new LinkedMaxLimit(() => CSUpperWarning_Any_0000), new LinkedMaxLimit(() => CSUpperTolerance_Any_0000) },
        settingsCategory: SettingCategory.ClosingSpeedMode,
        minValue: 0, maxValue: 9999,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Upper tolerance, the top of the ladder. Its min-limit list names the other three values. It
    /// is enabled through CSUpperTolEnabled_Any_0000 and shares the door radius, the speed unit
    /// link and the 0..9999 range with the rest of the ladder.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo CSUpperTolerance_Any_0000 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0004,
        valueType: typeof(Single),
        name: "A_CsUpperTol_255",
        tooltip: "A_CsUpperTolToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => CSUpperTolEnabled_Any_0000, false),
        linkedRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000M),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => CSUpperWarning_Any_0000), new LinkedMinLimit(() => CSLowerWarning_Any_0000), new LinkedMinLimit(() => CSLowerTolerance_Any_0000) },
        settingsCategory: SettingCategory.ClosingSpeedMode,
        minValue: 0, maxValue: 9999,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Boolean at key 0x0005. CSLowerTolerance_Any_0000 uses it as its enabled link.
    /// </summary>
    public static BooleanDynamicSettingInfo CSLowerTolEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x0005,
        typeof(Boolean),
        "A_CsLowerTolEnabled_255",
        "A_CsLowerTolEnabledToolTip_255",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Boolean at key 0x0006. CSUpperTolerance_Any_0000 uses it as its enabled link.
    /// </summary>
    public static BooleanDynamicSettingInfo CSUpperTolEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x0006,
        typeof(Boolean),
        "A_CsUpperTolEnabled_255",
        "A_CsUpperTolEnabledToolTip_255",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Upper warning, third in the ladder. Its only max limit is the upper tolerance. Its min
    /// limits are the lower warning and the lower tolerance, so it must sit between them.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo CSUpperWarning_Any_0000 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0007,
        valueType: typeof(Single),
        name: "A_CsUpperWarning_255",
        tooltip: "A_CsUpperWarningToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => CSUpperWarningEnabled_Any_0000, false),
        linkedRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000M),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => CSUpperTolerance_Any_0000) },
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => CSLowerWarning_Any_0000), new LinkedMinLimit(() => CSLowerTolerance_Any_0000) },
        settingsCategory: SettingCategory.ClosingSpeedMode,
        minValue: 0, maxValue: 9999,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Lower warning, second in the ladder. Its only min limit is the lower tolerance. Its max
    /// limits are the upper warning and the upper tolerance.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo CSLowerWarning_Any_0000 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0008,
        valueType: typeof(Single),
        name: "A_CsLowerWarning_255",
        tooltip: "A_CsLowerWarningToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => CSLowerWarningEnabled_Any_0000, false),
        linkedRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000M),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => CSUpperWarning_Any_0000), new LinkedMaxLimit(() => CSUpperTolerance_Any_0000) },
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => CSLowerTolerance_Any_0000) },
        settingsCategory: SettingCategory.ClosingSpeedMode,
        minValue: 0, maxValue: 9999,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Boolean at key 0x0009. CSUpperWarning_Any_0000 uses it as its enabled link.
    /// </summary>
    public static BooleanDynamicSettingInfo CSUpperWarningEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x0009,
        typeof(Boolean),
        "A_CsUpperWarningEnabled_255",
        "A_CsUpperWarningEnabledToolTip_255",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Boolean at key 0x000A. CSLowerWarning_Any_0000 uses it as its enabled link.
    /// </summary>
    public static BooleanDynamicSettingInfo CSLowerWarningEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x000A,
        typeof(Boolean),
        "A_CsLowerWarningEnabled_255",
        "A_CsLowerWarningEnabledToolTip_255",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Gap tolerance in the linked speed unit, ranging from 0 to 1000, a smaller ceiling than the
    /// 9999 used by the ladder values. It has a radius link but no enabled link and no min or max
    /// links.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo CSGapTolerance_Any_0000 = new UnitizedNumericDynamicSettingInfo(
        0x000C,
        typeof(Single),
        "A_GapTolerance_20",
        "A_CsGapToleranceToolTip_255",
        linkedRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000M),
        settingsCategory: SettingCategory.ClosingSpeedMode,
        minValue: 0, maxValue: 1000,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Gap mode flag at key 0x0011. None of the descriptors shown reference it through a link.
    /// </summary>
    public static BooleanDynamicSettingInfo CSGapModeEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x0011,
        typeof(Boolean),
        "A_CsGapModeEnabled_255",
        "A_CsGapModeEnabledToolTip_255",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        tags: new string[] { "Closing Speed" });

    /// <summary>
    /// Byte count of closing speed readings, limited to 0 through 30, the same range as
    /// WPMaxNumberOfReadings_Any_0000. useMinMax is not passed.
    /// </summary>
    public static NumericDynamicSettingInfo CSMaxNumberOfReadings_Any_0000 = new NumericDynamicSettingInfo(
        0x0044,
        typeof(Byte),
        "A_SpeedMaxNumReadings_255",
        "A_SpeedMaxNumReadingsTooltip_255",
        settingsCategory: SettingCategory.ClosingSpeedMode,
        minValue: 0, maxValue: 30,
        incrementValue: 1,
        tags: new String[] { "Closing Speed" });

    #endregion    

    #region Latch and GWave

    /// <summary>
    /// Each of the G, A and V waves gets five settings: Lower, Upper, Enabled, Inverted and Weight,
    /// all in the Latch category. The lower and upper bounds are unbounded Singles stepped by 0.01.
    /// Unlike the closing speed ladder, they carry no min or max links, so nothing in these
    /// descriptors keeps the lower bound below the upper. Here G lists Lower first at 0x1F and
    /// Upper at 0x20, while A and V list Upper at the lower key.
    /// </summary>
    public static NumericDynamicSettingInfo GWave_Lower_Any_0000 = new NumericDynamicSettingInfo(
        0x001f,
        typeof(Single),
        "A_GWaveLower_255",
        "A_GWaveLowerTooltip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "GWave" });

    /// <summary>
    /// Upper bound for G at key 0x0020, which sits directly after its lower bound at 0x001F.
    /// </summary>
    public static NumericDynamicSettingInfo GWave_Upper_Any_0000 = new NumericDynamicSettingInfo(
        0x0020,
        typeof(Single),
        "A_GWaveUpper_255",
        "A_GWaveUpperTooltip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "GWave" });

    /// <summary>
    /// Enable flag for G at key 0x002E. The three wave enable flags take consecutive keys 0x2E,
    /// 0x2F and 0x30.
    /// </summary>
    public static BooleanDynamicSettingInfo GWave_Enabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x002e,
        typeof(Boolean),
        "A_GWaveEnabled_255",
        "A_GWaveEnabledToolTip_255",
        settingsCategory: SettingCategory.Latch,
        tags: new String[] { "GWave" });

    /// <summary>
    /// Inversion flag for G at key 0x0028. The three wave inversion flags take keys 0x28, 0x29 and
    /// 0x2A.
    /// </summary>
    public static BooleanDynamicSettingInfo GWave_Inverted_Any_0000 = new BooleanDynamicSettingInfo(
        0x0028,
        typeof(Boolean),
        "A_GWaveInverted_255",
        "A_GWaveInvertedToolTip_255",
        settingsCategory: SettingCategory.Latch,
        tags: new String[] { "GWave" });

    /// <summary>
    /// Weight for G. The minimum of 0 rules out negative weights, and there is no upper limit
    /// beyond the decimal maximum. The three wave weights take keys 0x2B, 0x2C and 0x2D.
    /// </summary>
    public static NumericDynamicSettingInfo GWave_Weight_Any_0000 = new NumericDynamicSettingInfo(
        0x002b,
        typeof(Single),
        "A_GWaveWeight_255",
        "A_GWaveWeightToolTip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: 0, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "GWave" });

    /// <summary>
    /// Upper bound for A at key 0x0021. This is one below the lower bound at 0x0022, the reverse of
    /// G's key order.
    /// </summary>
    public static NumericDynamicSettingInfo AWave_Upper_Any_0000 = new NumericDynamicSettingInfo(
        0x0021,
        typeof(Single),
        "A_AWaveUpper_255",
        "A_AWaveUpperTooltip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "AWave" });

    /// <summary>
    /// Lower bound for A at key 0x0022. It has the same unbounded range and 0.01 step as the other
    /// wave bounds.
    /// </summary>
    public static NumericDynamicSettingInfo AWave_Lower_Any_0000 = new NumericDynamicSettingInfo(
        0x0022,
        typeof(Single),
        "A_AWaveLower_255",
        "A_AWaveLowerTooltip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "AWave" });

    /// <summary>
    /// Enable flag for A at key 0x002F, sitting between the G and V enable flags.
    /// </summary>
    public static BooleanDynamicSettingInfo AWave_Enabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x002f,
        typeof(Boolean),
        "A_AWaveEnabled_255",
        "A_AWaveEnabledToolTip_255",
        settingsCategory: SettingCategory.Latch,
        tags: new String[] { "AWave" });

    /// <summary>
    /// Inversion flag for A at key 0x0029.
    /// </summary>
    public static BooleanDynamicSettingInfo AWave_Inverted_Any_0000 = new BooleanDynamicSettingInfo(
        0x0029,
        typeof(Boolean),
        "A_AWaveInverted_255",
        "A_AWaveInvertedToolTip_255",
        settingsCategory: SettingCategory.Latch,
        tags: new String[] { "AWave" });

    /// <summary>
    /// Weight for A. It has a nonnegative minimum and steps of 0.01, like the other weights.
    /// </summary>
    public static NumericDynamicSettingInfo AWave_Weight_Any_0000 = new NumericDynamicSettingInfo(
        0x002c,
        typeof(Single),
        "A_AWaveWeight_255",
        "A_AWaveWeightToolTip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: 0, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "AWave" });

    /// <summary>
    /// Latch score tolerance at key 0x0023, between the A and V bound keys. It is nonnegative with
    /// no practical upper limit.
    /// </summary>
    public static NumericDynamicSettingInfo Latch_Score_Tolerance_Any_0000 = new NumericDynamicSettingInfo(
        0x0023,
        typeof(Single),
        "A_LatchScoreTol_255",
        "A_LatchScoreTolToolTip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: 0, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "Tolerance" });

    /// <summary>
    /// Upper bound for V at key 0x0024. Like A, V places Upper at the lower key.
    /// </summary>
    public static NumericDynamicSettingInfo VWave_Upper_Any_0000 = new NumericDynamicSettingInfo(
        0x0024,
        typeof(Single),
        "A_VWaveUpper_255",
        "A_VWaveUpperToolTip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "VWave" });

    /// <summary>
    /// Lower bound for V at key 0x0025. It has no link to the upper bound.
    /// </summary>
    public static NumericDynamicSettingInfo VWave_Lower_Any_0000 = new NumericDynamicSettingInfo(
        0x0025,
        typeof(Single),
        "A_VWaveLower_255",
        "A_VWaveLowerToolTip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "VWave" });

    /// <summary>
    /// Enable flag for V at key 0x0030, the last of the three consecutive enable keys.
    /// </summary>
    public static BooleanDynamicSettingInfo VWave_Enabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x0030,
        typeof(Boolean),
        "A_VWaveEnabled_255",
        "A_VWaveEnabledToolTip_255",
        settingsCategory: SettingCategory.Latch,
        tags: new String[] { "VWave" });

    /// <summary>
    /// Inversion flag for V at key 0x002A.
    /// </summary>
    public static BooleanDynamicSettingInfo VWave_Inverted_Any_0000 = new BooleanDynamicSettingInfo(
        0x002A,
        typeof(Boolean),
        "A_VWaveInverted_255",
        "A_VWaveInvertedToolTip_255",
        settingsCategory: SettingCategory.Latch,
        tags: new String[] { "VWave" });

    /// <summary>
    /// Weight for V at key 0x002D. It has a nonnegative minimum and steps of 0.01.
    /// </summary>
    public static NumericDynamicSettingInfo VWave_Weight_Any_0000 = new NumericDynamicSettingInfo(
        0x002d,
        typeof(Single),
        "A_VWaveWeight_255",
        "A_VWaveWeightToolTip_255",
        settingsCategory: SettingCategory.Latch,
        minValue: 0, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new String[] { "VWave" });

    /// <summary>
    /// Two-dimensional UEnum8 table in the Advanced category. No ranges, units or links are passed,
    /// so any limits on its cells come from the table descriptor itself.
    /// </summary>
    public static LatchTableDynamicSettingInfo LatchTable_Any_0000 = new LatchTableDynamicSettingInfo(
        0x0040,
        typeof(UEnum8[,]),
        "A_LatchTable_255",
        "A_LatchTableToolTip_255",
        settingsCategory: SettingCategory.Advanced,
        tags: new String[] { "Latch", "Table", "Advanced" });

    #endregion    

    #region Door Angle Mode

    /// <summary>
    /// Door angle mode flag at key 0x0066, inert-linked to DoorAngleModuleEnabled_Any_0014.
    /// DoorAngleModeEnabled_Any_0024 further down has the same key and string identifiers but links
    /// to TrajectoryModuleEnabled_SpeedPod_0024. The same pairing holds for every door angle
    /// setting ending in _0014 and its _0024 counterpart.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleModeEnabled_Any_0016 = new BooleanDynamicSettingInfo(
        key: 0x0066,
        valueType: typeof(Boolean),
        name: "A_DoorAngleModuleEnabled_255",
        tooltip: "A_DoorAngleModuleEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "General", "Door Angle", "Door Angle Mode" }
        );

    /// <summary>
    /// Enable flag for the door angle upper tolerance at key 0x004F, inert while the door angle
    /// module flag says so.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleUpperToleranceEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x004F,
        valueType: typeof(Boolean),
        name: "A_DoorAngleUpperToleranceEnabled_255",
        tooltip: "A_DoorAngleUpperToleranceEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Door Angle", "Tolerance" });

    /// <summary>
    /// Enable flag for the door angle lower tolerance at key 0x0051.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleLowerToleranceEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x0051,
        valueType: typeof(Boolean),
        name: "A_DoorAngleLowerToleranceEnabled_255",
        tooltip: "A_DoorAngleLowerToleranceEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Door Angle", "Tolerance" });

    /// <summary>
    /// Door angle upper tolerance from 0 to 360 degrees in steps of 0.1. Its min-limit link names
    /// DoorAngleLowerTolerance_Any_0014, and that setting names this one as its max limit, so the
    /// pair is constrained from both sides.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo DoorAngleUpperTolerance_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0050,
        valueType: typeof(Single),
        name: "A_DAUpperTol_255",
        tooltip: "A_DAUpperTolToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => DoorAngleUpperToleranceEnabled_Any_0014, false),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => DoorAngleLowerTolerance_Any_0014) },
        inertLinkInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 1),
        tags: new string[] { "Door Angle" });

    /// <summary>
    /// Door angle lower tolerance, the partner of the upper tolerance above. It has the same range
    /// and step, and its max limit is the _0014 upper tolerance.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo DoorAngleLowerTolerance_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0052,
        valueType: typeof(Single),
        name: "A_DALowerTol_255",
        tooltip: "A_DALowerTolToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => DoorAngleLowerToleranceEnabled_Any_0014, false),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => DoorAngleUpperTolerance_Any_0014) },
        inertLinkInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 1),
        tags: new string[] { "Door Angle", "Tolerance", "Lower Tolerance" });

    /// <summary>
    /// Door angle uncertainty from 0 to 360 degrees. It has an enabled link to its flag and an
    /// inert link to the door angle module, and no min or max links.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo DoorAngleUncertainity_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0053,
        valueType: typeof(Single),
        name: "A_DAUncertainity_255",
        tooltip: "A_DAUncertainityToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => DoorAngleUncertainityEnabled_Any_0014, false),
        inertLinkInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 1),
        tags: new string[] { "Door Angle", "Uncertainity" });

    /// <summary>
    /// Enable flag for the door angle uncertainty at key 0x005D. Its tag is "DoorAngle" without the
    /// space used by the other door angle tags.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x005D,
        valueType: typeof(Boolean),
        name: "A_DoorAngleUncertainityEnabled_255",
        tooltip: "A_DoorAngleUncertainityEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "DoorAngle", "Uncertainity" });

    /// <summary>
    /// Copy of DoorAngleModeEnabled_Any_0016 with the same key, 0x0066, and strings, but its inert
    /// link names the trajectory module flag instead of the door angle module flag.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleModeEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x0066,
        valueType: typeof(Boolean),
        name: "A_DoorAngleModuleEnabled_255",
        tooltip: "A_DoorAngleModuleEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "General", "Door Angle", "Door Angle Mode" });

    /// <summary>
    /// Upper tolerance enable flag at key 0x004F, inert-linked to the trajectory module.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleUpperToleranceEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x004F,
        valueType: typeof(Boolean),
        name: "A_DoorAngleUpperToleranceEnabled_255",
        tooltip: "A_DoorAngleUpperToleranceEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Door Angle", "Tolerance" });

    /// <summary>
    /// Lower tolerance enable flag at key 0x0051, inert-linked to the trajectory module.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleLowerToleranceEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x0051,
        valueType: typeof(Boolean),
        name: "A_DoorAngleLowerToleranceEnabled_255",
        tooltip: "A_DoorAngleLowerToleranceEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Door Angle", "Tolerance" });

    /// <summary>
    /// The _0024 upper tolerance links its min limit to the _0024 lower tolerance. It does not link
    /// to the _0014 lower tolerance, so the two copies form separate pairs.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo DoorAngleUpperTolerance_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0050,
        valueType: typeof(Single),
        name: "A_DAUpperTol_255",
        tooltip: "A_DAUpperTolToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => DoorAngleUpperToleranceEnabled_Any_0024, false),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => DoorAngleLowerTolerance_Any_0024) },
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 1),
        tags: new string[] { "Door Angle" });

    /// <summary>
    /// The _0024 lower tolerance, whose max limit is the _0024 upper tolerance. It has the same
    /// 0..360 range and 0.1 step as the _0014 copy.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo DoorAngleLowerTolerance_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0052,
        valueType: typeof(Single),
        name: "A_DALowerTol_255",
        tooltip: "A_DALowerTolToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => DoorAngleLowerToleranceEnabled_Any_0024, false),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => DoorAngleUpperTolerance_Any_0024) },
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 1),
        tags: new string[] { "Door Angle", "Tolerance", "Lower Tolerance" });

    /// <summary>
    /// Its inert link uses the overload that also carries a value, here float.NaN, which matches
    /// the Single value type. The _0014 copy passes no such value.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo DoorAngleUncertainity_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0053,
        valueType: typeof(Single),
        name: "A_DAUncertainity_255",
        tooltip: "A_DAUncertainityToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => DoorAngleUncertainityEnabled_Any_0024, false),
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, float.NaN, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 1),
        tags: new string[] { "Door Angle", "Uncertainity" });

    /// <summary>
    /// Enable flag for the _0024 uncertainty at key 0x005D, inert-linked to the trajectory module.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleUncertainityEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x005D,
        valueType: typeof(Boolean),
        name: "A_DoorAngleUncertainityEnabled_255",
        tooltip: "A_DoorAngleUncertainityEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "DoorAngle", "Uncertainity" });

    #endregion    

    #region Hingetip Mode

    /// <summary>
    /// Hinge tip mode flag at key 0x0067, inert-linked to HingetipModuleEnabled_Any_0014.
    /// HingetipModeEnabled_Any_0024 repeats the key and strings but is tied to the trajectory
    /// module. The same split applies to the hinge tip settings ending in _0014 or _0016 and those
    /// ending in _0024.
    /// </summary>
    public static BooleanDynamicSettingInfo HingetipModeEnabled_Any_0016 = new BooleanDynamicSettingInfo(
        key: 0x0067,
        valueType: typeof(Boolean),
        name: "A_HingetipModuleEnabled_255",
        tooltip: "A_HingetipModuleEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "General", "Hingetip", "Hingetip Mode" });

    /// <summary>
    /// Hinge tip uncertainty from 0 to 360 degrees in steps of 0.01. The integer in its display
    /// tuple is 2, where the door angle settings use 1.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipUncertainity_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0058,
        valueType: typeof(Single),
        name: "A_HTUncertainity_255",
        tooltip: "A_HTUncertainityToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipUncertainityEnabled_Any_0014, false),
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Uncertainity" });

    /// <summary>
    /// Enable flag for the X lower tolerance at key 0x0069, inert-linked to the hinge tip module
    /// flag.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipLowerToleranceXEnabled_Any_0016 = new BooleanDynamicSettingInfo(
        key: 0x0069,
        valueType: typeof(Boolean),
        name: "A_HingeTipLowerToleranceXEnabled_255",
        tooltip: "A_HingeTipLowerToleranceXEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Enable flag for the Y lower tolerance at key 0x006B.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipLowerToleranceYEnabled_Any_0016 = new BooleanDynamicSettingInfo(
        key: 0x006B,
        valueType: typeof(Boolean),
        name: "A_HingeTipLowerToleranceYEnabled_255",
        tooltip: "A_HingeTipLowerToleranceYEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// X lower tolerance, a signed angle from -360 to 360 in steps of 0.01. Its max limit is
    /// HingeTipUpperToleranceX_Any_0014, so this _0016 value pairs with a _0014 partner.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipLowerToleranceX_Any_0016 = new UnitizedNumericDynamicSettingInfo(
        key: 0x006A,
        valueType: typeof(Single),
        name: "A_HTLowerTolX_255",
        tooltip: "A_HTLowerTolXToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipLowerToleranceXEnabled_Any_0016, false),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => HingeTipUpperToleranceX_Any_0014) },
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: -360, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Y lower tolerance, the same as the X version but paired with
    /// HingeTipUpperToleranceY_Any_0014 and enabled by its own Y flag.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipLowerToleranceY_Any_0016 = new UnitizedNumericDynamicSettingInfo(
        key: 0x006C,
        valueType: typeof(Single),
        name: "A_HTLowerTolY_255",
        tooltip: "A_HTLowerTolYToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipLowerToleranceYEnabled_Any_0016, false),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => HingeTipUpperToleranceY_Any_0014) },
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: -360, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Enable flag for the X upper tolerance at key 0x0054.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipUpperToleranceXEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x0054,
        valueType: typeof(Boolean),
        name: "A_HingeTipUpperToleranceXEnabled_255",
        tooltip: "A_HingeTipUpperToleranceXEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Enable flag for the Y upper tolerance at key 0x0056.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipUpperToleranceYEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x0056,
        valueType: typeof(Boolean),
        name: "A_HingeTipUpperToleranceYEnabled_255",
        tooltip: "A_HingeTipUpperToleranceYEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// X upper tolerance. Its min limit is HingeTipLowerToleranceX_Any_0016, which closes the
    /// two-way link with the lower X value.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipUpperToleranceX_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0055,
        valueType: typeof(Single),
        name: "A_HTUpperTolX_255",
        tooltip: "A_HTUpperTolXToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipUpperToleranceXEnabled_Any_0014, false),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => HingeTipLowerToleranceX_Any_0016) },
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: -360, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Y upper tolerance. Its min limit is HingeTipLowerToleranceY_Any_0016, so X and Y are limited
    /// independently of each other.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipUpperToleranceY_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0057,
        valueType: typeof(Single),
        name: "A_HTUpperTolY_255",
        tooltip: "A_HTUpperTolYToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipUpperToleranceYEnabled_Any_0014, false),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => HingeTipLowerToleranceY_Any_0016) },
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: -360, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Enable flag for the hinge tip uncertainty at key 0x005E.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x005E,
        valueType: typeof(Boolean),
        name: "A_HingeTipUncertainityEnabled_255",
        tooltip: "A_HingeTipUncertainityEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Uncertainity" });

    /// <summary>
    /// Copy of HingetipModeEnabled_Any_0016 with the same key, 0x0067, and strings, inert-linked to
    /// the trajectory module flag.
    /// </summary>
    public static BooleanDynamicSettingInfo HingetipModeEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x0067,
        valueType: typeof(Boolean),
        name: "A_HingetipModuleEnabled_255",
        tooltip: "A_HingetipModuleEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "General", "Hingetip", "Hingetip Mode" });

    /// <summary>
    /// Hinge tip uncertainty copy that links to the _0024 enable flag and the trajectory module,
    /// with the same range and step as the _0014 copy.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipUncertainity_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0058,
        valueType: typeof(Single),
        name: "A_HTUncertainity_255",
        tooltip: "A_HTUncertainityToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipUncertainityEnabled_Any_0024, false),
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Uncertainity" });

    /// <summary>
    /// X lower tolerance enable flag at key 0x0069, trajectory-linked.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipLowerToleranceXEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x0069,
        valueType: typeof(Boolean),
        name: "A_HingeTipLowerToleranceXEnabled_255",
        tooltip: "A_HingeTipLowerToleranceXEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Y lower tolerance enable flag at key 0x006B, trajectory-linked.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipLowerToleranceYEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x006B,
        valueType: typeof(Boolean),
        name: "A_HingeTipLowerToleranceYEnabled_255",
        tooltip: "A_HingeTipLowerToleranceYEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// The _0024 X lower tolerance. Its max limit is the _0024 X upper tolerance, keeping this
    /// copy's limits within its own set.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipLowerToleranceX_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x006A,
        valueType: typeof(Single),
        name: "A_HTLowerTolX_255",
        tooltip: "A_HTLowerTolXToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipLowerToleranceXEnabled_Any_0024, false),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => HingeTipUpperToleranceX_Any_0024) },
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        minValue: -360, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// The _0024 Y lower tolerance, paired with the _0024 Y upper tolerance.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipLowerToleranceY_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x006C,
        valueType: typeof(Single),
        name: "A_HTLowerTolY_255",
        tooltip: "A_HTLowerTolYToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipLowerToleranceYEnabled_Any_0024, false),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => HingeTipUpperToleranceY_Any_0024) },
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        minValue: -360, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// X upper tolerance enable flag at key 0x0054, trajectory-linked.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipUpperToleranceXEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x0054,
        valueType: typeof(Boolean),
        name: "A_HingeTipUpperToleranceXEnabled_255",
        tooltip: "A_HingeTipUpperToleranceXEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Y upper tolerance enable flag at key 0x0056, trajectory-linked.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipUpperToleranceYEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x0056,
        valueType: typeof(Boolean),
        name: "A_HingeTipUpperToleranceYEnabled_255",
        tooltip: "A_HingeTipUpperToleranceYEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// The _0024 X upper tolerance. Its min limit is the _0024 X lower tolerance, within -360 to
    /// 360.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipUpperToleranceX_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0055,
        valueType: typeof(Single),
        name: "A_HTUpperTolX_255",
        tooltip: "A_HTUpperTolXToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipUpperToleranceXEnabled_Any_0024, false),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => HingeTipLowerToleranceX_Any_0024) },
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        minValue: -360, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// The _0024 Y upper tolerance. Its min limit is the _0024 Y lower tolerance.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo HingeTipUpperToleranceY_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0057,
        valueType: typeof(Single),
        name: "A_HTUpperTolY_255",
        tooltip: "A_HTUpperTolYToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => HingeTipUpperToleranceYEnabled_Any_0024, false),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => HingeTipLowerToleranceY_Any_0024) },
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        minValue: -360, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.01M,
        defaultDisplayUnits: (default(AngleUnitsOfMeasurement), "A_DegreesUnitSymbol_20", 2),
        tags: new string[] { "HingeTip", "Tolerance" });

    /// <summary>
    /// Enable flag for the _0024 hinge tip uncertainty at key 0x005E.
    /// </summary>
    public static BooleanDynamicSettingInfo HingeTipUncertainityEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x005E,
        valueType: typeof(Boolean),
        name: "A_HingeTipUncertainityEnabled_255",
        tooltip: "A_HingeTipUncertainityEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "HingeTip", "Uncertainity" });

    #endregion    

    #region Friction Mode

    /// <summary>
    /// Friction mode flag at key 0x0068, inert-linked to FrictionModuleEnabled_Any_0014. The _0024
    /// copies further down repeat the keys and strings of the _0014 and _0016 friction settings and
    /// link to the trajectory module instead.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionModeEnabled_Any_0016 = new BooleanDynamicSettingInfo(
        key: 0x0068,
        valueType: typeof(Boolean),
        name: "A_FrictionModuleEnabled_255",
        tooltip: "A_FrictionModuleEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => FrictionModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "General", "Friction", "Friction Mode" });

    /// <summary>
    /// Flag at key 0x0059. Its string identifiers and tags refer to friction tolerance enabling.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionNormalizationEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x0059,
        valueType: typeof(Boolean),
        name: "A_FrictionToleranceEnabled_255",
        tooltip: "A_FrictionToleranceEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => FrictionModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "General", "Friction", "Friction Tolerance Enabled/Disabled" });

    /// <summary>
    /// Friction uncertainty in the linked speed unit, ranging from 0 to 360 in steps of 0.1. It is
    /// enabled by its own flag and inert-linked to the friction module.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo FrictionUncertainity_Any_0014 = new UnitizedNumericDynamicSettingInfo(
        key: 0x005C,
        valueType: typeof(Single),
        name: "A_FRUncertainity_255",
        tooltip: "A_FRUncertainityToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => FrictionUncertainityEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        inertLinkInfo: new LinkedIsInert(() => FrictionModuleEnabled_Any_0014, false),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Friction", "Uncertainity" });

    /// <summary>
    /// Enable flag for the friction uncertainty at key 0x005F.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        key: 0x005F,
        valueType: typeof(Boolean),
        name: "A_FrictionUncertainityEnabled_255",
        tooltip: "A_FrictionUncertainityEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => FrictionModuleEnabled_Any_0014, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Friction", "Uncertainity" });

    /// <summary>
    /// Friction tolerance table with the same unit map and radius link as
    /// WindowTolerances_Any_0000. Its enabled and inert links are both null, so it does not follow
    /// the friction module flag. Its warning and tolerance increments are 0.1, where the window
    /// table uses 1.
    /// </summary>
    public static SpeedDependenceToleranceTableSettingInfo FrictionTolerances_Any_0016 = new SpeedDependenceToleranceTableSettingInfo(
        key: 0x006E,
        valueType: typeof(Single[,]),
        name: "A_FrictionTolerances_255",
        tooltip: "A_FrictionTolerancesToolTip_255",
        enabledLinkInfo: null,
        inertLinkInfo: null,
        linkedRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000M),
        settingsCategory: SettingCategory.General,
        lowerWarningValue: 9999M, upperWarningValue: 0M, incrementWarning: 0.1M,
        lowerToleranceValue: 9999M, upperToleranceValue: 0M, incrementTolerance: 0.1M,
        unitsByTypes: new Dictionary<Type, (Enum, LinkedUnit, string, int)>()
        {
            { typeof(SpeedUnitsOfMeasurement),        (SpeedUnitsOfMeasurement.MillimetersPerSecond, new LinkedUnit(() => SpeedUnits_Any_0000), "A_MMPerSecond_20", default) },
            { typeof(DisplacementUnitsOfMeasurement), (DisplacementUnitsOfMeasurement.Millimeters, new LinkedUnit(() => DisplacementUnit_Any_0000), "A_MilliMeterDisplacement_20", default) },
        },
        tags: new string[] { "Friction" });
    #endregion    

    #region Speed Pod public settings

    #region Gyro and Accel

    /// <summary>
    /// Copy of FrictionModeEnabled_Any_0016 at key 0x0068, inert-linked to the trajectory module.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionModeEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x0068,
        valueType: typeof(Boolean),
        name: "A_FrictionModuleEnabled_255",
        tooltip: "A_FrictionModuleEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "General", "Friction", "Friction Mode" });

    /// <summary>
    /// Copy of the key 0x0059 friction flag, tied to the trajectory module.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionNormalizationEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x0059,
        valueType: typeof(Boolean),
        name: "A_FrictionToleranceEnabled_255",
        tooltip: "A_FrictionToleranceEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "General", "Friction", "Friction Tolerance Enabled/Disabled" });

    /// <summary>
    /// The _0024 friction uncertainty, enabled by the _0024 flag, with the same 0..360 speed range.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo FrictionUncertainity_Any_0024 = new UnitizedNumericDynamicSettingInfo(
        key: 0x005C,
        valueType: typeof(Single),
        name: "A_FRUncertainity_255",
        tooltip: "A_FRUncertainityToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => FrictionUncertainityEnabled_Any_0024, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Friction", "Uncertainity" });

    /// <summary>
    /// Enable flag for the _0024 friction uncertainty at key 0x005F.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionUncertainityEnabled_Any_0024 = new BooleanDynamicSettingInfo(
        key: 0x005F,
        valueType: typeof(Boolean),
        name: "A_FrictionUncertainityEnabled_255",
        tooltip: "A_FrictionUncertainityEnabledToolTip_255",
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Friction", "Uncertainity" });

    /// <summary>
    /// Repeats FrictionTolerances_Any_0016 field for field: the same key, 0x006E, null links,
    /// radius and unit map.
    /// </summary>
    public static SpeedDependenceToleranceTableSettingInfo FrictionTolerances_Any_0024 = new SpeedDependenceToleranceTableSettingInfo(
        key: 0x006E,
        valueType: typeof(Single[,]),
        name: "A_FrictionTolerances_255",
        tooltip: "A_FrictionTolerancesToolTip_255",
        enabledLinkInfo: null,
        inertLinkInfo: null,
        linkedRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000M),
        settingsCategory: SettingCategory.General,
        lowerWarningValue: 9999M, upperWarningValue: 0M, incrementWarning: 0.1M,
        lowerToleranceValue: 9999M, upperToleranceValue: 0M, incrementTolerance: 0.1M,
        unitsByTypes: new Dictionary<Type, (Enum, LinkedUnit, string, int)>()
        {
            { typeof(SpeedUnitsOfMeasurement),        (SpeedUnitsOfMeasurement.MillimetersPerSecond, new LinkedUnit(() => SpeedUnits_Any_0000), "A_MMPerSecond_20", default) },
            { typeof(DisplacementUnitsOfMeasurement), (DisplacementUnitsOfMeasurement.Millimeters, new LinkedUnit(() => DisplacementUnit_Any_0000), "A_MilliMeterDisplacement_20", default) },
        },
        tags: new string[] { "Friction" });

    /// <summary>
    /// User-facing gyro range with two values, Normal and Extended, at key 0x0073. Both its enabled
    /// and inert links name the latch analysis module. The inert link carries UserGyroRange.Normal
    /// as a value of the setting's type. The factory GyroRange_Any_0000 at key 0x03EE is a separate
    /// setting over a different enumeration.
    /// </summary>
    public static EnumerationDynamicSettingInfo GyroRange_SpeedPod_0027 = new EnumerationDynamicSettingInfo(
        key: 0x0073,
        valueType: DataTypeEnum.ToType(DataType.UEnum32),
        enumerationType: typeof(UserGyroRange),
        name: "A_GyroRange_255",
        tooltip: "A_GyroRangeToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, UserGyroRange.Normal, false),
        settingsCategory: SettingCategory.General,
        validValues: new Dictionary<Enum, String>() { { UserGyroRange.Normal, "A_NormalRange_20" }, { UserGyroRange.Extended, "A_ExtendedRange_20" } },
        tags: new string[] { "General", "Gyro", "Inertial", "Range" });

    /// <summary>
    /// Spring mode flag at key 0x0074. Both its enabled and inert links name the latch analysis
    /// module, as they do for every spring flag.
    /// </summary>
    public static BooleanDynamicSettingInfo SpringModeEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
        key: 0x0074,
        valueType: typeof(Boolean),
        name: "A_SpringModeEnabled_30",
        tooltip: "A_SpringModeEnabledToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Spring Mode Enabled", "Latch Analysis Module" });

    /// <summary>
    /// Enable flag for the spring upper tolerance at key 0x0075.
    /// </summary>
    public static BooleanDynamicSettingInfo SpringUpperToleranceEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
        key: 0x0075,
        valueType: typeof(Boolean),
        name: "A_SpringUpperToleranceEnabled_30",
        tooltip: "A_SpringUpperToleranceEnabledToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Spring Upper Tolerance Enabled", "Latch Analysis Module" });

    /// <summary>
    /// Spring upper tolerance from 0 to 9999 in the linked speed unit. Its min limit is
    /// SpringLowerTolerance_SpeedPod_0027, and that setting lists this one as its max limit.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo SpringUpperTolerance_SpeedPod_0027 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0076,
        valueType: typeof(Single),
        name: "A_SpringUpperTolerance_255",
        tooltip: "A_SpringUpperToleranceToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => SpringUpperToleranceEnabled_SpeedPod_0027, false),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => SpringLowerTolerance_SpeedPod_0027) },
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 9999,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Spring Upper Tolerance", "Latch Analysis Module" });

    /// <summary>
    /// Enable flag for the spring lower tolerance at key 0x0077.
    /// </summary>
    public static BooleanDynamicSettingInfo SpringLowerToleranceEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
        key: 0x0077,
        valueType: typeof(Boolean),
        name: "A_SpringLowerToleranceEnabled_30",
        tooltip: "A_SpringLowerToleranceEnabledToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Spring Lower Tolerance Enabled", "Latch Analysis Module" });

    /// <summary>
    /// Spring lower tolerance, the partner of the upper tolerance above. It has the same range,
    /// step and speed unit link, and is inert with the latch analysis module.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo SpringLowerTolerance_SpeedPod_0027 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0078,
        valueType: typeof(Single),
        name: "A_SpringLowerTolerance_255",
        tooltip: "A_SpringLowerToleranceToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => SpringLowerToleranceEnabled_SpeedPod_0027, false),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => SpringUpperTolerance_SpeedPod_0027) },
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 9999,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Spring Lower Tolerance", "Latch Analysis Module" });

    /// <summary>
    /// Spring uncertainty from 0 to 360 in the linked speed unit, enabled through
    /// SpringUncertainityEnabled_SpeedPod_0027.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo SpringUncertainity_SpeedPod_0027 = new UnitizedNumericDynamicSettingInfo(
        key: 0x0079,
        valueType: typeof(Single),
        name: "A_SpringUncertainity_255",
        tooltip: "A_SpringUncertainityToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => SpringUncertainityEnabled_SpeedPod_0027, false),
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 360,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Spring Uncertainity", "Latch Analysis Module" });

    /// <summary>
    /// Enable flag for the spring uncertainty at key 0x007A.
    /// </summary>
    public static BooleanDynamicSettingInfo SpringUncertainityEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
        key: 0x007A,
        valueType: typeof(Boolean),
        name: "A_SpringUncertainityEnabled_30",
        tooltip: "A_SpringUncertainityEnabledToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Spring Uncertainity Enabled", "Latch Analysis Module" });

    /// <summary>
    /// Spring unidirectional flag at key 0x007C, linked to the latch analysis module on both the
    /// enabled and inert sides.
    /// </summary>
    public static BooleanDynamicSettingInfo SpringUnidirectionalEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
        key: 0x007C,
        valueType: typeof(Boolean),
        name: "A_DSSpringUnidirectionalEnabled_20",
        tooltip: "A_DSSpringUnidirectionalEnabledTooltip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        inertLinkInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Spring Unidirectional Enabled", "Latch Analysis Module" });

    /// <summary>
    /// Friction upper tolerance in the linked speed unit. The range of -10000 to 10000 admits
    /// negative values, unlike the other speed tolerances. Its min limit is
    /// FrictionLowerTolerance_SpeedPod_0028, and it is inert with the trajectory module.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo FrictionUpperTolerance_SpeedPod_0028 = new UnitizedNumericDynamicSettingInfo(
        key: 0x007D,
        valueType: typeof(Single),
        name: "A_FRUpperTolerance_255",
        tooltip: "A_FRUpperToleranceToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => FrictionUpperToleranceEnabled_SpeedPod_0028, false),
        linkedMinLimits: new LinkedMinLimit[] { new LinkedMinLimit(() => FrictionLowerTolerance_SpeedPod_0028) },
        settingsCategory: SettingCategory.General,
        minValue: -10000, maxValue: 10000,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Friction", "Upper Tolerance" });

    /// <summary>
    /// Friction lower tolerance. Its max limit is the friction upper tolerance, with the same
    /// signed range and 0.1 step.
    /// </summary>
    public static UnitizedNumericDynamicSettingInfo FrictionLowerTolerance_SpeedPod_0028 = new UnitizedNumericDynamicSettingInfo(
        key: 0x007E,
        valueType: typeof(Single),
        name: "A_FRLowerTolerance_255",
        tooltip: "A_FRLowerToleranceToolTip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => FrictionLowerToleranceEnabled_SpeedPod_0028, false),
        linkedMaxLimits: new LinkedMaxLimit[] { new LinkedMaxLimit(() => FrictionUpperTolerance_SpeedPod_0028) },
        settingsCategory: SettingCategory.General,
        minValue: -10000, maxValue: 10000,
        useMinMax: true,
        incrementValue: 0.1M,
        linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        defaultDisplayUnits: (SpeedUnitsOfMeasurement.MillimetersPerSecond, "A_MMPerSecond_20", 00),
        tags: new string[] { "Friction", "Lower Tolerance" });

    /// <summary>
    /// Enable flag for the friction lower tolerance at key 0x007F. Both its links name the
    /// trajectory module.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionLowerToleranceEnabled_SpeedPod_0028 = new BooleanDynamicSettingInfo(
        key: 0x007F,
        valueType: typeof(Boolean),
        name: "A_FrictionLowerToleranceEnabled_255",
        tooltip: "A_FrictionLowerToleranceEnabledTooltip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Friction Lower Tolerance Enabled", "Trajectory Module" });

    /// <summary>
    /// Enable flag for the friction upper tolerance at key 0x0080. Both its links name the
    /// trajectory module.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionUpperToleranceEnabled_SpeedPod_0028 = new BooleanDynamicSettingInfo(
        key: 0x0080,
        valueType: typeof(Boolean),
        name: "A_FrictionUpperToleranceEnabled_255",
        tooltip: "A_FrictionUpperToleranceEnabledTooltip_255",
        enabledLinkInfo: new LinkedIsEnabled(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        inertLinkInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Friction Upper Tolerance Enabled", "Trajectory Module" });

    /// <summary>
    /// Friction slope as a plain Single from -10000 to 10000 in steps of 0.01. It has no units, no
    /// enable link and no inert link.
    /// </summary>
    public static NumericDynamicSettingInfo FrictionSlope_SpeedPod_0028 = new NumericDynamicSettingInfo(
        key: 0x0081,
        valueType: typeof(Single),
        name: "A_FRSlope_255",
        tooltip: "A_FRSlopeToolTip_255",
        settingsCategory: SettingCategory.General,
        minValue: -10000, maxValue: 10000,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new string[] { "Friction", "Slope" });

    #endregion

    /// <summary>
    /// Verification date stored as UnixTime32 at key 0x0082, the first of a consecutive run of
    /// verification keys.
    /// </summary>
    public static DateTimeDynamicSettingInfo VerificationDate_SpeedPod_0034 = new DateTimeDynamicSettingInfo(
        key: 0x0082,
        valueType: typeof(UnixTime32),
        name: "A_VerificationDate_255",
        tooltip: "A_VerificationDateToolTip_255",
        settingsCategory: SettingCategory.General,
        tags: new string[] { "Calibration", "Verification", "Date" });

    /// <summary>
    /// Static verification test result from 0 to 100 in steps of 0.01. The dynamic results that
    /// follow use the same range and step, at keys 0x0084 through 0x0089.
    /// </summary>
    public static NumericDynamicSettingInfo VerificationStaticTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
        key: 0x0083,
        valueType: typeof(Single),
        name: "A_VerificationStaticTestResult_255",
        tooltip: "A_VerificationStaticTestResultToolTip_255",
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new string[] { "Calibration", "Verification", "Test Result", "Static" });

    /// <summary>
    /// Dynamic verification test result at key 0x0084. It carries the same range as the static
    /// result and differs only in its identifiers and tags.
    /// </summary>
    public static NumericDynamicSettingInfo Verification6DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
        key: 0x0084,
        valueType: typeof(Single),
        name: "A_Verification6DPSTestResult_255",
        tooltip: "A_Verification6DPSTestResultToolTip_255",
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new string[] { "Calibration", "Verification", "Test Result", "0.1 m/s", "Dynamic" });

    /// <summary>
    /// Dynamic verification test result at key 0x0085.
    /// </summary>
    public static NumericDynamicSettingInfo Verification25DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
        key: 0x0085,
        valueType: typeof(Single),
        name: "A_Verification25DPSTestResult_255",
        tooltip: "A_Verification25DPSTestResultToolTip_255",
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new string[] { "Calibration", "Verification", "Test Result", "0.4 m/s", "Dynamic" });

    /// <summary>
    /// Dynamic verification test result at key 0x0086.
    /// </summary>
    public static NumericDynamicSettingInfo Verification50DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
        key: 0x0086,
        valueType: typeof(Single),
        name: "A_Verification50DPSTestResult_255",
        tooltip: "A_Verification50DPSTestResultToolTip_255",
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new string[] { "Calibration", "Verification", "Test Result", "0.9 m/s", "Dynamic" });

    /// <summary>
    /// Dynamic verification test result at key 0x0087.
    /// </summary>
    public static NumericDynamicSettingInfo Verification100DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
        key: 0x0087,
        valueType: typeof(Single),
        name: "A_Verification100DPSTestResult_255",
        tooltip: "A_Verification100DPSTestResultToolTIp_255",
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new string[] { "Calibration", "Verification", "Test Result", "1.7 m/s", "Dynamic" });

    /// <summary>
    /// Dynamic verification test result at key 0x0088.
    /// </summary>
    public static NumericDynamicSettingInfo Verification190DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
        key: 0x0088,
        valueType: typeof(Single),
        name: "A_Verification190DPSTestResult_255",
        tooltip: "A_Verification190DPSTestResultToolTip_255",
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new string[] { "Calibration", "Verification", "Test Result", "3.3 m/s", "Dynamic" });

    /// <summary>
    /// Dynamic verification test result at key 0x0089, the last of the run.
    /// </summary>
    public static NumericDynamicSettingInfo Verification390DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
        key: 0x0089,
        valueType: typeof(Single),
        name: "A_Verification390DPSTestResult_255",
        tooltip: "A_Verification390DPSTestResultToolTip_255",
        settingsCategory: SettingCategory.General,
        minValue: 0, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.01M,
        tags: new string[] { "Calibration", "Verification", "Test Result", "6.8 m/s", "Dynamic" });

    /// <summary>
    /// Verification interval with three choices. Its value type is typeof(UEnum8) directly, where
    /// most enumerations in this file use DataTypeEnum.ToType(DataType.UEnum32).
    /// </summary>
    public static EnumerationDynamicSettingInfo VerificationInterval_SpeedPod_0034 = new EnumerationDynamicSettingInfo(
        key: 0x008A,
        valueType: typeof(UEnum8),
        enumerationType: typeof(VerificationInterval),
        name: "A_VerificationInterval_255",
        tooltip: "A_VerificationIntervalToolTip_255",
        settingsCategory: SettingCategory.General,
        validValues: new Dictionary<Enum, String>() { { VerificationInterval.Every_3_Months, "A_VerificationInterval3Months_255" }, { VerificationInterval.Every_6_Months, "A_VerificationInterval6Months_255" }, { VerificationInterval.Every_12_Months, "A_VerificationInterval12Months_255" } },
        tags: new string[] { "Calibration", "Verification", "Months" });

    #endregion


    #region Public settings
    /// <summary>
    /// Factory-category inertial frequency at key 0x03EC. It uses the same enumeration and seven
    /// frequencies as InertialFrequency_Any_0018 at key 0x0070.
    /// </summary>
    public static EnumerationDynamicSettingInfo InertialFrequency_Any_0000 = new EnumerationDynamicSettingInfo(
      0x03EC,
      DataTypeEnum.ToType(DataType.UEnum32),
      typeof(GyroAndAccelFrequencies),
      name: "A_InertialFrequency_255",
      tooltip: "A_InertialFrequencyToolTip_255",
      settingsCategory: SettingCategory.Factory,
      tags: new String[] { "Factory", "Frequency", "Inertial", "Gyro", "Accel" },
      validValues: new Dictionary<Enum, String>() { { GyroAndAccelFrequencies._25_HZ, "A_25HTZ_20" }, { GyroAndAccelFrequencies._50_HZ, "A_50HTZ_20" }, { GyroAndAccelFrequencies._100_HZ, "A_100HTZ_20" }, { GyroAndAccelFrequencies._200_HZ, "A_200HTZ_20" }, { GyroAndAccelFrequencies._400_HZ, "A_400HTZ_20" }, { GyroAndAccelFrequencies._800_HZ, "A_800HTZ_20" }, { GyroAndAccelFrequencies._1600_HZ, "A_1600HZ_20" } });

    /// <summary>
    /// Factory accelerometer range with four values, 2G, 4G, 8G and 16G, at key 0x03ED.
    /// </summary>
    public static EnumerationDynamicSettingInfo AccelerationRange_Any_0000 = new EnumerationDynamicSettingInfo(
        0x03ED,
        DataTypeEnum.ToType(DataType.UEnum32),
        typeof(AccelerationRanges),
        name: "A_AccelerationRange_255",
        tooltip: "A_AccelerationRangeToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new String[] { "Factory", "Acceleration", "Inertial", "Range", "Accel" },
        validValues: new Dictionary<Enum, String>() { { AccelerationRanges.TwoG, "A_2GAccelRange_20" }, { AccelerationRanges.FourG, "A_4GAccelRange_20" }, { AccelerationRanges.EightG, "A_8GAccelRange_20" }, { AccelerationRanges.SixteenG, "A_16GAccelRange_20" } });

    /// <summary>
    /// Factory gyro range with three values, 125, 250 and 500 DPS, at key 0x03EE.
    /// </summary>
    public static EnumerationDynamicSettingInfo GyroRange_Any_0000 = new EnumerationDynamicSettingInfo(
        0x03EE,
        DataTypeEnum.ToType(DataType.UEnum32),
        typeof(GyroRanges),
        name: "A_GyroRange_255",
        tooltip: "A_GyroRangeToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new String[] { "Factory", "Gyro", "Inertial", "Range" },
        validValues: new Dictionary<Enum, String>() { { GyroRanges._125_DPS, "A_125GyroRange_20" }, { GyroRanges._250_DPS, "A_250GyroRange_20" }, { GyroRanges._500_DPS, "A_500GyroRange_20" } });

    /// <summary>
    /// Factory Bluetooth flag at key 0x03EF.
    /// </summary>
    public static BooleanDynamicSettingInfo BlueToothEnabled_Any_0000 = new BooleanDynamicSettingInfo(
        0x03EF,
        typeof(Boolean),
        "A_BluetoothEnabled_255",
        "A_BluetoothEnabledToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory" });

    /// <summary>
    /// Usage counter stored as UInt32, with a minimum of 0 and no practical maximum. useMinMax is
    /// not passed.
    /// </summary>
    public static NumericDynamicSettingInfo UsageCounter_Any_0000 = new NumericDynamicSettingInfo(
        0x03F1,
        DataTypeEnum.ToType(DataType.UInt32),
        "A_UsageCounter_255",
        "A_UsageCounterToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0, maxValue: decimal.MaxValue,
        incrementValue: 1,
        tags: new String[] { "Factory" });

    /// <summary>
    /// Factory flag at key 0x03F3.
    /// </summary>
    public static BooleanDynamicSettingInfo CodeEntered_Any_0000 = new BooleanDynamicSettingInfo(
        0x03F3,
        typeof(Boolean),
        "A_CodeEntered_255",
        "A_CodeEnteredToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory" });

    /// <summary>
    /// Calibration date stored as UnixTime32 at key 0x03F4, in the factory category.
    /// </summary>
    public static DateTimeDynamicSettingInfo CalibrationDate_Any_0000 = new DateTimeDynamicSettingInfo(
        0x03F4,
        typeof(UnixTime32),
        "A_CalibrationDate_255",
        "A_CalibrationDateToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory" });

    // Allowed ModesBit Flag
    public static BitFlagDynamicSettingInfo AllowedModes_Any_0000 = new BitFlagDynamicSettingInfo(
        0x03F5,
        DataTypeEnum.ToType(DataType.BitFlag32),
        typeof(NextGenAllowableModes),
        "A_AllowedModes_255",
        "A_AllowedModesToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new String[] { "Factory" },
        validValues: new Dictionary<Enum, String>() { { NextGenAllowableModes.Plop, "A_DevicePlopMode_255" }, { NextGenAllowableModes.Speed, "A_SpeedColumnHeader_30" }, { NextGenAllowableModes.Window, "A_DeviceWindowMode_255" } });

    // Accel100G Offset
    public static NumericDynamicSettingInfo Accel100GXOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03F7,
        typeof(Single),
        "A_100GXAccelOffset_30",
        "A_100GXAccelOffsetTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: -100, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Offset", "Accelerometer" });

    /// <summary>
    /// The 100G accelerometer offsets take consecutive keys 0x03F7 to 0x03F9 for X, Y and Z, each
    /// limited to -100 to 100 in steps of 0.1.
    /// </summary>
    public static NumericDynamicSettingInfo Accel100GYOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03F8,
        typeof(Single),
        "A_100GYAccelOffset_30",
        "A_100GYAccelOffsetTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: -100, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Offset", "Accelerometer" });

    /// <summary>
    /// Z offset for the 100G accelerometer, the same as the X and Y offsets.
    /// </summary>
    public static NumericDynamicSettingInfo Accel100GZOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03F9,
        typeof(Single),
        "A_100GZAccelOffset_30",
        "A_100GZAccelOffsetTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: -100, maxValue: 100,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Offset", "Accelerometer" });

    // Accel100G Scale
    public static NumericDynamicSettingInfo Accel100GXScale_Any_0006 = new NumericDynamicSettingInfo(
        0x03FA,
        typeof(Single),
        "A_100GXAccelScale_30",
        "A_100GXAccelScaleTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Accelerometer" });

    /// <summary>
    /// The 100G scales are not consecutive: X is at 0x03FA, while Y and Z are at 0x0407 and 0x0408.
    /// The positive minimum of 0.000001 keeps zero and negative scales out of range.
    /// </summary>
    public static NumericDynamicSettingInfo Accel100GYScale_Any_0006 = new NumericDynamicSettingInfo(
        0x0407,
        typeof(Single),
        "A_100GYAccelScale_30",
        "A_100GYAccelScaleTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Accelerometer" });

    /// <summary>
    /// Z scale for the 100G accelerometer at key 0x0408, with the same positive minimum as Y.
    /// </summary>
    public static NumericDynamicSettingInfo Accel100GZScale_Any_0006 = new NumericDynamicSettingInfo(
        0x0408,
        typeof(Single),
        "A_100GZAccelScale_30",
        "A_100GZAccelScaleTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Accelerometer" });

    // Inertial Gyro Offset
    public static NumericDynamicSettingInfo InertialGyroXOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03E9,
        typeof(Single),
        "A_InertialGXOffset_30",
        "A_InertialGXOffsetTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: -1000, maxValue: 1000,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Offset", "Gyro", "Inertial" });

    /// <summary>
    /// Gyro offsets from -1000 to 1000 at keys 0x03E9 to 0x03EB. X holds 0x03E9, the lowest key in
    /// the factory range.
    /// </summary>
    public static NumericDynamicSettingInfo InertialGyroYOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03EA,
        typeof(Single),
        "A_InertialGYOffset_30",
        "A_InertialGYOffsetTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: -1000, maxValue: 1000,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Offset", "Gyro", "Inertial" });

    /// <summary>
    /// Z gyro offset at key 0x03EB, with the same range and step as X and Y.
    /// </summary>
    public static NumericDynamicSettingInfo InertialGyroZOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03EB,
        typeof(Single),
        "A_InertialGZOffset_30",
        "A_InertialGZOffsetTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: -1000, maxValue: 1000,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Offset", "Gyro", "Inertial" });

    // Inertial Gyro Scale
    public static NumericDynamicSettingInfo InertialGyroXScale_Any_0006 = new NumericDynamicSettingInfo(
        0x400,
        typeof(Single),
        "A_InertialGXScale_30",
        "A_InertialGXScaleToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.0000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Gyro", "Inertial" });

    /// <summary>
    /// The gyro scales sit at 0x400 for X and 0x403 and 0x404 for Y and Z. Their minimum,
    /// 0.0000001, has one more decimal place than the 100G scales, but it still excludes zero.
    /// </summary>
    public static NumericDynamicSettingInfo InertialGyroYScale_Any_0006 = new NumericDynamicSettingInfo(
        0x403,
        typeof(Single),
        "A_InertialGYScale_30",
        "A_InertialGYScaleToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.0000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Gyro", "Inertial" });

    /// <summary>
    /// Z gyro scale at key 0x404.
    /// </summary>
    public static NumericDynamicSettingInfo InertialGyroZScale_Any_0006 = new NumericDynamicSettingInfo(
        0x404,
        typeof(Single),
        "A_InertialGZScale_30",
        "A_InertialGZScaleTooltip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.0000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Gyro", "Inertial" });

    // Inertial Accel Offset
    public static NumericDynamicSettingInfo InertialAccelXOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03FD,
        typeof(Single),
        "A_InertialAXOffset_30",
        "A_InertialAXOffsetToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 1,
        tags: new String[] { "Factory", "Offset", "Inertial", "Accel" });

    /// <summary>
    /// The inertial accelerometer offsets at keys 0x03FD to 0x03FF span the whole decimal range in
    /// steps of 1, unlike the bounded gyro offsets.
    /// </summary>
    public static NumericDynamicSettingInfo InertialAccelYOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03FE,
        typeof(Single),
        "A_InertialAYOffset_30",
        "A_InertialAYOffsetToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 1,
        tags: new String[] { "Factory", "Offset", "Inertial", "Accel" });

    /// <summary>
    /// Z accelerometer offset at key 0x03FF.
    /// </summary>
    public static NumericDynamicSettingInfo InertialAccelZOffset_Any_0000 = new NumericDynamicSettingInfo(
        0x03FF,
        typeof(Single),
        "A_InertialAZOffset_30",
        "A_InertialAZOffsetToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 1,
        tags: new String[] { "Factory", "Offset", "Inertial", "Accel" });

    // Inertial Accel Scale
    public static NumericDynamicSettingInfo InertialAccelXScale_Any_0006 = new NumericDynamicSettingInfo(
        0x0401,
        typeof(Single),
        "A_InertialAXScale_30",
        "A_InertialAXScaleToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.0000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Accel", "Inertial" });

    /// <summary>
    /// The inertial accelerometer scales are at 0x401 for X, 0x405 for Y and 0x406 for Z,
    /// interleaved with the gyro scale keys. They share the positive minimum that keeps zero out.
    /// </summary>
    public static NumericDynamicSettingInfo InertialAccelYScale_Any_0006 = new NumericDynamicSettingInfo(
        0x405,
        typeof(Single),
        "A_InertialAYScale_30",
        "A_InertialAYScaleToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.0000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Accel", "Inertial" });

    /// <summary>
    /// Z accelerometer scale at key 0x406.
    /// </summary>
    public static NumericDynamicSettingInfo InertialAccelZScale_Any_0006 = new NumericDynamicSettingInfo(
        0x406,
        typeof(Single),
        "A_InertialAZScale_30",
        "A_InertialAZScaleToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: 0.0000001M, maxValue: decimal.MaxValue,
        useMinMax: true,
        incrementValue: 0.1M,
        tags: new String[] { "Factory", "Scale", "Accel", "Inertial" });

    /// <summary>
    /// Manual record buffer stored as UInt32 at key 0x0402, between the gyro scale keys. useMinMax
    /// is not passed, so the full decimal span given is not necessarily applied.
    /// </summary>
    public static NumericDynamicSettingInfo ManualRecordBuffer_Any_0000 = new NumericDynamicSettingInfo(
        0x0402,
        DataTypeEnum.ToType(DataType.UInt32),
        "A_ManualRecordBuffer_255",
        "A_ManualRecordBufferToolTip_255",
        settingsCategory: SettingCategory.Factory,
        minValue: decimal.MinValue, maxValue: decimal.MaxValue,
        incrementValue: 1,
        tags: new String[] { "Factory", "Manual Record" });

    #endregion    

    #region Public Mode Settings

    /// <summary>
    /// Window module flag at key 0x40A. All the window mode settings,
    /// WindowShakeToleranceEnabled_Any_0016 and the window tolerance table name it through inert
    /// links. Because it is declared last, each of those links has to stay a lambda.
    /// </summary>
    public static BooleanDynamicSettingInfo WindowModuleEnabled_Any_0008 = new BooleanDynamicSettingInfo(
        0x40A,
        typeof(Boolean),
        "A_WindowModuleEnabled_255",
        "A_WindowModuleEnabledToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory", "Window", "Window Mode" });

    /// <summary>
    /// Door angle module flag at key 0x040B. It is the inert link target for the door angle
    /// settings ending in _0014 and _0016.
    /// </summary>
    public static BooleanDynamicSettingInfo DoorAngleModuleEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        0x040B,
        typeof(Boolean),
        "A_DoorAngleModuleEnabled_255",
        "A_DoorAngleModuleEnabledToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory", "Door Angle", "Door Angle Mode" });

    /// <summary>
    /// Hinge tip module flag at key 0x040C, the inert link target for the hinge tip settings ending
    /// in _0014 and _0016.
    /// </summary>
    public static BooleanDynamicSettingInfo HingetipModuleEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        0x040C,
        typeof(Boolean),
        "A_HingetipModuleEnabled_255",
        "A_HingetipModuleEnabledToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory", "Hingetip", "Hingetip Mode" });

    /// <summary>
    /// Friction module flag at key 0x040D, the inert link target for the friction settings ending
    /// in _0014 and _0016, apart from the null-linked table.
    /// </summary>
    public static BooleanDynamicSettingInfo FrictionModuleEnabled_Any_0014 = new BooleanDynamicSettingInfo(
        0x040D,
        typeof(Boolean),
        "A_FrictionModuleEnabled_255",
        "A_FrictionModuleEnabledToolTip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory", "Friction", "Friction Mode" });

    /// <summary>
    /// Key 1038 is 0x40E, continuing the 0x40A to 0x40D run in decimal notation. This flag is the
    /// link target for every _0024 door angle, hinge tip and friction copy and for the _0028
    /// friction tolerances.
    /// </summary>
    public static BooleanDynamicSettingInfo TrajectoryModuleEnabled_SpeedPod_0024 = new BooleanDynamicSettingInfo(
        key: 1038,
        valueType: typeof(Boolean),
        name: "A_TrajectoryModuleEnabled_30",
        tooltip: "A_TrajectoryModuleEnabledTooltip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory", "Trajectory Module" });

    /// <summary>
    /// Key 1039 is 0x40F. In this file, only VerticalHingeGeometry_Any_0000 links to this flag, and
    /// it does so with the flag set to true.
    /// </summary>
    public static BooleanDynamicSettingInfo UniversalHingeModuleEnabled_SpeedPod_0024 = new BooleanDynamicSettingInfo(
        key: 1039,
        valueType: typeof(Boolean),
        name: "A_UniversalHingeModuleEnabled_30",
        tooltip: "A_UniversalHingeModuleEnabledTooltip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new string[] { "Factory", "Universal Hinge Module" });

    /// <summary>
    /// Key 1040 is 0x410. No link in this file names this flag.
    /// </summary>
    public static BooleanDynamicSettingInfo SlidingDoorModuleEnabled_SpeedPod_0024 = new BooleanDynamicSettingInfo(
       1040,
       typeof(Boolean),
       "A_SlidingDoorModuleEnabled_30",
       "A_SlidingDoorModuleEnabledTooltip_255",
       settingsCategory: SettingCategory.Factory,
       tags: new string[] { "Factory", "Sliding Door Module" });

    /// <summary>
    /// Key 1041 is 0x411. It is the link target for GyroRange_SpeedPod_0027 and all the spring
    /// settings, which use it for both their enabled and inert links.
    /// </summary>
    public static BooleanDynamicSettingInfo LatchAnalysisModuleEnabled_SpeedPod_0024 = new BooleanDynamicSettingInfo(
        1041,
        typeof(Boolean),
        "A_LatchAnalysisModuleEnabled_30",
        "A_LatchAnalysisModuleEnabledTooltip_255",
        settingsCategory: SettingCategory.Factory,
        tags: new String[] { "Factory", "Latch Analysis Module" });


    #endregion



  }
}
