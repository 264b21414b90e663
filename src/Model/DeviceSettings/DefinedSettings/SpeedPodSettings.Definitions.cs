/*
 * Builds the static descriptions of the SpeedPod device settings. Each description pairs a key
 * with a data type, text keys, a category, tags and value rules such as ranges, increments, unit
 * choices and enum labels. The static constructor fills one field per setting in a single
 * top-to-bottom pass. Settings refer to one another through LinkedIsEnabled, LinkedIsInert,
 * LinkedUnit, LinkedRadius, LinkedMinLimit and LinkedMaxLimit objects built from lambdas, so a
 * link can name a field assigned later in the pass. These links form chains from factory module
 * flags to mode flags, then per-feature enable flags, then the numeric values, while the two unit
 * settings carry conversion lambdas that speed and displacement values reach through their unit
 * links.
 */
namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    using System;
    using System.Collections.Generic;
    using EZMetrology.DataTypes.DateTime;
    using EZMetrology.DataTypes.Enum;
    using EZMetrology.EZAnything.Data;
    using EZMetrology.EZAnything.Data.DynamicSettings;
    using EZMetrology.EZAnything.Utils;
    using EZMetrology.Enums;
    using MyPod.Enums;
    using MyPod.Model.DeviceSettings.SettingInfos;

    internal partial class SpeedPodSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Runs once, before the class's first static member is used, so every field assigned here
        /// is set before outside code can read it. The assignments run in source order. An
        /// exception thrown by any constructor call below surfaces as a TypeInitializationException
        /// and leaves the class unusable for the rest of the process, so one bad argument in a
        /// single definition blocks access to all of them.
        /// </summary>
        static SpeedPodSettings()
        {
            // A plain boolean with no enable or inert link, so nothing in this pass gates it. It
            // is filed under the ClosingSpeedMode category with the CS settings further down.
            SpeedModeEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)50,
                dataType: typeof(bool),
                localizedNameKey: "",
                localizedTooltipKey: "",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.ClosingSpeedMode,
                tags: new string[]
                {
                    "Speed",
                });

            // The speed unit choice. The speed-valued settings below read it through a LinkedUnit
            // that points at this field: the CS limits, the gap tolerance, the self-closing limit,
            // the spring and friction values, the speed uncertainties and the speed axis of the
            // tolerance tables. It is stored as ENUM8 over SpeedUnitsOfMeasurement, and four
            // members are given display keys and decimal counts.
            SpeedUnits_Any_0000 = new UnitEnumerationDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)15,
                dataType: DataTypeEnum.ToType(DataType.ENUM8),
                enumType: typeof(SpeedUnitsOfMeasurement),
                localizedNameKey: "A_SpeedColumnHeader_30",
                localizedTooltipKey: "A_SpeedUnitsSettingTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                enumValues: new Dictionary<Enum, (string localizedValueKey, int localizedValueAllowedDecimalPlaces)>()
                {
                    // Each unit is paired with its display key and an allowed decimal-place count:
                    // 0 for mm/s and deg/s, 2 for ft/s and 3 for m/s. With these counts the
                    // smallest shown step is 0.001 m/s, which equals 1 mm/s, the same as zero
                    // decimals in mm/s. In ft/s the smallest step is 0.01 ft/s, about 3.05 mm/s.
                    [SpeedUnitsOfMeasurement.MilliMetersPerSecond] = (localizedValueKey: "A_MMPerSecond_20", localizedValueAllowedDecimalPlaces: 0),
                    [SpeedUnitsOfMeasurement.FeetPerSecond] = (localizedValueKey: "A_FTPerSecond_20", localizedValueAllowedDecimalPlaces: 2),
                    [SpeedUnitsOfMeasurement.MetersPerSecond] = (localizedValueKey: "A_MPerSecond_20", localizedValueAllowedDecimalPlaces: 3),
                    [SpeedUnitsOfMeasurement.DegreesPerSecond] = (localizedValueKey: "A_DegreesPerSecond_20", localizedValueAllowedDecimalPlaces: 0)
                },
                conversion: (decimal value, decimal radiusMM, Enum fromUnit, Enum toUnit) =>
                {
                    // The radius is divided by 1000 in decimal arithmetic before the cast to
                    // double. For example, a radius of 750 becomes 0.75 for radiusM. The decimal
                    // division itself is exact, so only the later cast to double can round.
                    double radiusM = Convert.ToDouble(radiusMM / 1000.0m);
                    // Unboxes the Enum arguments to the speed enum. A member of any other enum
                    // type would throw InvalidCastException here, so callers must pass
                    // SpeedUnitsOfMeasurement members for both units.
                    var fromUnitType = (SpeedUnitsOfMeasurement)fromUnit;
                    var toUnitType = (SpeedUnitsOfMeasurement)toUnit;

                    // Converts in two hops: from the source unit to the converter's base unit,
                    // then from that base to the target unit. Both hops receive the same pi
                    // approximation and radius, which is what lets a DegreesPerSecond value be
                    // related to a linear speed. The value goes from decimal to double and back.
                    // Convert.ToDecimal throws OverflowException if the double result is NaN,
                    // infinite or outside the decimal range.
                    return Convert.ToDecimal(Converter.ConvertAngularSpeedUnits(Converter.ConvertAngularSpeedUnitsToBase(Convert.ToDouble(value), fromUnitType, 3.1415926535, radiusM), toUnitType, 3.1415926535, radiusM));
                },
                tags: new string[]
                {
                    "Units",
                    "Speed",
                });

            // The displacement unit choice. SingleMMTSigma_Any_0000 and the displacement axis of
            // all three tolerance tables follow it through LinkedUnit objects that point at this
            // field. Three members are given display keys.
            DisplacementUnit_Any_0000 = new UnitEnumerationDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)16,
                dataType: DataTypeEnum.ToType(DataType.ENUM8),
                enumType: typeof(DisplacementUnitsOfMeasurement),
                localizedNameKey: "A_DisplacementUnitsSettingName_255",
                localizedTooltipKey: "A_DisplacementUnitsSettingTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                enumValues: new Dictionary<Enum, (string localizedValueKey, int localizedValueAllowedDecimalPlaces)>()
                {
                    // Allowed decimals are 1 for millimetres, 3 for metres and 2 for inches. The
                    // smallest shown step is therefore 0.1 mm in millimetres, 1 mm in metres
                    // (0.001 m) and 0.254 mm in inches (0.01 in).
                    [DisplacementUnitsOfMeasurement.MilliMeters] = (localizedValueKey: "A_MilliMeterDisplacement_20", localizedValueAllowedDecimalPlaces: 1),
                    [DisplacementUnitsOfMeasurement.Meters] = (localizedValueKey: "A_MeterDisplacement_20", localizedValueAllowedDecimalPlaces: 3),
                    [DisplacementUnitsOfMeasurement.Inches] = (localizedValueKey: "A_Inch_20", localizedValueAllowedDecimalPlaces: 2)
                },
                conversion: (decimal value, decimal radius, Enum fromUnit, Enum toUnit) =>
                {
                    // Unboxes both Enum arguments. Any unit that is not a
                    // DisplacementUnitsOfMeasurement member throws InvalidCastException.
                    var fromUnitType = (DisplacementUnitsOfMeasurement)fromUnit;
                    var toUnitType = (DisplacementUnitsOfMeasurement)toUnit;

                    // Follows the same two-hop path as the speed conversion: to the converter's
                    // base displacement unit, then to the target, with a double round trip in
                    // between. The displacement converter calls take only the value and the units,
                    // with no pi or radius. A double result outside the decimal range makes
                    // Convert.ToDecimal throw OverflowException.
                    return Convert.ToDecimal(Converter.ConvertDisplacementUnits(Converter.ConvertDisplacementUnitsToBase(Convert.ToDouble(value), fromUnitType), toUnitType));
                },
                tags: new string[]
                {
                    "Units",
                    "Displacement",
                });

            // A float angle whose bounds span the whole decimal range, so the definition itself
            // sets no practical limit. It steps by 1 but still accepts decimals.
            MeasurementAngle_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)13,
                dataType: typeof(float),
                localizedNameKey: "A_MeasurementAngle_255",
                localizedTooltipKey: "A_MeasurementAngleTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: decimal.MinValue,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 1,
                tags: new string[]
                {
                    "Angle",
                });

            // The on/off partner of MeasurementAngle_Any_0000. The two share the same tooltip key,
            // so they show the same help text. Neither setting has an enable link to the other in
            // these definitions.
            MeasurementAngleEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)14,
                dataType: typeof(bool),
                localizedNameKey: "A_MeasurementAngleEnabled_255",
                localizedTooltipKey: "A_MeasurementAngleTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Angle"
                });

            // A boolean in the General category with no enable or inert link. Its only tie to the
            // window settings is its Window and Frame tags; it has no link to
            // WindowModeEnabled_Any_0000.
            FramelessWindowEnabled_Any_0007 = new BooleanDynamicSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)76,
                    dataType: typeof(bool),
                    localizedNameKey: "A_FramelessWindowEnabled_255",
                    localizedTooltipKey: "A_FramelessWindowEnabledToolTip_255",
                    isEnabledInfo: null,
                    isInertInfo: null,
                    category: SettingCategory.General,
                    tags: new string[]
                    {
                    "Window",
                    "Frame"
                    });

            // A three-member sensitivity choice stored as ENUM8. Off, Low and High map to the Off,
            // Less and More label keys.
            FramelessWindowSensitivity_SpeedPod_0026 = new EnumerationDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)76,
                dataType: DataTypeEnum.ToType(DataType.ENUM8),
                enumType: typeof(FramelessWindowSensitivity),
                localizedNameKey: "A_FramelessWindowSensitivity_30",
                localizedTooltipKey: "A_FramelessWindowSensitivityToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                localizedKeyMap: new Dictionary<Enum, string>()
                {
                    [FramelessWindowSensitivity.Off] = "A_SensitivityOff_20",
                    [FramelessWindowSensitivity.Low] = "A_SensitivityLess_20",
                    [FramelessWindowSensitivity.High] = "A_SensitivityMore_20",
                },
                tags: new string[]
                {
                    "Window",
                    "Sensitivity",
                    "General"
                });

            // Both its enabled and inert states follow the CSV module flag on GenericSettings.
            // Because that flag is reached through lambdas, the other class's static field is read
            // when a link is evaluated, not while this constructor runs. Apart from
            // FrictionSlope_SpeedPod_0028, this is the only setting in this pass linked to a
            // member of another class.
            SaveMeasurementsCSV_Any_0008 = new BooleanDynamicSettingInfo(
                            uniqueKey: (DynamicSettingInfo.Key)78,
                            dataType: typeof(bool),
                            localizedNameKey: "A_SaveMeasurementsCSV_255",
                            localizedTooltipKey: "A_SaveMeasurementsCSVToolTip_255",
                            isEnabledInfo: new LinkedIsEnabled(() => GenericSettings.CSVModuleEnabled_Any_0008, false),
                            isInertInfo: new LinkedIsInert(() => GenericSettings.CSVModuleEnabled_Any_0008, false),
                            category: SettingCategory.General,
                            tags: new string[]
                                {
                                    "Measurement",
                                    "CSV",
                                    "Save",
                                    "SD"
                                });

            // The inert link points at WindowModeEnabled_Any_0000, which this constructor assigns
            // further down. The lambda reads that field only when it is invoked, so the link can
            // name it here even though it has not yet been set by this pass.
            WindowShakeToleranceEnabled_Any_0016 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)101,
                dataType: typeof(bool),
                localizedNameKey: "A_WindowShakeToleranceEnabled_255",
                localizedTooltipKey: "A_WindowShakeToleranceEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => WindowModeEnabled_Any_0000, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Door Angle",
                    "Tolerance"
                });

            // Uses the NumericInfo/UnitizedInfo form instead of flat min/max arguments. The value
            // runs from 0 to 360 in 0.1 steps and is flagged IsPlusMinus. Its base unit is mm/s
            // with 0 decimals, and the LinkedUnit ties its display to SpeedUnits_Any_0000. Its
            // enabled state is linked to the flag assigned just below.
            DoorSpeedUncertainity_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)100,
                dataType: typeof(float),
                localizedNameKey: "A_DSUncertainity_255",
                localizedTooltipKey: "A_DSUncertainityToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => DoorSpeedUncertainityEnabled_Any_0014, false),
                isInertInfo: null,
                category: SettingCategory.General,
                numericInfo: new NumericInfo
                {
                    MinValue = 0,
                    MaxValue = 360,
                    AllowDecimal = true,
                    IsPlusMinus = true,
                    IncrementValue = 0.1m,
                },
                unitizedInfo: new UnitizedInfo
                {
                    LinkedUnit = new LinkedUnit(() => SpeedUnits_Any_0000),
                    BaseUnit = SpeedUnitsOfMeasurement.MilliMetersPerSecond,
                    BaseUnitLocalizationKey = "A_MMPerSecond_20",
                    BaseUnitAllowedDecimalPlaces = 0,
                },
                tags: new string[]
                {
                    "Door Speed",
                    "Uncertainity",
                });

            // The enable flag for DoorSpeedUncertainity_Any_0014. It carries no enable or inert
            // link itself, so no module flag sits above it in this chain.
            DoorSpeedUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)91,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorSpeedUncertainityEnabled_255",
                localizedTooltipKey: "A_DoorSpeedUncertainityEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Door Speed",
                    "Uncertainity"
                });

            // A speed limit from 0 to 9999 in 0.1 steps. The defaultItem names mm/s with 0
            // decimals as its base, using named tuple elements, and the LinkedUnit ties its
            // display to SpeedUnits_Any_0000.
            SelfClosingLimit_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)99,
                dataType: typeof(float),
                localizedNameKey: "A_SelfClosingLimit_20",
                localizedTooltipKey: "A_SelfClosingLimitToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 9999,
                allowDecimal: true,
                incrementValue: 0.1M,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (overrideValue: SpeedUnitsOfMeasurement.MilliMetersPerSecond, localizedKey: "A_MMPerSecond_20", allowedDecimalInPlaces: 0),
                tags: new string[]
                {
                    "Door Closing",
                });

            // A sample-rate choice stored as ENUM8 over GyroAndAccelFrequencies. Seven members are
            // mapped to display keys, in ascending order of their names.
            InertialFrequency_Any_0018 = new EnumerationDynamicSettingInfo(
                  uniqueKey: (DynamicSettingInfo.Key)112,
                  dataType: DataTypeEnum.ToType(DataType.ENUM8),
                  enumType: typeof(GyroAndAccelFrequencies),
                  localizedNameKey: "A_InertialFrequency_255",
                  localizedTooltipKey: "A_InertialFrequencyToolTip_255",
                  isEnabledInfo: null,
                  isInertInfo: null,
                  category: SettingCategory.General,
                  localizedKeyMap: new Dictionary<Enum, string>()
                  {
                      [GyroAndAccelFrequencies.Hz25] =  "A_25HTZ_20",
                      [GyroAndAccelFrequencies.Hz50] = "A_50HTZ_20",
                      [GyroAndAccelFrequencies.Hz100] = "A_100HTZ_20",
                      [GyroAndAccelFrequencies.Hz200] = "A_200HTZ_20",
                      [GyroAndAccelFrequencies.Hz400] = "A_400HTZ_20",
                      [GyroAndAccelFrequencies.Hz800] = "A_800HTZ_20",
                      [GyroAndAccelFrequencies.Hz1600] = "A_1600HTZ_20",
                  },
                  tags: new string[]
                  {
                    "Frequency",
                    "Inertial",
                    "Gyro",
                    "Accel",
                  });

            // A byte count from 1 to 255 in whole steps. The range covers the byte type except
            // zero, so the lowest allowed count is one.
            GapCount_Any_0021 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)113,
                dataType: typeof(byte),
                localizedNameKey: "A_GapCount_30",
                localizedTooltipKey: "A_GapCountToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 1,
                maxValue: 255,
                allowDecimal: false,
                incrementValue: 1,
                tags: new string[]
                {
                    "Gap Count",
                    "MultiGap Mode",
                    "Gneral"
                });

            // An angle from 0.1 to 360; the 0.1 minimum keeps zero out of range. The defaultItem
            // comes after tags and its tuple is positional (degrees, symbol key, 1 decimal), which
            // named arguments permit. No linkedUnit argument is passed, unlike the speed values.
            SpeedAngle_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)19,
                dataType: typeof(float),
                localizedNameKey: "A_SpeedAngle_255",
                localizedTooltipKey: "A_SpeedAngleToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Advanced,
                minValue: 0.1m,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.1m,
                tags: new string[]
                {
                  "Angle",
                },
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 1));

            // The inert link follows UniversalHingeModuleEnabled_SpeedPod_0024. It passes true as
            // its second argument, where every other LinkedIsInert in this constructor passes
            // false.
            VerticalHingeGeometry_Any_0000 = new BooleanDynamicSettingInfo(
              uniqueKey: (DynamicSettingInfo.Key)71,
              dataType: typeof(bool),
              localizedNameKey: "A_VerticalHingeGeometry_255",
              localizedTooltipKey: "A_VerticalHingeGeometryToolTip_255",
              isEnabledInfo: null,
              isInertInfo: new LinkedIsInert(() => UniversalHingeModuleEnabled_SpeedPod_0024, true),
              category: SettingCategory.Advanced,
              tags: new string[]
              {
                "Window",
                "Closing Speed",
                "Door",
                "Universal Hinge"
              });

            // The hub of the window group. Its inert state follows the factory flag
            // WindowModuleEnabled_Any_0008. WindowModeEngineering, the shake tolerance flag and
            // both shake uncertainty flags take their inert state from it, while WindowTolerances,
            // WindowRadius_0000 and WPMaxNumberOfReadings take their enabled state from it.
            WindowModeEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)51,
                dataType: typeof(bool),
                localizedNameKey: "A_WindowModeEnabled_255",
                localizedTooltipKey: "A_WindowModeEnabledTooltip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => WindowModuleEnabled_Any_0008, false),
                category: SettingCategory.WindowMode,
                tags: new string[]
                {
                    "Window",
                });

            // A sub-flag of window mode. Its inert link to WindowModeEnabled_Any_0000 puts it one
            // level below the factory window module flag in the chain.
            WindowModeEngineering_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)74,
                dataType: typeof(bool),
                localizedNameKey: "A_WindowModeEngineerEnabled_255",
                localizedTooltipKey: "A_WindowModeEngineerToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => WindowModeEnabled_Any_0000, false),
                category: SettingCategory.WindowMode,
                tags: new string[]
                {
                    "Window",
                });

            // A two-dimensional float table of tolerances whose enabled state is linked to window
            // mode. Both axes run from 0 to 9999 in whole steps. Its LinkedRadius points at
            // CSDoorRadius_Any_0000 with 1000 as the second argument, so this table takes the
            // closing-speed door radius, not WindowRadius_0000.
            WindowTolerances_Any_0000 = new SpeedDependenceToleranceTableSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)56,
                    dataType: typeof(float[,]),
                    localizedNameKey: "A_WindowTolerances_255",
                    localizedTooltipKey: "A_WindowTolerancesToolTip_255",
                    isEnabledInfo: new LinkedIsEnabled(() => WindowModeEnabled_Any_0000, false),
                    isInertInfo: null,
                    desiredRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000),
                    category: SettingCategory.WindowMode,
                    dimensionAMaxValue: 9999,
                    dimensionAMinValue: 0,
                    dimensionAIncrementValue: 1,
                    dimensionBMaxValue: 9999,
                    dimensionBMinValue: 0,
                    dimensionBIncrementValue: 1,
                    linkedDisplayMeasurement: new Dictionary<Type, (Enum unit, LinkedUnit linkedUnit, string localizationKey, int localizationAllowableDecimals)>
                    {
                        // One entry per unit enum type. Speed values default to mm/s with 0
                        // decimals and follow SpeedUnits_Any_0000; displacement values default to
                        // millimetres with 0 decimals and follow DisplacementUnit_Any_0000.
                        // Index-style initializers call the dictionary indexer, so a repeated type
                        // would silently replace the earlier entry instead of throwing.
                        [typeof(SpeedUnitsOfMeasurement)] = (SpeedUnitsOfMeasurement.MilliMetersPerSecond, new LinkedUnit(() => SpeedUnits_Any_0000), "A_MMPerSecond_20", 0),
                        [typeof(DisplacementUnitsOfMeasurement)] = (DisplacementUnitsOfMeasurement.MilliMeters, new LinkedUnit(() => DisplacementUnit_Any_0000), "A_MilliMeterDisplacement_20", 0)
                    },
                    tags: new string[]
                    {
                        "Window",
                    });

            // A radius from 0.01 to 2000 in 0.01 steps, with its enabled state linked to window
            // mode. It passes null for linkedUnit, which leaves only the
            // LengthUnitsOfMeasurement.MilliMeters defaultItem with 0 decimals to describe its
            // unit.
            WindowRadius_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1,
                dataType: typeof(float),
                localizedNameKey: "A_WindowRadius_20",
                localizedTooltipKey: "A_WindowRadiusTooltip_255",
                isEnabledInfo: new LinkedIsEnabled(() => WindowModeEnabled_Any_0000, false),
                isInertInfo: null,
                category: SettingCategory.WindowMode,
                minValue: 0.01m,
                maxValue: 2000,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (LengthUnitsOfMeasurement.MilliMeters, "A_MilliMeterDisplacement_20", 0),
                tags: new string[]
                {
                    "Window",
                });

            // A byte count from 0 to 30 in whole steps, with its enabled state linked to window
            // mode. Zero is inside the range here, unlike GapCount_Any_0021, whose minimum is one.
            WPMaxNumberOfReadings_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)65,
                dataType: typeof(byte),
                localizedNameKey: "A_WindowMaxNumReadings_255",
                localizedTooltipKey: "A_WindowMaxNumReadingsTooltip_255",
                isEnabledInfo: new LinkedIsEnabled(() => WindowModeEnabled_Any_0000, false),
                isInertInfo: null,
                category: SettingCategory.WindowMode,
                minValue: 0,
                maxValue: 30,
                allowDecimal: false,
                incrementValue: 1,
                tags: new string[]
                {
                    "Window",
                });

            // A displacement value from 0 to 9999 in 0.1 steps, defaulting to millimetres with 1
            // decimal and following DisplacementUnit_Any_0000. Its enabled link points at
            // WindowShakeUncertainityEnabled_Any_0014, not at window mode. Because that flag's
            // inert link is window mode, this value sits two levels below the window mode flag.
            SingleMMTSigma_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)66,
                dataType: typeof(float),
                localizedNameKey: "A_SingleMMTSigma_255",
                localizedTooltipKey: "A_SingleMMTSigmaTooltip_255",
                isEnabledInfo: new LinkedIsEnabled(() => WindowShakeUncertainityEnabled_Any_0014, false),
                isInertInfo: null,
                category: SettingCategory.WindowMode,
                minValue: 0,
                maxValue: 9999,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => DisplacementUnit_Any_0000),
                defaultItem: (DisplacementUnitsOfMeasurement.MilliMeters, "A_MilliMeterDisplacement_20", 1),
                tags: new string[]
                {
                    "Window",
                });

            // Its inert state is linked to window mode. SingleMMTSigma_Any_0000 takes its enabled
            // state from this field.
            WindowShakeUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)102,
                    dataType: typeof(bool),
                    localizedNameKey: "A_WindowShakeUncertainityEnabled_255",
                    localizedTooltipKey: "A_WindowShakeUncertainityEnabledTooltip_255",
                    isEnabledInfo: null,
                    isInertInfo: new LinkedIsInert(() => WindowModeEnabled_Any_0000, false),
                    category: SettingCategory.WindowMode,
                    tags: new string[]
                    {
                    "Window",
                    });

            // Shares its name key, tooltip key and inert link with the _0014 flag above but has a
            // different key. SingleMMTSigma_Any_0000 links to the _0014 field, not to this one.
            WindowShakeUncertainityEnabled_Any_0016 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)109,
                dataType: typeof(bool),
                localizedNameKey: "A_WindowShakeUncertainityEnabled_255",
                localizedTooltipKey: "A_WindowShakeUncertainityEnabledTooltip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => WindowModeEnabled_Any_0000, false),
                category: SettingCategory.WindowMode,
                tags: new string[]
                {
                    "Window",
                });

            // A boolean with no links, in the ClosingSpeedMode category. The upper and lower
            // warning enable flags take their enabled state from it, which makes it the root of
            // that small chain.
            CSClosingSpeedModeEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                            uniqueKey: (DynamicSettingInfo.Key)50,
                            dataType: typeof(bool),
                            localizedNameKey: "A_CsClosingSpeedModeEnabled_255",
                            localizedTooltipKey: "A_CsClosingSpeedModeEnabledToolTip_255",
                            isEnabledInfo: null,
                            isInertInfo: null,
                            category: SettingCategory.ClosingSpeedMode,
                            tags: new string[]
                            {
                                "Closing Speed",
                            });

            // A door radius from 1 to 2000 in whole steps, with millimetres as its default unit
            // and no unit link. It is the LinkedRadius target for the four CS limits,
            // CSGapTolerance_Any_0000 and all three tolerance tables.
            CSDoorRadius_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)2,
                dataType: typeof(float),
                localizedNameKey: "A_DoorRadius_20",
                localizedTooltipKey: "A_DoorRadiusToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.ClosingSpeedMode,
                minValue: 1,
                maxValue: 2000,
                allowDecimal: true,
                incrementValue: 1,
                linkedUnit: null,
                defaultItem: (LengthUnitsOfMeasurement.MilliMeters, "A_MilliMeterDisplacement_20", 0),
                tags: new string[]
                {
                    "Closing Speed",
                });

            // The bottom of the CS limit chain: its max-limit links name the lower warning, the
            // upper warning and the upper tolerance. Its enabled state is linked to
            // CSLowerTolEnabled_Any_0000, its unit follows SpeedUnits_Any_0000, and its radius
            // comes from CSDoorRadius_Any_0000. This call passes linkedRadius in place of an
            // isInertInfo argument.
            CSLowerTolerance_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)3,
                dataType: typeof(float),
                localizedNameKey: "A_LatchLowerTolerance_20",
                localizedTooltipKey: "A_CsLowerTolToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => CSLowerTolEnabled_Any_0000, false),
                linkedRadius: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000),
                category: SettingCategory.ClosingSpeedMode,
                minValue: 0,
                maxValue: 9999,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
                tags: new string[]
                {
                        "Closing Speed",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => CSLowerWarning_Any_0000),
                    new LinkedMaxLimit(() => CSUpperWarning_Any_0000),
                    new LinkedMaxLimit(() => CSUpperTolerance_Any_0000),
                });

            // The top of the CS limit chain. Its min-limit links name the upper warning, the lower
            // warning and the lower tolerance, mirroring the max links on
            // CSLowerTolerance_Any_0000.
            CSUpperTolerance_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)4,
                dataType: typeof(float),
                localizedNameKey: "A_CsUpperTol_255",
                localizedTooltipKey: "A_CsUpperTolToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => CSUpperTolEnabled_Any_0000, false),
                linkedRadius: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000),
                category: SettingCategory.ClosingSpeedMode,
                minValue: 0,
                maxValue: 9999,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
                tags: new string[]
                {
                    "Closing Speed",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => CSUpperWarning_Any_0000),
                    new LinkedMinLimit(() => CSLowerWarning_Any_0000),
                    new LinkedMinLimit(() => CSLowerTolerance_Any_0000),
                });

            // Has no links of its own. CSLowerTolerance_Any_0000 takes its enabled state from this
            // flag.
            CSLowerTolEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)5,
                dataType: typeof(bool),
                localizedNameKey: "A_CsLowerTolEnabled_255",
                localizedTooltipKey: "A_CsLowerTolEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.ClosingSpeedMode,
                tags: new string[]
                {
                        "Closing Speed",
                });

            // Has no links of its own. CSUpperTolerance_Any_0000 takes its enabled state from this
            // flag.
            CSUpperTolEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)6,
                dataType: typeof(bool),
                localizedNameKey: "A_CsUpperTolEnabled_255",
                localizedTooltipKey: "A_CsUpperTolEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.ClosingSpeedMode,
                tags: new string[]
                {
                        "Closing Speed",
                });

            // In the middle of the chain: bounded above by the upper tolerance and below by the
            // lower warning and the lower tolerance. Example: lower tolerance 100, lower warning
            // 150, upper warning 400 and upper tolerance 450 mm/s satisfy every link, since 400
            // lies between 150 and 450 and above 100.
            CSUpperWarning_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)7,
                dataType: typeof(float),
                localizedNameKey: "A_CsUpperWarning_255",
                localizedTooltipKey: "A_CsUpperWarningToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => CSUpperWarningEnabled_Any_0000, false),
                linkedRadius: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000),
                category: SettingCategory.ClosingSpeedMode,
                minValue: 0,
                maxValue: 9999,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
                tags: new string[]
                {
                        "Closing Speed",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => CSUpperTolerance_Any_0000),
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => CSLowerWarning_Any_0000),
                    new LinkedMinLimit(() => CSLowerTolerance_Any_0000),
                });

            // Bounded above by the upper warning and the upper tolerance, and below by the lower
            // tolerance. Across the four CS limits, each pair is linked from both sides: one names
            // the other as a max limit, and the other names it back as a min limit.
            CSLowerWarning_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)8,
                dataType: typeof(float),
                localizedNameKey: "A_CsLowerWarning_255",
                localizedTooltipKey: "A_CsLowerWarningToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => CSLowerWarningEnabled_Any_0000, false),
                linkedRadius: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000),
                category: SettingCategory.ClosingSpeedMode,
                minValue: 0,
                maxValue: 9999,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
                tags: new string[]
                {
                        "Closing Speed",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => CSUpperWarning_Any_0000),
                    new LinkedMaxLimit(() => CSUpperTolerance_Any_0000),
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => CSLowerTolerance_Any_0000),
                });

            // Its enabled state is linked to closing-speed mode through a lambda. Its inert info
            // is the CSWarningsEnabledLinkedIsInert member, read directly rather than through a
            // lambda, so whatever that member holds when this line runs is what gets passed.
            // CSLowerWarningEnabled_Any_0000 takes its inert info from the same member.
            CSUpperWarningEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)9,
                dataType: typeof(bool),
                localizedNameKey: "A_CsUpperWarningEnabled_255",
                localizedTooltipKey: "A_CsUpperWarningEnabledToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => CSClosingSpeedModeEnabled_Any_0000, false),
                isInertInfo: CSWarningsEnabledLinkedIsInert,
                category: SettingCategory.ClosingSpeedMode,
                tags: new string[]
                {
                        "Closing Speed",
                });

            // Has the same two links as CSUpperWarningEnabled_Any_0000. CSLowerWarning_Any_0000
            // takes its enabled state from this flag.
            CSLowerWarningEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)10,
                dataType: typeof(bool),
                localizedNameKey: "A_CsLowerWarningEnabled_255",
                localizedTooltipKey: "A_CsLowerWarningEnabledToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => CSClosingSpeedModeEnabled_Any_0000, false),
                isInertInfo: CSWarningsEnabledLinkedIsInert,
                category: SettingCategory.ClosingSpeedMode,
                tags: new string[]
                {
                        "Closing Speed",
                });

            // A speed value from 0 to 1000 (the CS limits go to 9999) in 0.1 steps. It has the
            // door-radius and speed-unit links but a null isEnabledInfo, and no min or max link to
            // any of the four CS limits.
            CSGapTolerance_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)12,
                dataType: typeof(float),
                localizedNameKey: "A_GapTolerance_20",
                localizedTooltipKey: "A_CsGapToleranceToolTip_255",
                isEnabledInfo: null,
                linkedRadius: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000),
                category: SettingCategory.ClosingSpeedMode,
                minValue: 0,
                maxValue: 1000,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
                tags: new string[]
                {
                        "Closing Speed",
                });

            // Has no enable or inert link. By contrast, the two warning flags have their enabled
            // state linked to CSClosingSpeedModeEnabled_Any_0000.
            CSGapModeEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)17,
                dataType: typeof(bool),
                localizedNameKey: "A_CsGapModeEnabled_255",
                localizedTooltipKey: "A_CsGapModeEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.ClosingSpeedMode,
                tags: new string[]
                {
                        "Closing Speed",
                });

            // A byte count from 0 to 30, the same range as WPMaxNumberOfReadings_Any_0000 but with
            // no window-mode link.
            CSMaxNumberOfReadings_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)68,
                dataType: typeof(byte),
                localizedNameKey: "A_SpeedMaxNumReadings_255",
                localizedTooltipKey: "A_SpeedMaxNumReadingsTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.ClosingSpeedMode,
                minValue: 0,
                maxValue: 30,
                allowDecimal: false,
                incrementValue: 1,
                tags: new string[]
                {
                        "Closing Speed",
                });

            // Built with an object initializer on BooleanSettingInfo and then explicitly cast to
            // BooleanDynamicSettingInfo, instead of the long constructor used above. Every member
            // not set inside Known keeps the value BooleanSettingInfo gives it, and no enable or
            // inert link is set.
            AutoLatchDetection_Any_0041 = (BooleanDynamicSettingInfo)new BooleanSettingInfo()
            {
                // A nested initializer: it sets properties on the object Known already holds
                // rather than assigning a new one. Known must therefore be non-null once
                // BooleanSettingInfo is constructed, or this line throws NullReferenceException.
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)139,
                    DataType = DataTypeEnum.ToType(DataType.BOOL),
                    LocalizedNameKey = "A_AutoLatchDetection_255",
                    LocalizedTooltipKey = "A_AutoLatchDetectionToolTip_255",
                    Category = SettingCategory.General,
                    Tags = new string[] { "AutoLatch", "Detection" },
                }
            };
            // A Latch-category float whose bounds span the whole decimal range, in 0.01 steps. The
            // G, A and V wave groups each repeat this pattern of lower, upper, enabled, inverted
            // and weight.
            GWave_Lower_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)31,
                dataType: typeof(float),
                localizedNameKey: "A_GWaveLower_255",
                localizedTooltipKey: "A_GWaveLowerToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: decimal.MinValue,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "GWave",
                });

            // The upper partner of GWave_Lower_Any_0000. Unlike the CS limits, the two carry no
            // min or max links, so these definitions impose no ordering between them.
            GWave_Upper_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)32,
                dataType: typeof(float),
                localizedNameKey: "A_GWaveUpper_255",
                localizedTooltipKey: "A_GWaveUpperToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: decimal.MinValue,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "GWave",
                });

            // Has no links, and the GWave numeric values carry no enable link to this flag.
            GWave_Enabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)46,
                dataType: typeof(bool),
                localizedNameKey: "A_GWaveEnabled_255",
                localizedTooltipKey: "A_GWaveEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                tags: new string[]
                {
                        "GWave",
                });

            // A plain Latch-category boolean with no enable or inert link.
            GWave_Inverted_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)40,
                dataType: typeof(bool),
                localizedNameKey: "A_GWaveInverted_255",
                localizedTooltipKey: "A_GWaveInvertedToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                tags: new string[]
                {
                        "GWave",
                });

            // A weight with a floor of 0 and a ceiling of decimal.MaxValue, in 0.01 steps. Unlike
            // the lower and upper bounds of the same group, it cannot be negative.
            GWave_Weight_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)43,
                dataType: typeof(float),
                localizedNameKey: "A_GWaveWeight_255",
                localizedTooltipKey: "A_GWaveWeightToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: 0,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "GWave",
                                });

            // The AWave group repeats the GWave pattern but assigns upper before lower. Because
            // neither setting refers to the other, the order of these two assignments changes
            // nothing.
            AWave_Upper_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)33,
                dataType: typeof(float),
                localizedNameKey: "A_AWaveUpper_255",
                localizedTooltipKey: "A_AWaveUpperToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: decimal.MinValue,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "AWave",
                });

            // Has the same unrestricted range and 0.01 step as GWave_Lower_Any_0000.
            AWave_Lower_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)34,
                dataType: typeof(float),
                localizedNameKey: "A_AWaveLower_255",
                localizedTooltipKey: "A_AWaveLowerToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: decimal.MinValue,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "AWave",
                });

            // A Latch-category flag with no links; the AWave values carry no enable link to it.
            AWave_Enabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)47,
                dataType: typeof(bool),
                localizedNameKey: "A_AWaveEnabled_255",
                localizedTooltipKey: "A_AWaveEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                tags: new string[]
                {
                        "AWave",
                });

            // A plain AWave boolean with no enable or inert link.
            AWave_Inverted_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)41,
                dataType: typeof(bool),
                localizedNameKey: "A_AWaveInverted_255",
                localizedTooltipKey: "A_AWaveInvertedToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                tags: new string[]
                {
                        "AWave",
                });

            // A non-negative weight in 0.01 steps, matching GWave_Weight_Any_0000.
            AWave_Weight_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)44,
                dataType: typeof(float),
                localizedNameKey: "A_AWaveWeight_255",
                localizedTooltipKey: "A_AWaveWeightToolTIp_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: 0,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "AWave",
                                });

            // A non-negative float in 0.01 steps. Its minimum of 0 matches the wave weights, while
            // the wave upper and lower bounds may go negative.
            Latch_Score_Tolerance_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)35,
                dataType: typeof(float),
                localizedNameKey: "A_LatchScoreTol_255",
                localizedTooltipKey: "A_LatchScoreTolToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: 0,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "Tolerance",
                });

            // The VWave group follows the same layout as AWave, with upper assigned before lower
            // and both spanning the full decimal range.
            VWave_Upper_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)36,
                dataType: typeof(float),
                localizedNameKey: "A_VWaveUpper_255",
                localizedTooltipKey: "A_VWaveUpperToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: decimal.MinValue,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "VWave",
                });

            // The lower partner of VWave_Upper_Any_0000, with no min or max link between the two.
            VWave_Lower_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)37,
                dataType: typeof(float),
                localizedNameKey: "A_VWaveLower_255",
                localizedTooltipKey: "A_VWaveLowerToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: decimal.MinValue,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "VWave",
                });

            // A VWave flag with no links; the VWave values carry no enable link to it.
            VWave_Enabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)48,
                dataType: typeof(bool),
                localizedNameKey: "A_VWaveEnabled_255",
                localizedTooltipKey: "A_VWaveEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                tags: new string[]
                {
                        "VWave",
                });

            // A plain VWave boolean with no enable or inert link.
            VWave_Inverted_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)42,
                dataType: typeof(bool),
                localizedNameKey: "A_VWaveInverted_255",
                localizedTooltipKey: "A_VWaveInvertedToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                tags: new string[]
                {
                        "VWave",
                });

            // A non-negative VWave weight in 0.01 steps.
            VWave_Weight_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)45,
                dataType: typeof(float),
                localizedNameKey: "A_VWaveWeight_255",
                localizedTooltipKey: "A_VWaveWeightToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Latch,
                minValue: 0,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                        "VWave",
                });

            // A two-dimensional UEnum8 table in the Advanced category, built by
            // LatchTableDynamicSettingInfo with no range, unit or link arguments.
            LatchTable_Any_0000 = new LatchTableDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)64,
                dataType: typeof(UEnum8[,]),
                localizedNameKey: "A_LatchTable_255",
                localizedTooltipKey: "A_LatchTableToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Advanced,
                tags: new string[]
                {
                        "Latch",
                        "Table",
                        "Advanced",
                });

            // An angle from 0 to 360 degrees in 0.1 steps, shown with 1 decimal. Its inert link is
            // MaximumReleaseAngleEnabled_Any_0000, whose own inert link is
            // OperationChecksEnabled_Any_0041, so operation checks sit two levels above this
            // value. The flag named here is assigned further down and is reached through the
            // deferred lambda read.
            MaxReleaseAngle_Any_0041 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)610,
                dataType: typeof(float),
                localizedNameKey: "A_MaxReleaseAngle_255",
                localizedTooltipKey: "A_MaxReleaseAngleToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => MaximumReleaseAngleEnabled_Any_0000, false),
                unitizedInfo: new UnitizedInfo
                {
                    BaseUnit = AngleUnitsOfMeasurement.Degrees,
                    BaseUnitAllowedDecimalPlaces = 1,
                    BaseUnitLocalizationKey = "A_DegreesUnitSymbol_20",
                },
                numericInfo: new NumericInfo
                {
                    MinValue = 0,
                    MaxValue = 360,
                    IncrementValue = 0.1m,
                    AllowDecimal = true
                },
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Max Release Angle"
                });

            // An angle from 0 to 90 degrees in 0.1 steps, a quarter of the range
            // MaxReleaseAngle_Any_0041 allows. Its inert link is
            // MinimumRequiredAngleEnabled_Any_0000, which in turn follows
            // OperationChecksEnabled_Any_0041.
            StartMMTAngle_Any_0041 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)612,
                dataType: typeof(float),
                localizedNameKey: "A_StartMMTAngle_255",
                localizedTooltipKey: "A_StartMMTAngleToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => MinimumRequiredAngleEnabled_Any_0000, false),
                unitizedInfo: new UnitizedInfo
                {
                    BaseUnit = AngleUnitsOfMeasurement.Degrees,
                    BaseUnitAllowedDecimalPlaces = 1,
                    BaseUnitLocalizationKey = "A_DegreesUnitSymbol_20"
                },
                numericInfo: new NumericInfo
                {
                    MinValue = 0,
                    MaxValue = 90,
                    IncrementValue = 0.1m,
                    AllowDecimal = true
                },
                category: SettingCategory.General,
                tags: new string[] { "Start", "MMT", "Angle" });

            // The root of the operation-check chain and itself ungated. The
            // minimum-required-angle, maximum-release-angle and minimum-jerk enable flags take
            // their inert state from it, and those flags in turn gate StartMMTAngle_Any_0041,
            // MaxReleaseAngle_Any_0041 and MinimumJerk_Any_0000.
            OperationChecksEnabled_Any_0041 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
            {
                // Only the key, data type, text keys, category and tags are set. LinkedIsInert
                // keeps whatever BooleanSettingInfo gives it, whereas the three flags this one
                // gates set theirs inside Known.
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)613,
                    DataType = DataTypeEnum.ToType(DataType.BOOL),
                    LocalizedNameKey = "A_OperationChecksEnabled_255",
                    LocalizedTooltipKey = "A_OperationChecksEnabledToolTip_255",
                    Category = SettingCategory.General,
                    Tags = new string[]
                    {
                        "Operation",
                        "Checks",
                        "Enabled",
                    }
                },
            };

            // The first of two parallel door-angle groups. The _0014/_0016 fields hang off the
            // factory flag DoorAngleModuleEnabled_Any_0014, while the _0024 fields further down
            // reuse the same keys and text keys but hang off
            // TrajectoryModuleEnabled_SpeedPod_0024.
            DoorAngleModeEnabled_Any_0016 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)102,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleModuleEnabled_255",
                localizedTooltipKey: "A_DoorAngleModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "General",
                    "Door Angle",
                    "Door Angle Mode",
                });

            // Its inert link goes straight to the module flag DoorAngleModuleEnabled_Any_0014, not
            // through DoorAngleModeEnabled_Any_0016. The _0024 counterpart goes through its mode
            // flag instead, which adds one level to that chain.
            DoorAngleUpperToleranceEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)79,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleUpperToleranceEnabled_255",
                localizedTooltipKey: "A_DoorAngleUpperToleranceEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Door Angle",
                    "Tolerance",
                });

            // Like the upper flag, its inert link goes directly to the module flag.
            // DoorAngleLowerTolerance_Any_0014 takes its enabled state from it.
            DoorAngleLowerToleranceEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)81,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleLowerToleranceEnabled_255",
                localizedTooltipKey: "A_DoorAngleLowerToleranceEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Door Angle",
                    "Tolerance",
                });

            // An angle from 0 to 360 degrees in 0.1 steps with 1 decimal and no unit link. Its
            // min-limit link to the lower tolerance, together with that setting's max-limit link
            // back, is the only ordering between the two. Example: upper 95.0 and lower 85.0
            // satisfy both links, while upper 80.0 with lower 85.0 does not.
            DoorAngleUpperTolerance_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)80,
                dataType: typeof(float),
                localizedNameKey: "A_DAUpperTol_255",
                localizedTooltipKey: "A_DAUpperTolToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => DoorAngleUpperToleranceEnabled_Any_0014, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 1),
                tags: new string[]
                {
                    "Door Angle",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => DoorAngleLowerTolerance_Any_0014),
                });

            // Mirrors the upper tolerance: its max-limit link names
            // DoorAngleUpperTolerance_Any_0014, tying the pair in both directions. It also carries
            // Tolerance and Lower Tolerance tags, whereas its upper partner carries only Door
            // Angle.
            DoorAngleLowerTolerance_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)82,
                dataType: typeof(float),
                localizedNameKey: "A_DALowerTol_255",
                localizedTooltipKey: "A_DALowerTolToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => DoorAngleLowerToleranceEnabled_Any_0014, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 1),
                tags: new string[]
                {
                    "Door Angle",
                    "Tolerance",
                    "Lower Tolerance",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => DoorAngleUpperTolerance_Any_0014),
                });

            // A value from 0 to 360 degrees flagged IsPlusMinus, in 0.1 steps with 1 decimal. It
            // has no unit link, unlike DoorSpeedUncertainity_Any_0014, which follows the speed
            // unit.
            DoorAngleUncertainity_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)83,
                dataType: typeof(float),
                localizedNameKey: "A_DAUncertainity_255",
                localizedTooltipKey: "A_DAUncertainityToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => DoorAngleUncertainityEnabled_Any_0014, false),
                isInertInfo: null,
                category: SettingCategory.General,
                numericInfo: new NumericInfo()
                {
                    MinValue = 0,
                    MaxValue = 360,
                    AllowDecimal = true,
                    IsPlusMinus = true,
                    IncrementValue = 0.1m,
                },
                unitizedInfo: new UnitizedInfo()
                {
                    BaseUnit = AngleUnitsOfMeasurement.Degrees,
                    BaseUnitLocalizationKey = "A_DegreesUnitSymbol_20",
                    BaseUnitAllowedDecimalPlaces = 1,
                },
                tags: new string[]
                {
                    "Door Angle",
                    "Uncertainity",
                });

            // Its inert link goes to the module flag, like the tolerance flags of this group.
            // DoorAngleUncertainity_Any_0014 takes its enabled state from it.
            DoorAngleUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)93,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleUncertainityEnabled_255",
                localizedTooltipKey: "A_DoorAngleUncertainityEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => DoorAngleModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "DoorAngle",
                    "Uncertainity",
                });

            // The head of the _0024 door-angle group. Its inert link is
            // TrajectoryModuleEnabled_SpeedPod_0024, and the three _0024 door-angle enable flags
            // below take their inert state from this field.
            DoorAngleModeEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)102,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleModuleEnabled_255",
                localizedTooltipKey: "A_DoorAngleModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "General",
                    "Door Angle",
                    "Door Angle Mode",
                });

            // Its inert link goes through DoorAngleModeEnabled_Any_0024, so the chain runs
            // trajectory module, mode flag, this flag, then DoorAngleUpperTolerance_Any_0024.
            DoorAngleUpperToleranceEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)79,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleUpperToleranceEnabled_255",
                localizedTooltipKey: "A_DoorAngleUpperToleranceEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => DoorAngleModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Door Angle",
                    "Tolerance",
                });

            // Gated the same way as the upper flag. DoorAngleLowerTolerance_Any_0024 takes its
            // enabled state from it.
            DoorAngleLowerToleranceEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)81,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleLowerToleranceEnabled_255",
                localizedTooltipKey: "A_DoorAngleLowerToleranceEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => DoorAngleModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Door Angle",
                    "Tolerance",
                });

            // Has the same 0–360 range, 0.1 step and 1-decimal degree default as the _0014 upper
            // tolerance. Its min-limit link names the _0024 lower tolerance, so the two groups
            // never bound each other.
            DoorAngleUpperTolerance_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)80,
                dataType: typeof(float),
                localizedNameKey: "A_DAUpperTol_255",
                localizedTooltipKey: "A_DAUpperTolToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => DoorAngleUpperToleranceEnabled_Any_0024, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 1),
                tags: new string[]
                {
                    "Door Angle",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => DoorAngleLowerTolerance_Any_0024),
                });

            // Its max-limit link back to DoorAngleUpperTolerance_Any_0024 completes the _0024 pair
            // in both directions.
            DoorAngleLowerTolerance_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)82,
                dataType: typeof(float),
                localizedNameKey: "A_DALowerTol_255",
                localizedTooltipKey: "A_DALowerTolToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => DoorAngleLowerToleranceEnabled_Any_0024, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 1),
                tags: new string[]
                {
                    "Door Angle",
                    "Tolerance",
                    "Lower Tolerance",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => DoorAngleUpperTolerance_Any_0024),
                });

            // Has the same IsPlusMinus 0–360 degree definition as DoorAngleUncertainity_Any_0014.
            // Its enabled state is linked to the _0024 uncertainty flag below.
            DoorAngleUncertainity_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)83,
                dataType: typeof(float),
                localizedNameKey: "A_DAUncertainity_255",
                localizedTooltipKey: "A_DAUncertainityToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => DoorAngleUncertainityEnabled_Any_0024, false),
                isInertInfo: null,
                category: SettingCategory.General,
                numericInfo: new NumericInfo()
                {
                    MinValue = 0,
                    MaxValue = 360,
                    AllowDecimal = true,
                    IsPlusMinus = true,
                    IncrementValue = 0.1m,
                },
                unitizedInfo: new UnitizedInfo()
                {
                    BaseUnit = AngleUnitsOfMeasurement.Degrees,
                    BaseUnitLocalizationKey = "A_DegreesUnitSymbol_20",
                    BaseUnitAllowedDecimalPlaces = 1,
                },
                tags: new string[]
                {
                    "Door Angle",
                    "Uncertainity",
                });

            // Its inert link goes through the _0024 mode flag rather than the trajectory module
            // directly.
            DoorAngleUncertainityEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)93,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleUncertainityEnabled_255",
                localizedTooltipKey: "A_DoorAngleUncertainityEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => DoorAngleModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "DoorAngle",
                    "Uncertainity",
                });

            // The start of the _0014/_0016 hinge-tip group, gated by
            // HingetipModuleEnabled_Any_0014. Its X and Y tolerance flags also link to the module
            // flag, not to this mode flag.
            HingetipModeEnabled_Any_0016 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)103,
                dataType: typeof(bool),
                localizedNameKey: "A_HingetipModuleEnabled_255",
                localizedTooltipKey: "A_HingetipModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "General",
                    "Hingetip",
                    "Hingetip Mode",
                });

            // Finer than the door-angle uncertainty: 0.01 steps and 2 decimals, though still 0–360
            // degrees and flagged IsPlusMinus.
            HingeTipUncertainity_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)88,
                dataType: typeof(float),
                localizedNameKey: "A_HTUncertainity_255",
                localizedTooltipKey: "A_HTUncertainityToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipUncertainityEnabled_Any_0014, false),
                isInertInfo: null,
                category: SettingCategory.General,
                numericInfo: new NumericInfo()
                {
                    MinValue = 0,
                    MaxValue = 360,
                    AllowDecimal = true,
                    IsPlusMinus = true,
                    IncrementValue = 0.01m,
                },
                unitizedInfo: new UnitizedInfo()
                {
                    BaseUnit = AngleUnitsOfMeasurement.Degrees,
                    BaseUnitLocalizationKey = "A_DegreesUnitSymbol_20",
                    BaseUnitAllowedDecimalPlaces = 2,
                },
                tags: new string[]
                {
                    "HingeTip",
                    "Uncertainity",
                });

            // Its inert link goes to the hinge-tip module flag. HingeTipLowerToleranceX_Any_0016
            // takes its enabled state from it.
            HingeTipLowerToleranceXEnabled_Any_0016 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)105,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipLowerToleranceXEnabled_255",
                localizedTooltipKey: "A_HingeTipLowerToleranceXEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                });

            // Its inert link goes to the hinge-tip module flag. HingeTipLowerToleranceY_Any_0016
            // takes its enabled state from it.
            HingeTipLowerToleranceYEnabled_Any_0016 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)107,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipLowerToleranceYEnabled_255",
                localizedTooltipKey: "A_HingeTipLowerToleranceYEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                });

            // A signed angle from -360 to 360 in 0.01 steps with 2 decimals. Its max-limit link
            // names HingeTipUpperToleranceX_Any_0014, so the X pair spans the _0016 and _0014
            // suffixes. Example: lower -1.50 and upper 2.25 satisfy both links.
            HingeTipLowerToleranceX_Any_0016 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)106,
                dataType: typeof(float),
                localizedNameKey: "A_HTLowerTolX_255",
                localizedTooltipKey: "A_HTLowerTolXToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipLowerToleranceXEnabled_Any_0016, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -360,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 2),
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => HingeTipUpperToleranceX_Any_0014),
                });

            // Defined the same way as the X lower tolerance. Its max-limit link goes to the Y
            // upper tolerance, so X and Y are bounded separately.
            HingeTipLowerToleranceY_Any_0016 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)108,
                dataType: typeof(float),
                localizedNameKey: "A_HTLowerTolY_255",
                localizedTooltipKey: "A_HTLowerTolYToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipLowerToleranceYEnabled_Any_0016, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -360,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 2),
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => HingeTipUpperToleranceY_Any_0014),
                });

            // Its inert link goes to the hinge-tip module flag. HingeTipUpperToleranceX_Any_0014
            // takes its enabled state from it.
            HingeTipUpperToleranceXEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)84,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipUpperToleranceXEnabled_255",
                localizedTooltipKey: "A_HingeTipUpperToleranceXEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                });

            // Its inert link goes to the hinge-tip module flag. HingeTipUpperToleranceY_Any_0014
            // takes its enabled state from it.
            HingeTipUpperToleranceYEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)86,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipUpperToleranceYEnabled_255",
                localizedTooltipKey: "A_HingeTipUpperToleranceYEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                });

            // Its min-limit link back to HingeTipLowerToleranceX_Any_0016 closes the X pair in
            // both directions. No link in this group joins an X setting to a Y setting.
            HingeTipUpperToleranceX_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)85,
                dataType: typeof(float),
                localizedNameKey: "A_HTUpperTolX_255",
                localizedTooltipKey: "A_HTUpperTolXToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipUpperToleranceXEnabled_Any_0014, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -360,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 2),
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => HingeTipLowerToleranceX_Any_0016),
                });

            // Its min-limit link back to HingeTipLowerToleranceY_Any_0016 closes the Y pair, using
            // the same signed ±360 range as X.
            HingeTipUpperToleranceY_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)87,
                dataType: typeof(float),
                localizedNameKey: "A_HTUpperTolY_255",
                localizedTooltipKey: "A_HTUpperTolYToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipUpperToleranceYEnabled_Any_0014, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -360,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 2),
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => HingeTipLowerToleranceY_Any_0016),
                });

            // Its inert link goes to the module flag. HingeTipUncertainity_Any_0014 takes its
            // enabled state from this field.
            HingeTipUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)94,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipUncertainityEnabled_255",
                localizedTooltipKey: "A_HingeTipUncertainityEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Uncertainity",
                });

            // The head of the _0024 hinge-tip group, gated by
            // TrajectoryModuleEnabled_SpeedPod_0024. Unlike the _0014 group, the _0024 enable
            // flags below link to this mode flag rather than to a module flag.
            HingetipModeEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)103,
                dataType: typeof(bool),
                localizedNameKey: "A_HingetipModuleEnabled_255",
                localizedTooltipKey: "A_HingetipModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "General",
                    "Hingetip",
                    "Hingetip Mode",
                });

            // Has the same 0.01-step, 2-decimal IsPlusMinus definition as
            // HingeTipUncertainity_Any_0014. Its enabled state is linked to the _0024 uncertainty
            // flag.
            HingeTipUncertainity_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)88,
                dataType: typeof(float),
                localizedNameKey: "A_HTUncertainity_255",
                localizedTooltipKey: "A_HTUncertainityToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipUncertainityEnabled_Any_0024, false),
                isInertInfo: null,
                category: SettingCategory.General,
                numericInfo: new NumericInfo()
                {
                    MinValue = 0,
                    MaxValue = 360,
                    AllowDecimal = true,
                    IsPlusMinus = true,
                    IncrementValue = 0.01m,
                },
                unitizedInfo: new UnitizedInfo()
                {
                    BaseUnit = AngleUnitsOfMeasurement.Degrees,
                    BaseUnitLocalizationKey = "A_DegreesUnitSymbol_20",
                    BaseUnitAllowedDecimalPlaces = 2,
                },
                tags: new string[]
                {
                    "HingeTip",
                    "Uncertainity",
                });

            // Its inert link goes through HingetipModeEnabled_Any_0024.
            // HingeTipLowerToleranceX_Any_0024 takes its enabled state from it.
            HingeTipLowerToleranceXEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)105,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipLowerToleranceXEnabled_255",
                localizedTooltipKey: "A_HingeTipLowerToleranceXEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                });

            // Its inert link goes through HingetipModeEnabled_Any_0024.
            // HingeTipLowerToleranceY_Any_0024 takes its enabled state from it.
            HingeTipLowerToleranceYEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)107,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipLowerToleranceYEnabled_255",
                localizedTooltipKey: "A_HingeTipLowerToleranceYEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                });

            // A signed ±360 angle in 0.01 steps. Its max-limit link names
            // HingeTipUpperToleranceX_Any_0024, keeping this pair inside the _0024 suffix.
            HingeTipLowerToleranceX_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)106,
                dataType: typeof(float),
                localizedNameKey: "A_HTLowerTolX_255",
                localizedTooltipKey: "A_HTLowerTolXToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipLowerToleranceXEnabled_Any_0024, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -360,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 2),
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => HingeTipUpperToleranceX_Any_0024),
                });

            // A signed ±360 angle whose max-limit link names HingeTipUpperToleranceY_Any_0024.
            HingeTipLowerToleranceY_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)108,
                dataType: typeof(float),
                localizedNameKey: "A_HTLowerTolY_255",
                localizedTooltipKey: "A_HTLowerTolYToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipLowerToleranceYEnabled_Any_0024, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -360,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 2),
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => HingeTipUpperToleranceY_Any_0024),
                });

            // Its inert link goes through the _0024 hinge-tip mode flag.
            // HingeTipUpperToleranceX_Any_0024 takes its enabled state from it.
            HingeTipUpperToleranceXEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)84,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipUpperToleranceXEnabled_255",
                localizedTooltipKey: "A_HingeTipUpperToleranceXEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                });

            // Its inert link goes through the _0024 hinge-tip mode flag.
            // HingeTipUpperToleranceY_Any_0024 takes its enabled state from it.
            HingeTipUpperToleranceYEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)86,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipUpperToleranceYEnabled_255",
                localizedTooltipKey: "A_HingeTipUpperToleranceYEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                });

            // Its min-limit link back to HingeTipLowerToleranceX_Any_0024 ties the _0024 X pair in
            // both directions.
            HingeTipUpperToleranceX_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)85,
                dataType: typeof(float),
                localizedNameKey: "A_HTUpperTolX_255",
                localizedTooltipKey: "A_HTUpperTolXToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipUpperToleranceXEnabled_Any_0024, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -360,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 2),
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => HingeTipLowerToleranceX_Any_0024),
                });

            // Its min-limit link back to HingeTipLowerToleranceY_Any_0024 ties the _0024 Y pair in
            // both directions.
            HingeTipUpperToleranceY_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)87,
                dataType: typeof(float),
                localizedNameKey: "A_HTUpperTolY_255",
                localizedTooltipKey: "A_HTUpperTolYToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => HingeTipUpperToleranceYEnabled_Any_0024, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -360,
                maxValue: 360,
                allowDecimal: true,
                incrementValue: 0.01m,
                linkedUnit: null,
                defaultItem: (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 2),
                tags: new string[]
                {
                    "HingeTip",
                    "Tolerance",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => HingeTipLowerToleranceY_Any_0024),
                });

            // Its inert link goes through the _0024 mode flag. HingeTipUncertainity_Any_0024 takes
            // its enabled state from it.
            HingeTipUncertainityEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)94,
                dataType: typeof(bool),
                localizedNameKey: "A_HingeTipUncertainityEnabled_255",
                localizedTooltipKey: "A_HingeTipUncertainityEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => HingetipModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "HingeTip",
                    "Uncertainity",
                });

            // The start of the _0014/_0016 friction group, gated by
            // FrictionModuleEnabled_Any_0014. The _0014 friction flags below also link to the
            // module flag, not to this mode flag.
            FrictionModeEnabled_Any_0016 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)104,
                dataType: typeof(bool),
                localizedNameKey: "A_FrictionModuleEnabled_255",
                localizedTooltipKey: "A_FrictionModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => FrictionModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "General",
                    "Friction",
                    "Friction Mode",
                });

            // A friction flag whose inert link goes to the module flag. It carries the General and
            // Friction tags along with a tolerance on/off tag.
            FrictionNormalizationEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)89,
                dataType: typeof(bool),
                localizedNameKey: "A_FrictionToleranceEnabled_255",
                localizedTooltipKey: "A_FrictionToleranceEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => FrictionModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "General",
                    "Friction",
                    "Friction Tolerance Enabled/Disabled",
                });

            // A speed-valued uncertainty. It has the same 0–360, 0.1-step, IsPlusMinus numeric
            // info as the angle uncertainties, but its base unit is mm/s with 0 decimals and it
            // follows SpeedUnits_Any_0000.
            FrictionUncertainity_Any_0014 = new UnitizedNumericDynamicSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)92,
                    dataType: typeof(float),
                    localizedNameKey: "A_FRUncertainity_255",
                    localizedTooltipKey: "A_FRUncertainityToolTip_255",
                    isEnabledInfo: new LinkedIsEnabled(() => FrictionUncertainityEnabled_Any_0014, false),
                    isInertInfo: null,
                    category: SettingCategory.General,
                    numericInfo: new NumericInfo()
                    {
                        MinValue = 0,
                        MaxValue = 360,
                        AllowDecimal = true,
                        IsPlusMinus = true,
                        IncrementValue = 0.1m,
                    },
                    unitizedInfo: new UnitizedInfo()
                    {
                        LinkedUnit = new LinkedUnit(() => SpeedUnits_Any_0000),
                        BaseUnit = SpeedUnitsOfMeasurement.MilliMetersPerSecond,
                        BaseUnitLocalizationKey = "A_MMPerSecond_20",
                        BaseUnitAllowedDecimalPlaces = 0,
                    },
                    tags: new string[]
                    {
                        "Friction",
                        "Uncertainity",
                    });

            // Its inert link goes to the friction module flag. FrictionUncertainity_Any_0014 takes
            // its enabled state from it.
            FrictionUncertainityEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)95,
                dataType: typeof(bool),
                localizedNameKey: "A_FrictionUncertainityEnabled_255",
                localizedTooltipKey: "A_FrictionUncertainityEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => FrictionModuleEnabled_Any_0014, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Friction",
                    "Uncertainity",
                });

            // Built like WindowTolerances_Any_0000, but with 0.1 steps on both axes instead of 1
            // and with no enable or inert link. It still draws its radius from
            // CSDoorRadius_Any_0000.
            FrictionTolerances_Any_0016 = new SpeedDependenceToleranceTableSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)110,
                    dataType: typeof(float[,]),
                    localizedNameKey: "A_FrictionTolerances_255",
                    localizedTooltipKey: "A_FrictionTolerancesToolTip_255",
                    isEnabledInfo: null,
                    isInertInfo: null,
                    desiredRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000),
                    category: SettingCategory.General,
                    dimensionAMaxValue: 9999,
                    dimensionAMinValue: 0,
                    dimensionAIncrementValue: 0.1m,
                    dimensionBMaxValue: 9999,
                    dimensionBMinValue: 0,
                    dimensionBIncrementValue: 0.1m,
                    linkedDisplayMeasurement: new Dictionary<Type, (Enum unit, LinkedUnit linkedUnit, string localizationKey, int localizationAllowableDecimals)>
                    {
                        // Has the same per-unit-type display map as the window table: mm/s for
                        // speed and millimetres for displacement, each following its unit setting.
                        [typeof(SpeedUnitsOfMeasurement)] = (SpeedUnitsOfMeasurement.MilliMetersPerSecond, new LinkedUnit(() => SpeedUnits_Any_0000), "A_MMPerSecond_20", 0),
                        [typeof(DisplacementUnitsOfMeasurement)] = (DisplacementUnitsOfMeasurement.MilliMeters, new LinkedUnit(() => DisplacementUnit_Any_0000), "A_MilliMeterDisplacement_20", 0)
                    },
                    tags: new string[]
                    {
                        "Friction",
                    });

            // The head of the _0024 friction group, gated by
            // TrajectoryModuleEnabled_SpeedPod_0024. It gates the _0024 normalization and
            // uncertainty flags, and also both _0028 friction tolerance enable flags, which link
            // to it for both their enabled and inert states.
            FrictionModeEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)104,
                dataType: typeof(bool),
                localizedNameKey: "A_FrictionModuleEnabled_255",
                localizedTooltipKey: "A_FrictionModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => TrajectoryModuleEnabled_SpeedPod_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "General",
                    "Friction",
                    "Friction Mode",
                });

            // Its inert link goes through FrictionModeEnabled_Any_0024 rather than a module flag,
            // matching the _0024 pattern of the other groups.
            FrictionNormalizationEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)89,
                dataType: typeof(bool),
                localizedNameKey: "A_FrictionToleranceEnabled_255",
                localizedTooltipKey: "A_FrictionToleranceEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => FrictionModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "General",
                    "Friction",
                    "Friction Tolerance Enabled/Disabled",
                });

            // The same mm/s-based, IsPlusMinus speed uncertainty as the _0014 version. Its enabled
            // state is linked to the _0024 flag below.
            FrictionUncertainity_Any_0024 = new UnitizedNumericDynamicSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)92,
                    dataType: typeof(float),
                    localizedNameKey: "A_FRUncertainity_255",
                    localizedTooltipKey: "A_FRUncertainityToolTip_255",
                    isEnabledInfo: new LinkedIsEnabled(() => FrictionUncertainityEnabled_Any_0024, false),
                    isInertInfo: null,
                    category: SettingCategory.General,
                    numericInfo: new NumericInfo()
                    {
                        MinValue = 0,
                        MaxValue = 360,
                        AllowDecimal = true,
                        IsPlusMinus = true,
                        IncrementValue = 0.1m,
                    },
                    unitizedInfo: new UnitizedInfo()
                    {
                        LinkedUnit = new LinkedUnit(() => SpeedUnits_Any_0000),
                        BaseUnit = SpeedUnitsOfMeasurement.MilliMetersPerSecond,
                        BaseUnitLocalizationKey = "A_MMPerSecond_20",
                        BaseUnitAllowedDecimalPlaces = 0,
                    },
                    tags: new string[]
                    {
                        "Friction",
                        "Uncertainity",
                    });

            // Its inert link goes through the _0024 friction mode flag.
            // FrictionUncertainity_Any_0024 takes its enabled state from it.
            FrictionUncertainityEnabled_Any_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)95,
                dataType: typeof(bool),
                localizedNameKey: "A_FrictionUncertainityEnabled_255",
                localizedTooltipKey: "A_FrictionUncertainityEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => FrictionModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Friction",
                    "Uncertainity",
                });

            // The same table definition as FrictionTolerances_Any_0016, including its key and 0.1
            // steps, with no enable or inert link.
            FrictionTolerances_Any_0024 = new SpeedDependenceToleranceTableSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)110,
                    dataType: typeof(float[,]),
                    localizedNameKey: "A_FrictionTolerances_255",
                    localizedTooltipKey: "A_FrictionTolerancesToolTip_255",
                    isEnabledInfo: null,
                    isInertInfo: null,
                    desiredRadiusInfo: new LinkedRadius(() => CSDoorRadius_Any_0000, 1000),
                    category: SettingCategory.General,
                    dimensionAMaxValue: 9999,
                    dimensionAMinValue: 0,
                    dimensionAIncrementValue: 0.1m,
                    dimensionBMaxValue: 9999,
                    dimensionBMinValue: 0,
                    dimensionBIncrementValue: 0.1m,
                    linkedDisplayMeasurement: new Dictionary<Type, (Enum unit, LinkedUnit linkedUnit, string localizationKey, int localizationAllowableDecimals)>
                    {
                        // Speed maps to mm/s and displacement to millimetres, each with 0 decimals
                        // and a link to its unit setting.
                        [typeof(SpeedUnitsOfMeasurement)] = (SpeedUnitsOfMeasurement.MilliMetersPerSecond, new LinkedUnit(() => SpeedUnits_Any_0000), "A_MMPerSecond_20", 0),
                        [typeof(DisplacementUnitsOfMeasurement)] = (DisplacementUnitsOfMeasurement.MilliMeters, new LinkedUnit(() => DisplacementUnit_Any_0000), "A_MilliMeterDisplacement_20", 0)
                    },
                    tags: new string[]
                    {
                        "Friction",
                    });

            // The head of the spring group. Both its enabled and inert states follow
            // LatchAnalysisModuleEnabled_SpeedPod_0024. Each spring flag below links to this field
            // the same two ways, and each spring value takes its enabled state from its own flag,
            // so the chain runs module, mode, flag, then value.
            SpringModeEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)116,
                dataType: typeof(bool),
                localizedNameKey: "A_SpringModeEnabled_30",
                localizedTooltipKey: "A_SpringModeEnabledToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
                isInertInfo: new LinkedIsInert(() => LatchAnalysisModuleEnabled_SpeedPod_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Spring Mode Enabled",
                    "Latch Analysis Module",
                });

            // Both its enabled and inert states are linked to SpringModeEnabled_SpeedPod_0027.
            // SpringUpperTolerance_SpeedPod_0027 takes its enabled state from it.
            SpringUpperToleranceEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)117,
                dataType: typeof(bool),
                localizedNameKey: "A_SpringUpperToleranceEnabled_30",
                localizedTooltipKey: "A_SpringUpperToleranceEnabledToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => SpringModeEnabled_SpeedPod_0027, false),
                isInertInfo: new LinkedIsInert(() => SpringModeEnabled_SpeedPod_0027, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Spring Upper Tolerance Enabled",
                    "Latch Analysis Module",
                });

            // A speed value from 0 to 9999 in 0.1 steps, mm/s-based with 0 decimals and following
            // SpeedUnits_Any_0000. Its min-limit link names the lower spring tolerance. Example:
            // lower 80.0 with upper 120.0 satisfies both links.
            SpringUpperTolerance_SpeedPod_0027 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)118,
                dataType: typeof(float),
                localizedNameKey: "A_SpringUpperTolerance_255",
                localizedTooltipKey: "A_SpringUpperToleranceToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => SpringUpperToleranceEnabled_SpeedPod_0027, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 9999,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
                tags: new string[]
                {
                    "Spring Upper Tolerance",
                    "Latch Analysis Module",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => SpringLowerTolerance_SpeedPod_0027),
                });

            // Gated two ways by the spring mode flag, like the upper flag.
            // SpringLowerTolerance_SpeedPod_0027 takes its enabled state from it.
            SpringLowerToleranceEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)119,
                dataType: typeof(bool),
                localizedNameKey: "A_SpringLowerToleranceEnabled_30",
                localizedTooltipKey: "A_SpringLowerToleranceEnabledToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => SpringModeEnabled_SpeedPod_0027, false),
                isInertInfo: new LinkedIsInert(() => SpringModeEnabled_SpeedPod_0027, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Spring Lower Tolerance Enabled",
                    "Latch Analysis Module",
                });

            // Its max-limit link back to SpringUpperTolerance_SpeedPod_0027 ties the spring pair
            // in both directions, with the same range and unit links.
            SpringLowerTolerance_SpeedPod_0027 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)120,
                dataType: typeof(float),
                localizedNameKey: "A_SpringLowerTolerance_255",
                localizedTooltipKey: "A_SpringLowerToleranceToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => SpringLowerToleranceEnabled_SpeedPod_0027, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 9999,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
           tags: new string[]
                {
                    "Spring Lower Tolerance",
                    "Latch Analysis Module",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => SpringUpperTolerance_SpeedPod_0027),
                });

            // An IsPlusMinus speed uncertainty from 0 to 360 in 0.1 steps, in mm/s and following
            // the speed unit. Its enabled state is linked to the spring uncertainty flag.
            SpringUncertainity_SpeedPod_0027 = new UnitizedNumericDynamicSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)121,
                    dataType: typeof(float),
                    localizedNameKey: "A_SpringUncertainity_255",
                    localizedTooltipKey: "A_SpringUncertainityToolTip_255",
                    isEnabledInfo: new LinkedIsEnabled(() => SpringUncertainityEnabled_SpeedPod_0027, false),
                    isInertInfo: null,
                    category: SettingCategory.General,
                    numericInfo: new NumericInfo()
                    {
                        MinValue = 0,
                        MaxValue = 360,
                        AllowDecimal = true,
                        IsPlusMinus = true,
                        IncrementValue = 0.1m,
                    },
                    unitizedInfo: new UnitizedInfo()
                    {
                        LinkedUnit = new LinkedUnit(() => SpeedUnits_Any_0000),
                        BaseUnit = SpeedUnitsOfMeasurement.MilliMetersPerSecond,
                        BaseUnitLocalizationKey = "A_MMPerSecond_20",
                        BaseUnitAllowedDecimalPlaces = 0,
                    },
                    tags: new string[]
                    {
                        "Spring Uncertainity",
                        "Latch Analysis Module",
                    });

            // Gated two ways by the spring mode flag. SpringUncertainity_SpeedPod_0027 takes its
            // enabled state from it.
            SpringUncertainityEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)122,
                dataType: typeof(bool),
                localizedNameKey: "A_SpringUncertainityEnabled_30",
                localizedTooltipKey: "A_SpringUncertainityEnabledToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => SpringModeEnabled_SpeedPod_0027, false),
                isInertInfo: new LinkedIsInert(() => SpringModeEnabled_SpeedPod_0027, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Spring Uncertainity Enabled",
                    "Latch Analysis Module",
                });

            // Gated two ways by the spring mode flag, like the other spring flags.
            SpringUnidirectionalEnabled_SpeedPod_0027 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)124,
                dataType: typeof(bool),
                localizedNameKey: "A_DSSpringUnidirectionalEnabled_20",
                localizedTooltipKey: "A_DSSpringUnidirectionalEnabledTooltip_255",
                isEnabledInfo: new LinkedIsEnabled(() => SpringModeEnabled_SpeedPod_0027, false),
                isInertInfo: new LinkedIsInert(() => SpringModeEnabled_SpeedPod_0027, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Spring Unidirectional Enabled",
                    "Latch Analysis Module",
                });

            // A signed speed value from -10000 to 10000 in 0.1 steps. Together with
            // FrictionLowerTolerance_SpeedPod_0028, these are the only speed-unit values here that
            // allow negatives. Its min-limit link names the lower friction tolerance.
            FrictionUpperTolerance_SpeedPod_0028 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)125,
                dataType: typeof(float),
                localizedNameKey: "A_FRUpperTolerance_255",
                localizedTooltipKey: "A_FRUpperToleranceToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => FrictionUpperToleranceEnabled_SpeedPod_0028, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -10000,
                maxValue: 10000,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
                tags: new string[]
                {
                    "Friction",
                    "Upper Tolerance",
                },
                linkedMinLimit: new LinkedMinLimit[]
                {
                    new LinkedMinLimit(() => FrictionLowerTolerance_SpeedPod_0028),
                });

            // Its max-limit link back to FrictionUpperTolerance_SpeedPod_0028 ties the pair.
            // Example: lower -50.0 with upper 50.0 satisfies both links.
            FrictionLowerTolerance_SpeedPod_0028 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)126,
                dataType: typeof(float),
                localizedNameKey: "A_FRLowerTolerance_255",
                localizedTooltipKey: "A_FRLowerToleranceToolTip_255",
                isEnabledInfo: new LinkedIsEnabled(() => FrictionLowerToleranceEnabled_SpeedPod_0028, false),
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: -10000,
                maxValue: 10000,
                allowDecimal: true,
                incrementValue: 0.1m,
                linkedUnit: new LinkedUnit(() => SpeedUnits_Any_0000),
                defaultItem: (SpeedUnitsOfMeasurement.MilliMetersPerSecond, "A_MMPerSecond_20", 0),
                tags: new string[]
                {
                    "Friction",
                    "Lower Tolerance",
                },
                linkedMaxLimit: new LinkedMaxLimit[]
                {
                    new LinkedMaxLimit(() => FrictionUpperTolerance_SpeedPod_0028),
                });

            // Both its enabled and inert states are linked to FrictionModeEnabled_Any_0024, even
            // though its own key carries the _0028 suffix.
            FrictionLowerToleranceEnabled_SpeedPod_0028 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)127,
                dataType: typeof(bool),
                localizedNameKey: "A_FrictionLowerToleranceEnabled_255",
                localizedTooltipKey: "A_FrictionLowerToleranceEnabledTooltip_255",
                isEnabledInfo: new LinkedIsEnabled(() => FrictionModeEnabled_Any_0024, false),
                isInertInfo: new LinkedIsInert(() => FrictionModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Friction Lower Tolerance Enabled",
                    "Trajectory Module",
                });

            // Gated two ways by the _0024 friction mode flag, like the lower flag.
            FrictionUpperToleranceEnabled_SpeedPod_0028 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)128,
                dataType: typeof(bool),
                localizedNameKey: "A_FrictionUpperToleranceEnabled_255",
                localizedTooltipKey: "A_FrictionUpperToleranceEnabledTooltip_255",
                isEnabledInfo: new LinkedIsEnabled(() => FrictionModeEnabled_Any_0024, false),
                isInertInfo: new LinkedIsInert(() => FrictionModeEnabled_Any_0024, false),
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Friction Upper Tolerance Enabled",
                    "Trajectory Module",
                });

            // Its enabled state comes from a predicate over GenericSettings.OperationMode_Any_0014
            // instead of a boolean flag. The predicate turns that setting's Value into an
            // OperationMode with Enum.ToObject and returns true only when it equals Friction.
            // Enum.ToObject throws ArgumentNullException for null and ArgumentException for a
            // non-integral type. Example: the Friction member's underlying number enables the
            // slope; any other number, even one with no named member, does not.
            FrictionSlope_SpeedPod_0028 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)129,
                dataType: typeof(float),
                localizedNameKey: "A_FrictionSpeedScale_255",
                localizedTooltipKey: "A_FrictionSpeedScaleToolTip_255",
                linkedIsEnabled: new LinkedIsEnabled { GetLinkedSettingInfo = () => GenericSettings.OperationMode_Any_0014, GetIsEnabled = setting => System.Enum.ToObject(typeof(OperationMode), setting.Value) is OperationMode operationMode && operationMode == OperationMode.Friction },
                linkedIsInert: null,
                category: SettingCategory.General,
                numeric: new NumericInfo()
                {
                    MinValue = -10000,
                    MaxValue = 10000,
                    AllowDecimal = true,
                    IncrementValue = 0.01m,
                },
                tags: new string[]
                {
                    "Friction",
                    "Slope",
                });

            // Stored as UnixTime32. It uses the same text keys as VerificationDate_Any_0000 at the
            // end, but has its own key and is in the General category instead of Factory.
            VerificationDate_SpeedPod_0034 = new DateTimeDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)130,
                dataType: typeof(UnixTime32),
                localizedNameKey: "A_VerificationDate_255",
                localizedTooltipKey: "A_VerificationDateToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Date"
                });

            // A result value from 0 to 100 in 0.01 steps. The six dynamic results below use the
            // same range and step and differ only in key, text keys and the speed label in their
            // tags.
            VerificationStaticTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)131,
                dataType: typeof(float),
                localizedNameKey: "A_VerificationStaticTestResult_255",
                localizedTooltipKey: "A_VerificationStaticTestResultToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 100,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Test Result",
                    "Static"
                });

            // The first dynamic result. Its tag carries the 0.1 m/s label, and the tags of the
            // next five step through 0.4, 0.9, 1.7, 3.3 and 6.8 m/s.
            Verification6DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)132,
                dataType: typeof(float),
                localizedNameKey: "A_Verification6DPSTestResult_255",
                localizedTooltipKey: "A_Verification6DPSTestResultToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 100,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Test Result",
                    "0.1 m/s",
                    "Dynamic"
                });

            // Same definition as the other results; its tags carry the 0.4 m/s label.
            Verification25DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)133,
                dataType: typeof(float),
                localizedNameKey: "A_Verification25DPSTestResult_255",
                localizedTooltipKey: "A_Verification25DPSTestResultToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 100,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Test Result",
                    "0.4 m/s",
                    "Dynamic"
                });

            Verification50DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)134,
                dataType: typeof(float),
                localizedNameKey: "A_Verification50DPSTestResult_255",
                localizedTooltipKey: "A_Verification50DPSTestResultToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 100,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Test Result",
                    "0.9 m/s",
                    "Dynamic"
                });

            // Same definition as the other results; its tags carry the 1.7 m/s label.
            Verification100DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)135,
                dataType: typeof(float),
                localizedNameKey: "A_Verification100DPSTestResult_255",
                localizedTooltipKey: "A_Verification100DPSTestResultToolTIp_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 100,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Test Result",
                    "1.7 m/s",
                    "Dynamic"
                });

            Verification190DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)136,
                dataType: typeof(float),
                localizedNameKey: "A_Verification190DPSTestResult_255",
                localizedTooltipKey: "A_Verification190DPSTestResultToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 100,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Test Result",
                    "3.3 m/s",
                    "Dynamic"
                });

            // The last dynamic result; its tags carry the 6.8 m/s label.
            Verification390DPSTestResult_SpeedPod_0034 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)137,
                dataType: typeof(float),
                localizedNameKey: "A_Verification390DPSTestResult_255",
                localizedTooltipKey: "A_Verification390DPSTestResultToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.General,
                minValue: 0,
                maxValue: 100,
                allowDecimal: true,
                incrementValue: 0.01m,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Test Result",
                    "6.8 m/s",
                    "Dynamic"
                });

            // A three-member interval choice mapped to display keys. Its data type is given
            // directly as typeof(UEnum8), where the other enum settings call
            // DataTypeEnum.ToType(DataType.ENUM8).
            VerificationInterval_SpeedPod_0034 = new EnumerationDynamicSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)138,
                    dataType: typeof(UEnum8),
                    enumType: typeof(VerificationInterval),
                    localizedNameKey: "A_VerificationInterval_255",
                    localizedTooltipKey: "A_VerificationIntervalToolTip_255",
                    isEnabledInfo: null,
                    isInertInfo: null,
                    category: SettingCategory.General,
                    localizedKeyMap: new Dictionary<Enum, string>()
                    {
                        [VerificationInterval._3_Months] = "A_VerificationInterval3Months_255",
                        [VerificationInterval._6_Months] = "A_VerificationInterval6Months_255",
                        [VerificationInterval._12_Months] = "A_VerificationInterval12Months_255",
                    },
                    tags: new string[]
                        {
                            "Calibration",
                            "Verification",
                            "Months"
                        });

            // A jerk limit from 0 to 32 in 0.1 steps, with metres per second cubed as the base
            // unit and 1 decimal. Its inert link is MinimumJerkEnabled_Any_0000, which in turn
            // follows OperationChecksEnabled_Any_0041.
            MinimumJerk_Any_0000 = new UnitizedNumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)617,
                dataType: typeof(float),
                localizedNameKey: "A_MinimumJerk_255",
                localizedTooltipKey: "A_MinimumJerkToolTip_255",
                isEnabledInfo: null,
                isInertInfo: new LinkedIsInert(() => MinimumJerkEnabled_Any_0000, false),
                category: SettingCategory.General,
                numericInfo: new NumericInfo
                {
                    MinValue = 0,
                    MaxValue = 32,
                    IncrementValue = 0.1m,
                    AllowDecimal = true,
                },
                unitizedInfo: new UnitizedInfo
                {
                    BaseUnit = JerkUnitsOfMeasurement.MetersPerSecondCubed,
                    BaseUnitLocalizationKey = "A_MetersPerSecondCubedSymbol_20",
                    BaseUnitAllowedDecimalPlaces = 1,
                },
                tags: new string[]
                {
                    "Minimum",
                    "Jerk",
                    "Closing",
                    "Speed",
                });

            // A float limit built in the initializer style. Only AllowDecimal is set under
            // Numeric, so the minimum, maximum and increment keep whatever NumericSettingInfo
            // gives them. It has no unit link, unlike the CS speed limits.
            MinimumSpeedLimit_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo
            {
                // Fills the existing Known object, so Known must be non-null after construction.
                // DataType comes from DataTypeEnum FLOAT rather than typeof(float).
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)630,
                    DataType = DataTypeEnum.ToType(DataType.FLOAT),
                    LocalizedNameKey = "A_MinimumSpeedLimit_255",
                    LocalizedTooltipKey = "A_MinimumSpeedLimitToolTip_255",
                    Category = SettingCategory.General,
                    Tags = new string[]
                    {
                        "Minimum",
                        "Speed",
                        "Limit",
                    }
                },
                Numeric =
                {
                    AllowDecimal = true,
                }
            };

            // Built like MinimumSpeedLimit_Any_0000. No min or max link ties the two limits
            // together.
            MaximumSpeedLimit_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo
            {
                // Sets identity, text keys, category and tags on the existing Known object.
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)631,
                    DataType = DataTypeEnum.ToType(DataType.FLOAT),
                    LocalizedNameKey = "A_MaximumSpeedLimit_255",
                    LocalizedTooltipKey = "A_MaximumSpeedLimitToolTip_255",
                    Category = SettingCategory.General,
                    Tags = new string[]
                    {
                        "Maximum",
                        "Speed",
                        "Limit",
                    }
                },
                Numeric =
                {
                    AllowDecimal = true,
                }
            };

            // No LinkedIsInert is set, so unlike the angle and jerk enable flags this one is not
            // tied to OperationChecksEnabled_Any_0041.
            MinimumSpeedLimitEnabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
            {
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)635,
                    DataType = DataTypeEnum.ToType(DataType.BOOL),
                    LocalizedNameKey = "A_MinimumSpeedLimitEnabled_255",
                    LocalizedTooltipKey = "A_MinimumSpeedLimitEnabledToolTip_255",
                    Category = SettingCategory.General,
                    Tags = new string[]
                    {
                        "Minimum",
                        "Speed",
                        "Limit",
                        "Enabled",
                    }
                },
            };

            // Like the minimum flag, it has no inert link to operation checks.
            MaximumSpeedLimitEnabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
            {
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)636,
                    DataType = DataTypeEnum.ToType(DataType.BOOL),
                    LocalizedNameKey = "A_MaximumSpeedLimitEnabled_255",
                    LocalizedTooltipKey = "A_MaximumSpeedLimitEnabledToolTip_255",
                    Category = SettingCategory.General,
                    Tags = new string[]
                    {
                        "Maximum",
                        "Speed",
                        "Limit",
                        "Enabled",
                    }
                },
            };

            // LinkedIsInert is set inside Known, tying this flag to
            // OperationChecksEnabled_Any_0041, which was assigned earlier in the pass.
            // StartMMTAngle_Any_0041 in turn takes its inert state from this flag.
            MinimumRequiredAngleEnabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
            {
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)637,
                    DataType = DataTypeEnum.ToType(DataType.BOOL),
                    LocalizedNameKey = "A_MinimumRequiredAngleEnabled_255",
                    LocalizedTooltipKey = "A_MinimumRequiredAngleEnabledToolTip_255",
                    Category = SettingCategory.General,
                    LinkedIsInert = new LinkedIsInert(() => OperationChecksEnabled_Any_0041, false),
                    Tags = new string[]
                    {
                        "Minimum",
                        "Required",
                        "Angle",
                        "Enabled",
                    }
                },
            };

            // Its inert state is linked to operation checks. MaxReleaseAngle_Any_0041 takes its
            // inert state from this flag.
            MaximumReleaseAngleEnabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
            {
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)640,
                    DataType = DataTypeEnum.ToType(DataType.BOOL),
                    LocalizedNameKey = "A_MaximumReleaseAngleEnabled_255",
                    LocalizedTooltipKey = "A_MaximumReleaseAngleEnabledToolTip_255",
                    Category = SettingCategory.General,
                    LinkedIsInert = new LinkedIsInert(() => OperationChecksEnabled_Any_0041, false),
                    Tags = new string[]
                    {
                        "Maximum",
                        "Release",
                        "Angle",
                        "Enabled",
                    }
                }
            };

            // Its inert state is linked to operation checks. MinimumJerk_Any_0000 takes its inert
            // state from this flag.
            MinimumJerkEnabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
            {
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)641,
                    DataType = DataTypeEnum.ToType(DataType.BOOL),
                    LocalizedNameKey = "A_MinimumJerkEnabled_255",
                    LocalizedTooltipKey = "A_MinimumJerkEnabledToolTip_255",
                    Category = SettingCategory.General,
                    LinkedIsInert = new LinkedIsInert(() => OperationChecksEnabled_Any_0041, false),
                    Tags = new string[]
                    {
                        "Minimum",
                        "Jerk",
                        "Enabled",
                    }
                }
            };

            // Built in the initializer style without a LinkedIsInert, so unlike its neighbours it
            // is not tied to operation checks.
            ValidForceEnabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
            {
                Known =
                {
                    UniqueKey = (DynamicSettingInfo.Key)642,
                    DataType = DataTypeEnum.ToType(DataType.BOOL),
                    LocalizedNameKey = "A_ValidForceEnabled_255",
                    LocalizedTooltipKey = "A_ValidForceEnabledToolTip_255",
                    Category = SettingCategory.General,
                    Tags = new string[]
                    {
                        "Valid",
                        "Force",
                        "Enabled",
                    }
                }
            };

            // The first of the Factory-category settings that fill the rest of the constructor; it
            // has no links.
            BlueToothEnabled_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1007,
                dataType: typeof(bool),
                localizedNameKey: "A_BluetoothEnabled_255",
                localizedTooltipKey: "A_BluetoothEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                });

            // A whole-number count stored as UINT32, starting at 0 in steps of 1.
            UsageCounter_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1009,
                dataType: DataTypeEnum.ToType(DataType.UINT32),
                localizedNameKey: "A_UsageCounter_255",
                localizedTooltipKey: "A_UsageCounterToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                minValue: 0,
                maxValue: decimal.MaxValue,
                allowDecimal: false,
                incrementValue: 1,
                tags: new string[]
                {
                    "Factory"
                });

            // A Factory-category boolean with no links.
            CodeEntered_Any_0000 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1011,
                dataType: typeof(bool),
                localizedNameKey: "A_CodeEntered_255",
                localizedTooltipKey: "A_CodeEnteredToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                });
            // Stored as UnixTime32 in the Factory category.
            CalibrationDate_Any_0000 = new DateTimeDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1012,
                dataType: typeof(UnixTime32),
                localizedNameKey: "A_CalibrationDate_255",
                localizedTooltipKey: "A_CalibrationDateToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory"
                });

            // Built as a BitFlagDynamicSettingInfo over an ENUM32 data type, with display keys for
            // three NextGenAllowableModes members. The Speed member reuses the speed column header
            // key that SpeedUnits_Any_0000 uses for its name.
            AllowedModes_Any_0000 = new BitFlagDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1013,
                dataType: DataTypeEnum.ToType(DataType.ENUM32),
                enumType: typeof(NextGenAllowableModes),
                localizedNameKey: "A_AllowedModes_255",
                localizedTooltipKey: "A_AllowedModesToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                enumValues: new Dictionary<Enum, string>()
                {
                    [NextGenAllowableModes.Plop] = "A_DevicePlopMode_255",
                    [NextGenAllowableModes.Speed] = "A_SpeedColumnHeader_30",
                    [NextGenAllowableModes.Window] = "A_DeviceWindowMode_255",
                },
                tags: new string[]
                {
                    "Factory",
                });

            // An offset from -100 to 100 in 0.1 steps. The X, Y and Z offsets use consecutive keys
            // and identical ranges.
            Accel100GXOffset_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1015,
                dataType: typeof(float),
                localizedNameKey: "A_100GXAccelOffset_30",
                localizedTooltipKey: "A_100GXAccelOffsetTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                minValue: -100,
                maxValue: 100,
                allowDecimal: true,
                incrementValue: 0.1m,
                tags: new string[]
                {
                    "Factory",
                    "Offset",
                    "Accelerometer"
                });
            // Same range and step as the X offset.
            Accel100GYOffset_Any_0000 = new NumericDynamicSettingInfo(
                 uniqueKey: (DynamicSettingInfo.Key)1016,
                 dataType: typeof(float),
                 localizedNameKey: "A_100GYAccelOffset_30",
                 localizedTooltipKey: "A_100GYAccelOffsetTooltip_255",
                 isEnabledInfo: null,
                 isInertInfo: null,
                 category: SettingCategory.Factory,
                 minValue: -100,
                 maxValue: 100,
                 allowDecimal: true,
                 incrementValue: 0.1m,
                 tags: new string[]
                 {
                    "Factory",
                    "Offset",
                    "Accelerometer"
                 });
            // Same range and step as the X and Y offsets.
            Accel100GZOffset_Any_0000 = new NumericDynamicSettingInfo(
                 uniqueKey: (DynamicSettingInfo.Key)1017,
                 dataType: typeof(float),
                 localizedNameKey: "A_100GZAccelOffset_30",
                 localizedTooltipKey: "A_100GZAccelOffsetTooltip_255",
                 isEnabledInfo: null,
                 isInertInfo: null,
                 category: SettingCategory.Factory,
                 minValue: -100,
                 maxValue: 100,
                 allowDecimal: true,
                 incrementValue: 0.1m,
                 tags: new string[]
                 {
                    "Factory",
                    "Offset",
                    "Accelerometer"
                 });
            // A scale factor with a minimum of 0.000001 rather than 0, which keeps zero and
            // negative scales out of range. The X scale key follows the offsets, while the Y and Z
            // scale keys come later in the numbering.
            Accel100GXScale_Any_0006 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1018,
                dataType: typeof(float),
                localizedNameKey: "A_100GXAccelScale_30",
                localizedTooltipKey: "A_100GXAccelScaleTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                minValue: 0.000001M,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.1m,
                tags: new string[]
                {
                    "Factory",
                    "Scale",
                    "Accelerometer"
                });
            // Has the same positive-only minimum and unbounded maximum as the X scale.
            Accel100GYScale_Any_0006 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1031,
                dataType: typeof(float),
                localizedNameKey: "A_100GYAccelScale_30",
                localizedTooltipKey: "A_100GYAccelScaleTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                minValue: 0.000001M,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.1m,
                tags: new string[]
                {
                    "Factory",
                    "Scale",
                    "Accelerometer"
                });
            // Has the same positive-only minimum as the X and Y scales.
            Accel100GZScale_Any_0006 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1032,
                dataType: typeof(float),
                localizedNameKey: "A_100GZAccelScale_30",
                localizedTooltipKey: "A_100GZAccelScaleTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                minValue: 0.000001M,
                maxValue: decimal.MaxValue,
                allowDecimal: true,
                incrementValue: 0.1m,
                tags: new string[]
                {
                    "Factory",
                    "Scale",
                    "Accelerometer"
                });

            // A whole-number buffer setting stored as UINT32, in steps of 1.
            ManualRecordBuffer_Any_0000 = new NumericDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1026,
                dataType: DataTypeEnum.ToType(DataType.UINT32),
                localizedNameKey: "A_ManualRecordBuffer_255",
                localizedTooltipKey: "A_ManualRecordBufferToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                minValue: decimal.MinValue,
                maxValue: decimal.MaxValue,
                allowDecimal: false,
                incrementValue: 1,
                tags: new string[]
                {
                    "Factory",
                    "Manual Record",
                });

            // The factory module flag at the root of the window chain. WindowModeEnabled_Any_0000
            // takes its inert state from it, and through that flag the window settings above
            // depend on it.
            WindowModuleEnabled_Any_0008 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1034,
                dataType: typeof(bool),
                localizedNameKey: "A_WindowModuleEnabled_255",
                localizedTooltipKey: "A_WindowModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                    "Window",
                    "Window Mode"
                });

            // The root of the _0014/_0016 door-angle group. The door-angle mode, tolerance and
            // uncertainty enable flags with those suffixes take their inert state from it.
            DoorAngleModuleEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1035,
                dataType: typeof(bool),
                localizedNameKey: "A_DoorAngleModuleEnabled_255",
                localizedTooltipKey: "A_DoorAngleModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                    "Door Angle",
                    "Door Angle Mode",
                });

            // The root of the _0014/_0016 hinge-tip group. Its mode, tolerance and uncertainty
            // enable flags take their inert state from it.
            HingetipModuleEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1036,
                dataType: typeof(bool),
                localizedNameKey: "A_HingetipModuleEnabled_255",
                localizedTooltipKey: "A_HingetipModuleEnabledToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                    "Hingetip",
                    "Hingetip Mode",
                });

            // The root of the _0014/_0016 friction group. Its mode, normalization and uncertainty
            // flags take their inert state from it.
            FrictionModuleEnabled_Any_0014 = new BooleanDynamicSettingInfo(
                    uniqueKey: (DynamicSettingInfo.Key)1037,
                    dataType: typeof(bool),
                    localizedNameKey: "A_FrictionModuleEnabled_255",
                    localizedTooltipKey: "A_FrictionModuleEnabledToolTip_255",
                    isEnabledInfo: null,
                    isInertInfo: null,
                    category: SettingCategory.Factory,
                    tags: new string[]
                    {
                    "Factory",
                    "Friction",
                    "Friction Mode",
                    });

            // The root of the three _0024 groups. The door-angle, hinge-tip and friction mode
            // flags with the _0024 suffix take their inert state from it.
            TrajectoryModuleEnabled_SpeedPod_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1038,
                dataType: typeof(bool),
                localizedNameKey: "A_TrajectoryModuleEnabled_30",
                localizedTooltipKey: "A_TrajectoryModuleEnabledTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                    "Trajectory Module",
                });

            // VerticalHingeGeometry_Any_0000 takes its inert state from this flag, through the
            // link that passes true as its second argument.
            UniversalHingeModuleEnabled_SpeedPod_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1039,
                dataType: typeof(bool),
                localizedNameKey: "A_UniversalHingeModuleEnabled_30",
                localizedTooltipKey: "A_UniversalHingeModuleEnabledTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                    "Universal Hinge Module",
                });

            // A Factory-category boolean with no enable or inert link.
            SlidingDoorModuleEnabled_SpeedPod_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1040,
                dataType: typeof(bool),
                localizedNameKey: "A_SlidingDoorModuleEnabled_30",
                localizedTooltipKey: "A_SlidingDoorModuleEnabledTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                    "Sliding Door Module",
                });

            // The root of the spring group. SpringModeEnabled_SpeedPod_0027 takes both its enabled
            // and inert states from it.
            LatchAnalysisModuleEnabled_SpeedPod_0024 = new BooleanDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1041,
                dataType: typeof(bool),
                localizedNameKey: "A_LatchAnalysisModuleEnabled_30",
                localizedTooltipKey: "A_LatchAnalysisModuleEnabledTooltip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Factory",
                    "Latch Analysis Module",
                });

            // The Factory-category twin of VerificationDate_SpeedPod_0034, with the same text keys
            // and UnixTime32 type but its own key.
            VerificationDate_Any_0000 = new DateTimeDynamicSettingInfo(
                uniqueKey: (DynamicSettingInfo.Key)1042,
                dataType: typeof(UnixTime32),
                localizedNameKey: "A_VerificationDate_255",
                localizedTooltipKey: "A_VerificationDateToolTip_255",
                isEnabledInfo: null,
                isInertInfo: null,
                category: SettingCategory.Factory,
                tags: new string[]
                {
                    "Calibration",
                    "Verification",
                    "Date"
                });
        }
    }
}
