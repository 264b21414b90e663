/*
 * Defines the device's configurable settings as a catalogue of getters. Each getter builds and
 * returns a new setting-info object that describes one keyed value: its data type, label and
 * tooltip strings, category, allowed range or choices, optional enabled-state link and search
 * terms. RegisterDefinedSets reads each getter in turn and hands the result to the static
 * DefinedDynamicSettings registry. It places each setting in either the PrimaryAndOffStaff or the
 * Factory group and, for eleven of them, passes an extra null and trailing number. Some getters
 * call other getters to embed a unit choice or an enable link, so one read can build several
 * objects, and nothing is cached between reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Enums;
using System.Windows.Controls;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Utilities.Extensions;
using System.Linq.Expressions;
using MyPod.Utilities;
using MyPod.Model.EZDeviceImplementations;
using MyPod.Model.EZDeviceImplementations.InputObjects;
using MyPod.Model.EZDeviceImplementations.InputObjectGenerationMethods;
using MyPod.Model.Definitions;
using MyPod.Messages;
using EZMetrology.DataTypes.DateTime;
using MyPod.Model.EZDeviceImplementations.OutputObjects.System;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using MyPod.ViewModels;
using MyPod.Model.AdapterImplementations;
using EZMetrology.EZAnything.Utils;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// The class holds no fields, so every property is a pure builder: two reads of the same
    /// property return two distinct objects built from equal arguments, and an edit to a getter's
    /// locals takes effect on the next read. Getters reference one another for unit choices and
    /// enable links, so a reference cycle between getters would recurse without end and overflow
    /// the stack. A new cross-reference must point only at getters that do not lead back to the
    /// caller.
    /// </summary>
    internal class MyPodSettings : IDefineDynamicSettings
    {
        #region IDefineDynamicSettings

        /// <summary>
        /// Builds a Boolean flag in the ClosingSpeedMode category with no enable link. Like every
        /// getter here it constructs a fresh object on each read, so code that compares results has
        /// to compare keys or values, because two reads never give the same reference.
        /// </summary>
        public IDynamicSettingInfo SpeedModeEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.ClosingSpeedModeEnabled;
                Type type = typeof(Boolean);
                String friendlyName = String.Empty;
                String description = String.Empty;
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Speed"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds the speed-unit choice that other settings embed. CSLowerTolerance,
        /// CSUpperTolerance, CSUpperWarning, CSLowerWarning, CSGapTolerance and WindowTolerances
        /// each call this getter and cast the result to UnitEnumerationDynamicSettingInfo. The
        /// constructor called at the end must keep producing that concrete class, or every one of
        /// those casts throws InvalidCastException when its getter is read.
        /// </summary>
        public IDynamicSettingInfo SpeedUnits_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.SpeedUnits;
                // Two types travel together: the general stored type comes from the
                // DataType._ENUMTYPE mapping, while enumType names the concrete
                // SpeedUnitsOfMeasurement enum. Changing the enum therefore means changing
                // enumType, the dictionary keys and the casts inside the converter at the same
                // time.
                Type type = DataTypeEnum.ToType(DataType._ENUMTYPE);
                Type enumType = typeof(SpeedUnitsOfMeasurement);
                String friendlyName = @"A_SpeedColumnHeader_30";
                String description = @"A_SpeedUnitsSettingTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                // Each unit maps to a resource key and an order number. The orders are 0, 2 and 3
                // with a gap at 1, so order is a sort key and not a list index.
                Dictionary<Enum, (String value, Int32 order)> values = new Dictionary<Enum, (String value, Int32 order)>
                {
                    // The table uses index-style initialisation, which calls the indexer setter,
                    // so listing the same unit twice silently keeps the later entry instead of
                    // throwing as Add would. A SpeedUnitsOfMeasurement member left out of this
                    // table gets no label or order from this definition.
                    [SpeedUnitsOfMeasurement.MilliMeterPerSecond] =     (@"A_MMPerSecond_20", 0),
                    [SpeedUnitsOfMeasurement.FeetPerSecond] =            (@"A_FTPerSecond_20", 2),
                    [SpeedUnitsOfMeasurement.MeterPerSecond] =          (@"A_MPerSecond_20", 3),
                };

                // Converts a value between any two listed units in two hops. The value first goes
                // to the common base speed unit through ConvertLinearSpeedUnitsToBase with the
                // source unit, then from that base to the target through ConvertLinearSpeedUnits.
                // Because of this routing the lambda has no per-pair cases: every from/to
                // combination, including from equal to to, takes the same two calls.
                UnitEnumerationDynamicSettingInfo.ConversionDelegate converter = (value, fromUnit, toUnit) =>
                {
                    SpeedUnitsOfMeasurement from = (SpeedUnitsOfMeasurement)fromUnit;
                    SpeedUnitsOfMeasurement to = (SpeedUnitsOfMeasurement)toUnit;

                    Double result = Converter.ConvertLinearSpeedUnitsToBase(Convert.ToDouble(value), from);
                    result = Converter.ConvertLinearSpeedUnits(result, to);

                    // Convert.ToDecimal throws OverflowException when the double is NaN, infinite
                    // or beyond decimal's range of about ±7.9×10^28. An extreme input therefore
                    // surfaces as an exception from the converter rather than as a clamped value.
                    return Convert.ToDecimal(result);
                };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Units", "Speed"
                                                  };

                // The label table and the converter go to one constructor, and both depend on
                // enumType: the table through its keys and the converter through its casts. No
                // enable link is attached, so the unit choice does not depend on any other setting
                // in this class.
                return new UnitEnumerationDynamicSettingInfo(key, type, enumType, friendlyName, description, enableLink, category, values,
                                                             converter, searchTerms);
            }
        }

        /// <summary>
        /// Builds the displacement-unit choice. WindowTolerances_Any_0000 reads this getter and
        /// casts the result to UnitEnumerationDynamicSettingInfo, so the returned object must stay
        /// that class for the tolerance table to build.
        /// </summary>
        public IDynamicSettingInfo DisplacementUnit_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.DisplacementUnits;
                Type type = DataTypeEnum.ToType(DataType._ENUMTYPE);
                Type enumType = typeof(DisplacementUnitsOfMeasurement);
                String friendlyName = @"A_DisplacementUnitsSettingName_255";
                String description = @"A_DisplacementUnitsSettingTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                Dictionary<Enum, (String value, Int32 order)> values = new Dictionary<Enum, (String value, Int32 order)>
                {
                    // The order numbers here are 1, 3 and 2, which differ from the declaration
                    // order: sorted by order, the units run MilliMeter (1), Inches (2), Meter (3).
                    // As in the speed table, index-style initialisation means a repeated key
                    // replaces the earlier entry without error.
                    [DisplacementUnitsOfMeasurement.MilliMeter] =     (@"A_MilliMeterDisplacement_20", 1),
                    [DisplacementUnitsOfMeasurement.Meter] =            (@"A_MeterDisplacement_20", 3),
                    [DisplacementUnitsOfMeasurement.Inches] =            (@"A_Inch_20", 2)
                };

                // Uses the same two-hop scheme as the speed converter but with the displacement
                // pair of Converter methods: the value goes to base through the source unit, then
                // from base to the target. The work runs in double and returns as decimal, so the
                // same rounding and OverflowException behaviour applies.
                UnitEnumerationDynamicSettingInfo.ConversionDelegate converter = (value, fromUnit, toUnit) =>
                {
                    DisplacementUnitsOfMeasurement from = (DisplacementUnitsOfMeasurement)fromUnit;
                    DisplacementUnitsOfMeasurement to = (DisplacementUnitsOfMeasurement)toUnit;

                    Double result = Converter.ConvertDisplacementUnitsToBase(Convert.ToDouble(value), from);
                    result = Converter.ConvertDisplacementUnits(result, to);

                    return Convert.ToDecimal(result);
                };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Units", "Displacement"
                                                  };

                return new UnitEnumerationDynamicSettingInfo(key, type, enumType, friendlyName, description, enableLink, category, values,
                                                             converter, searchTerms);
            }
        }

        /// <summary>
        /// Builds a plain single-choice enumeration of door location under the DoorSelect key.
        /// Unlike the unit settings, its table carries no order numbers and no converter is
        /// supplied, so the choice is a bare selection among labelled members.
        /// </summary>
        public IDynamicSettingInfo ActivaDoor_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.DoorSelect;
                Type type = DataTypeEnum.ToType(DataType._ENUMTYPE);
                Type enumType = typeof(DoorLocation);
                String friendlyName = @"A_DoorSelectSettingName_255";
                String description = @"A_DoorSelectSettingTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                // Dictionary<TKey,TValue> does not promise any enumeration order, so the
                // alphabetical listing of the seven locations, None included, cannot be relied on
                // as a display sequence. A repeated member would replace the earlier label because
                // the initializer uses the indexer.
                Dictionary<Enum, String> values = new Dictionary<Enum, String>
                {
                    [DoorLocation.Hood] =            @"A_HoodLabel_255",
                    [DoorLocation.LeftFront] =            @"A_LeftFrontLabel_20",
                    [DoorLocation.LeftRear] =            @"A_LeftRearLabel_20",
                    [DoorLocation.None] =                @"A_NoneLabel_20",
                    [DoorLocation.RightFront] =            @"A_RightFrontLabel_20",
                    [DoorLocation.RightRear] =            @"A_RightRearLabel_20",
                    [DoorLocation.Trunk] =                @"A_TrunkLabel_20"
                };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Door"
                                                  };

                return new EnumerationDynamicSettingInfo(key, type, enumType, friendlyName, description, enableLink, category, values,
                                                         searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in General. It shares the search term "Manual Record" with
        /// ManualRecordBuffer_Any_0000, and "Speed" with SpeedModeEnabled_Any_0000 and
        /// SpeedUnits_Any_0000, so those terms are not unique to this setting.
        /// </summary>
        public IDynamicSettingInfo ManualRecordMode_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.ManualRecordModeEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_ManualRecordModeEnabled_255";
                String description = @"A_ManualRecordModeEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                // The first term contains a space, so it is one multi-word term rather than the
                // two terms "Manual" and "Record".
                IEnumerable<String> searchTerms = new String[]
                                                    {
                                                        "Manual Record",
                                                        "Speed",
                                                        "Mode"
                                                    };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a numeric setting whose stored type comes from the DataType._UINT8TYPE mapping
        /// rather than from a typeof expression. It passes whole-number steps of 1 and sits in
        /// General next to DeepSleepMode, which shares its "Sleep" search term.
        /// </summary>
        public IDynamicSettingInfo DeviceSleepTimer_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.SleepTimer;
                Type type = DataTypeEnum.ToType(DataType._UINT8TYPE);
                String friendlyName = @"A_SleepTimerSettingName_255";
                String description = @"A_SleepTimerTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;
                // The lower bound is 0 and the upper bound is Decimal.MaxValue with clamping off,
                // so the declared range excludes only negative values.
                Decimal minimum = 0;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = false;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                    {
                                        "Sleep",
                                        "Timer"
                                    };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description,
                                                     enableLink, category, minimum, maximum, clampValueToMinMax,
                                                     changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag that shares the "Sleep" search term with
        /// DeviceSleepTimer_Any_0000. No enable link ties it to the timer, so these definitions let
        /// each setting be changed independently of the other.
        /// </summary>
        public IDynamicSettingInfo DeepSleepMode_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.DeepSleepMode;
                Type type = typeof(Boolean);
                String friendlyName = @"A_DeepSleepSettingName_255";
                String description = @"A_DeepSleepTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Sleep"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag whose only search term, "Logging", appears nowhere else in this
        /// class, making it the one setting tagged that way.
        /// </summary>
        public IDynamicSettingInfo LogToSD_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.LogToSDEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_LogToSDSettingName_255";
                String description = @"A_LogToSDTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Logging"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a numeric angle stored as Single, with clamping on and a step of 1. Unlike
        /// SpeedAngle_Any_0000, it is a plain numeric info with no unit entry attached and no 360
        /// limit.
        /// </summary>
        public IDynamicSettingInfo MeasurementAngle_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.MeasurementAngle;
                Type type = typeof(Single);
                String friendlyName = @"A_MeasurementAngle_255";
                String description = @"A_MeasurementAngleToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;
                // Decimal.MinValue and Decimal.MaxValue are about ±7.9×10^28, which lies inside
                // Single's range of about ±3.4×10^38. These bounds therefore never exceed what the
                // stored type can represent, although a Single keeps only about seven significant
                // digits.
                decimal minimum = Decimal.MinValue;
                decimal maximum = Decimal.MaxValue;
                bool clampValueToMinMax = true;
                decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Angle"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag that reuses the description string of MeasurementAngle_Any_0000,
        /// so editing the text behind that one key changes both tooltips. No enable link connects
        /// this flag to the angle value.
        /// </summary>
        public IDynamicSettingInfo MeasurementAngleEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.MeasurementAngleEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_MeasurementAngleEnabled_255";
                String description = @"A_MeasurementAngleToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Angle"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a single choice between two MeasurementMessageMode members. Its only search term
        /// is "Software", which no other setting in this class uses.
        /// </summary>
        public IDynamicSettingInfo MessageMode_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.MessageMode;
                Type type = DataTypeEnum.ToType(DataType._ENUMTYPE);
                Type enumType = typeof(MeasurementMessageMode);
                String friendlyName = @"A_MessageMode_255";
                String description = @"A_MessageModeToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                // Only FinalMessageOnly and AllMessages are labelled. Any other member of
                // MeasurementMessageMode gets no label from this definition.
                Dictionary<Enum, String> values = new Dictionary<Enum, String>
                {
                    [MeasurementMessageMode.FinalMessageOnly] =     @"A_MessageModeFinalMessageLabel_255",
                    [MeasurementMessageMode.AllMessages] =            @"A_MessageModeAllMessagesLabel_255"
                };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Software"
                                                  };

                return new EnumerationDynamicSettingInfo(key, type, enumType, friendlyName, description, enableLink, category, values,
                                                         searchTerms);
            }
        }

        /// <summary>
        /// Builds a numeric angle in the Advanced category whose unit is fixed to degrees. The
        /// bounds are 1 to 360 with clamping on, so 0 lies below the declared range and 360 is the
        /// largest value inside it.
        /// </summary>
        public IDynamicSettingInfo SpeedAngle_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.SpeedAngle;
                Type type = typeof(Single);
                String friendlyName = @"A_SpeedAngle_255";
                String description = @"A_SpeedAngleToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Advanced;
                Decimal minimum = 1;
                Decimal maximum = 360;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 1;
                (Enum value, String friendlyName, Int32 order) defaultEntry = (AngleUnitsOfMeasurement.Degrees, "A_DegreesUnitSymbol_20", 1);

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Angle"
                                                  };

                // Null in the unit-choice slot leaves the fixed Degrees entry as the only unit
                // information. Compare CSLowerTolerance_Any_0000, which passes the SpeedUnits info
                // in that same position so its value is bound to a selectable unit.
                return new UnitizedNumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                             maximum, clampValueToMinMax, changeStepSize, null, defaultEntry, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in Advanced whose search terms cover "Window", "Closing Speed" and
        /// "Door". It is therefore tagged alongside both the window-mode settings and the
        /// closing-speed settings.
        /// </summary>
        public IDynamicSettingInfo VerticalHingeGeometry_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.VerticalHingeCalc;
                Type type = typeof(Boolean);
                String friendlyName = @"A_VerticalHingeGeometry_255";
                String description = @"A_VerticalHingeGeometryToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Advanced;

                // Three separate terms are given here, and "Closing Speed" is one term containing
                // a space.
                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Window", "Closing Speed", "Door"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in the WindowMode category. WindowModeEngineering_Any_0000 sits in
        /// the same category with no enable link to this flag, so the two are defined
        /// independently.
        /// </summary>
        public IDynamicSettingInfo WindowModeEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.WindowModeEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_WindowModeEnabled_255";
                String description = @"A_WindowModeEnabledTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.WindowMode;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Window"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// The key is EngineeringModeEnabled, while the property name and label strings mention
        /// window mode. Code that looks this setting up must use EngineeringModeEnabled.
        /// </summary>
        public IDynamicSettingInfo WindowModeEngineering_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.EngineeringModeEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_WindowModeEngineerEnabled_255";
                String description = @"A_WindowModeEngineerToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.WindowMode;

                IEnumerable<String> searchTerms = new String[] { "Window" };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a speed-dependent tolerance table stored as a two-dimensional Single array. While
        /// building, it reads SpeedUnits_Any_0000 and DisplacementUnit_Any_0000 and embeds those
        /// fresh objects in its default entries. Each read of this property therefore constructs
        /// three info objects.
        /// </summary>
        public IDynamicSettingInfo WindowTolerances_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.WindowTolerances;
                // Single[,] is a rectangular two-dimensional array, so every row has the same
                // length, unlike a jagged Single[][].
                Type type = typeof(Single[,]);
                String friendlyName = @"A_WindowTolerances_255";
                String description = @"A_WindowTolerancesToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.WindowMode;
                // The six Decimal limits are passed positionally and all share one type, so
                // swapping any two would still compile. The locals are declared in exactly the
                // order the constructor takes them, which keeps the call easy to check against
                // them.
                Decimal minimum = 9999;
                Decimal minimumCellValue = 0;
                Decimal speedMinimumCellValue = 1;
                Decimal maximum = 9999;
                Decimal maximumCellValue = 0;
                Decimal speedMaximumCellValue = 1;

                // The default entries are keyed by the unit enum's Type, one entry per unit
                // family. Each entry pairs a default unit, the unit-choice info it belongs to, a
                // label string and an order. Adding a family needs a new Type key, and a second
                // entry for the same Type replaces the first because the initializer uses the
                // indexer.
                Dictionary<Type, (Enum value, UnitEnumerationDynamicSettingInfo? unitEnum, String friendlyName, Int32 order)> defaultEntry =
                        new Dictionary<Type, (Enum value, UnitEnumerationDynamicSettingInfo? unitEnum, String friendlyName, Int32 order)>
                        {
                            // Both casts depend on the unit getters returning
                            // UnitEnumerationDynamicSettingInfo. The default speed entry,
                            // MilliMeterPerSecond with the label string "A_MMPerSecond_20" and
                            // order 0, matches that unit's row in the SpeedUnits table.
                            [typeof(SpeedUnitsOfMeasurement)] = (SpeedUnitsOfMeasurement.MilliMeterPerSecond, (UnitEnumerationDynamicSettingInfo)SpeedUnits_Any_0000, "A_MMPerSecond_20", 0),
                            [typeof(DisplacementUnitsOfMeasurement)] = (DisplacementUnitsOfMeasurement.MilliMeter, (UnitEnumerationDynamicSettingInfo)DisplacementUnit_Any_0000, "A_MilliMeterDisplacement_20", 0)
                        };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Window"
                                                  };

                // Unlike the numeric infos, this constructor receives no step size and no clamp
                // flag. Only the six limits and the per-family defaults shape the table's values.
                return new SpeedDependenceToleranceTableSettingInfo(key, type, friendlyName, description, enableLink, category,
                                                                    minimum, minimumCellValue, speedMinimumCellValue, maximum,
                                                                    maximumCellValue, speedMaximumCellValue,
                                                                    defaultEntry, searchTerms);
            }
        }

        /// <summary>
        /// Builds a numeric radius whose fixed millimetre entry comes from
        /// LengthUnitsOfMeasurement, not DisplacementUnitsOfMeasurement. It still reuses the
        /// displacement millimetre label string.
        /// </summary>
        public IDynamicSettingInfo WindowRadius_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.WindowRadius;
                Type type = typeof(Single);
                String friendlyName = @"A_WindowRadius_20";
                String description = @"A_WindowRadiusTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.WindowMode;
                Decimal minimum = 1;
                Decimal maximum = 2000;
                Boolean clampValueToMinMax = true;
                // A 0.1 step across 1 to 2000 gives (2000 − 1) × 10 + 1 = 19991 distinct tenths
                // inside the clamped range.
                Decimal changeStepSize = 0.1M;
                (Enum value, String friendlyName, Int32 order) defaultEntry =
                        (LengthUnitsOfMeasurement.MilliMeter, "A_MilliMeterDisplacement_20", 0);

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Window"
                                                  };

                // Null in the unit-choice slot means the radius is tied to neither SpeedUnits nor
                // DisplacementUnit; only the millimetre default entry is supplied.
                return new UnitizedNumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                             maximum, clampValueToMinMax, changeStepSize, null, defaultEntry,
                                                             searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag that heads the ClosingSpeedMode block registered consecutively in
        /// RegisterDefinedSets. None of the tolerance, warning or gap settings in that block carry
        /// an enable link to it.
        /// </summary>
        public IDynamicSettingInfo CSClosingSpeedModeEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.ClosingSpeedModeEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_CsClosingSpeedModeEnabled_255";
                String description = @"A_CsClosingSpeedModeEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a radius under the DeviceRadius key with the same 1 to 2000 bounds, 0.1 step and
        /// fixed millimetre length entry as WindowRadius_0000, but in ClosingSpeedMode with the
        /// "Closing Speed" search term. The two getters share nothing, so changing one radius
        /// definition leaves the other as it was.
        /// </summary>
        public IDynamicSettingInfo CSDoorRadius_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.DeviceRadius;
                Type type = typeof(Single);
                String friendlyName = @"A_DoorRadius_20";
                String description = @"A_CsDoorRadiusToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;
                Decimal minimum = 1;
                Decimal maximum = 2000;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;
                (Enum value, String friendlyName, Int32 order) defaultEntry =
                        (LengthUnitsOfMeasurement.MilliMeter, "A_MilliMeterDisplacement_20", 0);

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new UnitizedNumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                             maximum, clampValueToMinMax, changeStepSize, null, defaultEntry,
                                                             searchTerms);
            }
        }

        /// <summary>
        /// Builds a speed tolerance bound to the speed-unit choice. It passes a fresh
        /// SpeedUnits_Any_0000 info together with a MilliMeterPerSecond default entry. The range is
        /// 0 to 9999 with clamping on and a 0.1 step, so 9999 is the largest value inside the
        /// declared range.
        /// </summary>
        public IDynamicSettingInfo CSLowerTolerance_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.LowerTol;
                Type type = typeof(Single);
                String friendlyName = @"A_LatchLowerTolerance_20";
                String description = @"A_CsLowerTolToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;
                // The 0 and 9999 limits are plain decimals with no unit attached in this getter;
                // the unit information travels separately in the default entry and the embedded
                // speed-unit info.
                Decimal minimum = 0;
                Decimal maximum = 9999;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;
                (Enum value, String friendlyName, Int32 order) defaultEntry =
                        (SpeedUnitsOfMeasurement.MilliMeterPerSecond, @"A_MMPerSecond_20", 0);

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                // The cast on SpeedUnits_Any_0000 sits inside the argument list. A failure there
                // raises InvalidCastException whenever this getter is read, including during
                // RegisterDefinedSets.
                return new UnitizedNumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                             maximum, clampValueToMinMax, changeStepSize, (UnitEnumerationDynamicSettingInfo)SpeedUnits_Any_0000,
                                                             defaultEntry, searchTerms);
            }
        }

        /// <summary>
        /// Builds the counterpart of CSLowerTolerance_Any_0000 with the same unit binding, 0 to
        /// 9999 range and 0.1 step. The two are independent objects, so these definitions do not
        /// compare the upper and lower tolerance with each other.
        /// </summary>
        public IDynamicSettingInfo CSUpperTolerance_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.UpperTol;
                Type type = typeof(Single);
                String friendlyName = @"A_CsUpperTol_255";
                String description = @"A_CsUpperTolToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;
                Decimal minimum = 0;
                Decimal maximum = 9999;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;
                (Enum value, String friendlyName, Int32 order) defaultEntry =
                        (SpeedUnitsOfMeasurement.MilliMeterPerSecond, @"A_MMPerSecond_20", 0);

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new UnitizedNumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                             maximum, clampValueToMinMax, changeStepSize, (UnitEnumerationDynamicSettingInfo)SpeedUnits_Any_0000,
                                                             defaultEntry, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag under the LowerTolEnabled key. It is a separate setting from
        /// CSLowerTolerance_Any_0000, whose enable link is null, so the tolerance value is not
        /// linked to this flag here.
        /// </summary>
        public IDynamicSettingInfo CSLowerTolEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.LowerTolEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_CsLowerTolEnabled_255";
                String description = @"A_CsLowerTolEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag under the UpperTolEnabled key. Like the lower flag, nothing in
        /// CSUpperTolerance_Any_0000 links to it.
        /// </summary>
        public IDynamicSettingInfo CSUpperTolEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.UpperTolEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_CsUpperTolEnabled_255";
                String description = @"A_CsUpperTolEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a warning bound the same way as the tolerances: speed-unit binding,
        /// MilliMeterPerSecond default, 0 to 9999 and a 0.1 step. Each read creates its own
        /// SpeedUnits info through the cast argument.
        /// </summary>
        public IDynamicSettingInfo CSUpperWarning_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.UpperWarning;
                Type type = typeof(Single);
                String friendlyName = @"A_CsUpperWarning_255";
                String description = @"A_CsUpperWarningToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;
                Decimal minimum = 0;
                Decimal maximum = 9999;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;
                (Enum value, String friendlyName, Int32 order) defaultEntry =
                        (SpeedUnitsOfMeasurement.MilliMeterPerSecond, @"A_MMPerSecond_20", 0);

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new UnitizedNumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                             maximum, clampValueToMinMax, changeStepSize, (UnitEnumerationDynamicSettingInfo)SpeedUnits_Any_0000,
                                                             defaultEntry, searchTerms);
            }
        }

        /// <summary>
        /// Builds the lower counterpart of CSUpperWarning_Any_0000 with identical limits. The
        /// warning pair and the tolerance pair differ only in keys and label strings, so a range
        /// change meant for all four has to be made in four getters.
        /// </summary>
        public IDynamicSettingInfo CSLowerWarning_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.LowerWarning;
                Type type = typeof(Single);
                String friendlyName = @"A_CsLowerWarning_255";
                String description = @"A_CsLowerWarningToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;
                Decimal minimum = 0;
                Decimal maximum = 9999;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;
                (Enum value, String friendlyName, Int32 order) defaultEntry =
                        (SpeedUnitsOfMeasurement.MilliMeterPerSecond, @"A_MMPerSecond_20", 0);

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new UnitizedNumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                             maximum, clampValueToMinMax, changeStepSize, (UnitEnumerationDynamicSettingInfo)SpeedUnits_Any_0000,
                                                             defaultEntry, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag under UpperWarningEnabled. It is not referenced by
        /// CSUpperWarning_Any_0000, whose enable link is null.
        /// </summary>
        public IDynamicSettingInfo CSUpperWarningEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.UpperWarningEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_CsUpperWarningEnabled_255";
                String description = @"A_CsUpperWarningEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag under LowerWarningEnabled. Like the other enable flags in this
        /// block, no value setting links to it.
        /// </summary>
        public IDynamicSettingInfo CSLowerWarningEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.LowerWarningEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_CsLowerWarningEnabled_255";
                String description = @"A_CsLowerWarningEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a gap value under the GapTuning key, bound to the speed-unit choice like the
        /// tolerances. Its minimum is 1 rather than 0, so a zero gap is below the declared range
        /// while 1 to 9999 in 0.1 steps is inside it.
        /// </summary>
        public IDynamicSettingInfo CSGapTolerance_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.GapTuning;
                Type type = typeof(Single);
                String friendlyName = @"A_GapTolerance_20";
                String description = @"A_CsGapToleranceToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;
                Decimal minimum = 1;
                Decimal maximum = 9999;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;
                (Enum value, String friendlyName, Int32 order) defaultEntry =
                        (SpeedUnitsOfMeasurement.MilliMeterPerSecond, @"A_MMPerSecond_20", 0);

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new UnitizedNumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                             maximum, clampValueToMinMax, changeStepSize, (UnitEnumerationDynamicSettingInfo)SpeedUnits_Any_0000,
                                                             defaultEntry, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag under OpenGapModeEnabled. CSGapTolerance_Any_0000 does not link
        /// its enabled state to this flag.
        /// </summary>
        public IDynamicSettingInfo CSGapModeEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.OpenGapModeEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_CsGapModeEnabled_255";
                String description = @"A_CsGapModeEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a reading count stored as Byte with bounds 0 to 30, clamping off and a step of 1.
        /// The upper bound of 30 sits well inside Byte's 0 to 255, so the declared range never
        /// exceeds the stored type.
        /// </summary>
        public IDynamicSettingInfo CSMaxNumberOfReadings_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.SpeedMaxNumberOfReadings;
                Type type = typeof(Byte);
                String friendlyName = @"A_SpeedMaxNumReadings_255";
                String description = @"A_SpeedMaxNumReadingsTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.ClosingSpeedMode;
                Decimal minimum = 0;
                Decimal maximum = 30;
                Boolean clampValueToMinMax = false;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Closing Speed"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum, maximum,
                                                     clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag whose enabled state is linked to WifiEnabled_Any_0000 with the
        /// flag argument false, while SSid and Password link to this setting with true. Reading
        /// this getter also builds a WifiEnabled info.
        /// </summary>
        public IDynamicSettingInfo WifiAPMode_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.WifiAPMode;
                Type type = typeof(Boolean);
                String friendlyName = @"A_WifiAPMode_30";
                String description = @"A_WifiAPModeTooltip_255";
                // The cast to IBooleanDynamicSettingInfo requires the linked getter's object to
                // implement that interface, or it throws InvalidCastException.
                // WifiEnabled_Any_0000 builds a BooleanDynamicSettingInfo, and any link target
                // chosen later must pass the same cast.
                LinkedIsEnabled? enableLink = new LinkedIsEnabled((IBooleanDynamicSettingInfo)WifiEnabled_Any_0000, false);
                SettingCategory category = SettingCategory.General;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Wifi"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a text setting stored as the ASCII data-type mapping with a 24-character limit.
        /// Its enable link points at WifiAPMode_Any_0000.
        /// </summary>
        public IDynamicSettingInfo SSid_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.SSID;
                Type type = DataTypeEnum.ToType(DataType._ASCIITYPE);
                String friendlyName = @"A_SSIDSettingName_255";
                String description = @"A_SSIDSettingToolTip_255";
                // One read of this getter builds a WifiAPMode info, which in turn builds a
                // WifiEnabled info, so it creates three objects along the SSID, AP-mode and Wi-Fi
                // chain.
                LinkedIsEnabled? enableLink = new LinkedIsEnabled((IBooleanDynamicSettingInfo)WifiAPMode_Any_0000, true);
                SettingCategory category = SettingCategory.General;
                // The value 24 is a count of characters, unlike ProfileDisplayName's 140, which is
                // a width limit checked against a per-character table.
                Int32 maximumCharacters = 24;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Wifi"
                                                  };

                return new CharacterLimitedDynamicSettingInfo(key, type, friendlyName, description, enableLink, category,
                                                              maximumCharacters, searchTerms);
            }
        }

        /// <summary>
        /// Has the same shape as SSid_Any_0000: ASCII type, 24-character limit, and a link to
        /// WifiAPMode with true. Each getter builds its own link, so changing the link in one
        /// leaves the other unchanged.
        /// </summary>
        public IDynamicSettingInfo Password_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.Password;
                Type type = DataTypeEnum.ToType(DataType._ASCIITYPE);
                String friendlyName = @"A_PasswordSettingName_255";
                String description = @"A_PasswordSettingToolTip_255";
                // This line builds a separate WifiAPMode and WifiEnabled pair, distinct from the
                // pair that SSid_Any_0000 builds.
                LinkedIsEnabled? enableLink = new LinkedIsEnabled((IBooleanDynamicSettingInfo)WifiAPMode_Any_0000, true);
                SettingCategory category = SettingCategory.General;
                Int32 maximumCharacters = 24;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Wifi"
                                                  };

                return new CharacterLimitedDynamicSettingInfo(key, type, friendlyName, description, enableLink, category,
                                                              maximumCharacters, searchTerms);
            }
        }

        /// <summary>
        /// Builds the window-mode counterpart of CSMaxNumberOfReadings_Any_0000: Byte with 0 to 30,
        /// clamping off and a step of 1, in the WindowMode category.
        /// </summary>
        public IDynamicSettingInfo WPMaxNumberOfReadings_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.WPMaxNumberOfReadings;
                Type type = typeof(Byte);
                String friendlyName = @"A_WindowMaxNumReadings_255";
                String description = @"A_WindowMaxNumReadingsTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.WindowMode;
                Decimal minimum = 0;
                Decimal maximum = 30;
                Boolean clampValueToMinMax = false;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Window"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum, maximum,
                                                     clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Single value with lower bound 0, upper bound Decimal.MaxValue, clamping off and
        /// a step of 1, so the declared range excludes only negative values.
        /// </summary>
        public IDynamicSettingInfo SingleMMTSigma_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.SingleMMTSigma;
                Type type = typeof(Single);
                String friendlyName = @"A_SingleMMTSigma_255";
                String description = @"A_SingleMMTSigmaToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.WindowMode;
                Decimal minimum = 0;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = false;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Window"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum, maximum,
                                                     clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a threshold in the Latch category with unbounded decimal limits, clamping on and
        /// a 0.01 step. Because the bounds are decimal's own extremes, the range excludes nothing a
        /// decimal can hold; only the step and the Single storage constrain the value.
        /// </summary>
        public IDynamicSettingInfo AWave_Upper_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.AWaveUpperThreshold;
                Type type = typeof(Single);
                String friendlyName = @"A_AWaveUpper_255";
                String description = @"A_AWaveUpperTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                // A 0.01 step means ten steps add up to 0.1. The A, G and V thresholds and weights
                // all use this finer step, while the closing-speed limits use 0.1.
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "AWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the lower A threshold exactly like the upper one. The getters share no state, so
        /// these definitions impose no ordering between the upper and lower values.
        /// </summary>
        public IDynamicSettingInfo AWave_Lower_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.AWaveLowerThreshold;
                Type type = typeof(Single);
                String friendlyName = @"A_AWaveLower_255";
                String description = @"A_AWaveLowerTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "AWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in Latch. No A threshold or weight getter links to it, so those
        /// values stay defined whatever this flag holds.
        /// </summary>
        public IDynamicSettingInfo AWave_Enabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.AWaveEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_AWaveEnabled_255";
                String description = @"A_AWaveEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "AWave"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in Latch. Together with Enabled, Upper, Lower and Weight, it forms
        /// the five-setting A set that RegisterDefinedSets registers as one consecutive block.
        /// </summary>
        public IDynamicSettingInfo AWave_Inverted_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.AWaveInverted;
                Type type = typeof(Boolean);
                String friendlyName = @"A_AWaveInverted_255";
                String description = @"A_AWaveInvertedToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "AWave"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a weighting value with minimum 0, upper bound Decimal.MaxValue, clamping on and a
        /// 0.01 step. Negative weights lie outside the declared range, and zero is inside it.
        /// </summary>
        public IDynamicSettingInfo AWave_Weight_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.AWaveWeighting;
                Type type = typeof(Single);
                String friendlyName = @"A_AWaveWeight_255";
                String description = @"A_AWaveWeightToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = 0;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "AWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Matches AWave_Upper_Any_0000 except for the key, the label strings and the "GWave"
        /// search term. A change to threshold limits meant for all wave families has to be repeated
        /// in the A, G and V getters.
        /// </summary>
        public IDynamicSettingInfo GWave_Upper_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.GWaveUpperThreshold;
                Type type = typeof(Single);
                String friendlyName = @"A_GWaveUpper_255";
                String description = @"A_GWaveUpperTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "GWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the lower G threshold. Like its A counterpart, it is independent of
        /// GWave_Upper_Any_0000 and accepts any decimal.
        /// </summary>
        public IDynamicSettingInfo GWave_Lower_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.GWaveLowerThreshold;
                Type type = typeof(Single);
                String friendlyName = @"A_GWaveLower_255";
                String description = @"A_GWaveLowerTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "GWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in Latch tagged "GWave". RegisterDefinedSets registers the G block
        /// before the A block, although these getters are declared after the A ones.
        /// </summary>
        public IDynamicSettingInfo GWave_Enabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.GWaveEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_GWaveEnabled_255";
                String description = @"A_GWaveEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "GWave"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in Latch with no enable link. In these definitions its value is
        /// independent of GWave_Enabled_Any_0000.
        /// </summary>
        public IDynamicSettingInfo GWave_Inverted_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.GWaveInverted;
                Type type = typeof(Boolean);
                String friendlyName = @"A_GWaveInverted_255";
                String description = @"A_GWaveInvertedToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "GWave"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a weight with the same 0 lower bound, clamping and 0.01 step as
        /// AWave_Weight_Any_0000; only the key, labels and search term differ.
        /// </summary>
        public IDynamicSettingInfo GWave_Weight_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.GWaveWeighting;
                Type type = typeof(Single);
                String friendlyName = @"A_GWaveWeight_255";
                String description = @"A_GWaveWeightToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = 0;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "GWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the third copy of the threshold pattern, tagged "VWave". RegisterDefinedSets
        /// registers the V block last of the three wave families.
        /// </summary>
        public IDynamicSettingInfo VWave_Upper_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.VWaveUpperThreshold;
                Type type = typeof(Single);
                String friendlyName = @"A_VWaveUpper_255";
                String description = @"A_VWaveUpperToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "VWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the lower V threshold. Like the other lower thresholds, its range admits any
        /// decimal, and it shares nothing with VWave_Upper_Any_0000.
        /// </summary>
        public IDynamicSettingInfo VWave_Lower_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.VWaveLowerThreshold;
                Type type = typeof(Single);
                String friendlyName = @"A_VWaveLower_255";
                String description = @"A_VWaveLowerToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "VWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in Latch for the V set. No V value getter links to it.
        /// </summary>
        public IDynamicSettingInfo VWave_Enabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.VWaveEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_VWaveEnabled_255";
                String description = @"A_VWaveEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "VWave"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Boolean flag in Latch for the V set, with no enable link to
        /// VWave_Enabled_Any_0000.
        /// </summary>
        public IDynamicSettingInfo VWave_Inverted_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.VWaveInverted;
                Type type = typeof(Boolean);
                String friendlyName = @"A_VWaveInverted_255";
                String description = @"A_VWaveInvertedToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "VWave"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a weight whose 0 lower bound keeps it non-negative, in the same 0.01-step form as
        /// the A and G weights.
        /// </summary>
        public IDynamicSettingInfo VWave_Weight_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.VWaveWeighting;
                Type type = typeof(Single);
                String friendlyName = @"A_VWaveWeight_255";
                String description = @"A_VWaveWeightToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = 0;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "VWave"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Latch-category tolerance with minimum 0 and a 0.01 step. It is the only setting
        /// tagged "Tolerance" and is registered on its own after the three wave blocks.
        /// </summary>
        public IDynamicSettingInfo Latch_Score_Tolerance_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.LatchScoreTol;
                Type type = typeof(Single);
                String friendlyName = @"A_LatchScoreTol_255";
                String description = @"A_LatchScoreTolToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Latch;
                Decimal minimum = 0;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.01M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Tolerance"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory single-choice enumeration with seven labelled members named _25Hz
        /// through _1600Hz; each name doubles the number before it, 25, 50, 100 and so on up to
        /// 1600. It is one of three Factory enumerations registered together with AccelerationRange
        /// and GyroRange.
        /// </summary>
        public IDynamicSettingInfo InertialFrequency_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialFrequency;
                Type type = DataTypeEnum.ToType(DataType._ENUMTYPE);
                Type enumType = typeof(GyroAndAccelFrequencies);
                String friendlyName = @"A_InertialFrequency_255";
                String description = @"A_InertialFrequencyToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;

                // Like the other enumeration tables, this one uses index initialisation, so a
                // repeated member silently replaces the earlier label; the seven entries give
                // seven labelled choices.
                Dictionary<Enum, String> values = new Dictionary<Enum, string>
                {
                [GyroAndAccelFrequencies._25Hz] = @"A_25HTZ_20",
                [GyroAndAccelFrequencies._50Hz] = @"A_50HTZ_20",
                [GyroAndAccelFrequencies._100Hz] = @"A_100HTZ_20",
                [GyroAndAccelFrequencies._200Hz] = @"A_200HTZ_20",
                [GyroAndAccelFrequencies._400Hz] = @"A_400HTZ_20",
                [GyroAndAccelFrequencies._800Hz] = @"A_800HTZ_20",
                [GyroAndAccelFrequencies._1600Hz] = @"A_1600HZ_20"
                };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Frequency", "Inertial", "Gyro", "Accel"
                                                  };

                return new EnumerationDynamicSettingInfo(key, type, enumType, friendlyName, description, enableLink, category, values,
                                                         searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory enumeration of four members named _2G, _4G, _8G and _16G, each doubling
        /// the last by name. It is tagged with both "Accel" and "Acceleration", along with
        /// "Inertial", "Range" and "Factory".
        /// </summary>
        public IDynamicSettingInfo AccelerationRange_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.AccelerationRange;
                Type type = DataTypeEnum.ToType(DataType._ENUMTYPE);
                Type enumType = typeof(AccelerationRanges);
                String friendlyName = @"A_AccelerationRange_255";
                String description = @"A_AccelerationRangeToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;

                Dictionary<Enum, String> values = new Dictionary<Enum, string>
                {
                [AccelerationRanges._2G] = @"A_2GAccelRange_20",
                [AccelerationRanges._4G] = @"A_4GAccelRange_20",
                [AccelerationRanges._8G] = @"A_8GAccelRange_20",
                [AccelerationRanges._16G] = @"A_16GAccelRange_20"
                };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Acceleration", "Inertial", "Range", "Accel"
                                                  };

                return new EnumerationDynamicSettingInfo(key, type, enumType, friendlyName, description, enableLink, category, values,
                                                         searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory enumeration of three members named _125, _250 and _500, each doubling
        /// the last by name. It is tagged "Gyro", "Inertial", "Range" and "Factory".
        /// </summary>
        public IDynamicSettingInfo GyroRange_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.GyroRange;
                Type type = DataTypeEnum.ToType(DataType._ENUMTYPE);
                Type enumType = typeof(GyroRanges);
                String friendlyName = @"A_GyroRange_255";
                String description = @"A_GyroRangeToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;

                Dictionary<Enum, String> values = new Dictionary<Enum, String>
                {
                [GyroRanges._125] = @"A_125GyroRange_20",
                [GyroRanges._250] = @"A_250GyroRange_20",
                [GyroRanges._500] = @"A_500GyroRange_20"
                };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Gyro", "Inertial", "Range"
                                                  };

                return new EnumerationDynamicSettingInfo(key, type, enumType, friendlyName, description, enableLink, category, values,
                                                         searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory Boolean that no other setting links to, unlike WifiEnabled_Any_0000,
        /// which WifiAPMode_Any_0000 uses as its enable link.
        /// </summary>
        public IDynamicSettingInfo BlueToothEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.BluetoothEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_BluetoothEnabled_255";
                String description = @"A_BluetoothEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Factory Boolean at the root of the Wi-Fi link chain: WifiAPMode links to it,
        /// and SSid and Password link to WifiAPMode. It registers in the Factory group while those
        /// dependants register in PrimaryAndOffStaff, so the link spans both groups.
        /// </summary>
        public IDynamicSettingInfo WifiEnabled_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.WifiEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_WifiEnabled_255";
                String description = @"A_WifiEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory"
                                                  };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory counter stored as Single with lower bound 0, upper bound
        /// Decimal.MaxValue, clamping off and whole-number steps. Single holds consecutive whole
        /// numbers exactly only up to 16,777,216 (2^24); above that, neighbouring integers can no
        /// longer all be represented.
        /// </summary>
        public IDynamicSettingInfo UsageCounter_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.UsageCounter;
                Type type = typeof(Single);
                String friendlyName = @"A_UsageCounter_255";
                String description = @"A_UsageCounterToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = false;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum, maximum,
                                                     clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory text setting typed as plain String with a 255-character limit. By
        /// contrast, SSid and Password take their type from the ASCII data-type mapping and allow
        /// 24 characters.
        /// </summary>
        public IDynamicSettingInfo CodeEntered_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.CodeEntered;
                Type type = typeof(String);
                String friendlyName = @"A_CodeEntered_255";
                String description = @"A_CodeEnteredToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                // 255 is the widest character limit in this class, ten times more than the 24
                // allowed for SSID and password.
                Int32 maximumCharacters = 255;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory"
                                                  };

                return new CharacterLimitedDynamicSettingInfo(key, type, friendlyName, description, enableLink, category,
                                                              maximumCharacters, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory date setting typed as UnixTime32 as a DateTimeDynamicSettingInfo, which
        /// takes no range, step or unit arguments here.
        /// </summary>
        public IDynamicSettingInfo CalibrationDate_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.CalibrationDate;
                Type type = typeof(UnixTime32);
                String friendlyName = @"A_CalibrationDate_255";
                String description = @"A_CalibrationDateToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory"
                                                  };

                return new DateTimeDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory bit-flag setting over NextGenAllowableModes. Its type comes from the
        /// dedicated _NEXTGENALLOWABLEMODES mapping rather than the _ENUMTYPE mapping the
        /// single-choice enumerations use.
        /// </summary>
        public IDynamicSettingInfo AllowedModes_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.AllowableModes;
                Type type = DataTypeEnum.ToType(DataType._NEXTGENALLOWABLEMODES);
                Type enumType = typeof(NextGenAllowableModes);
                String friendlyName = @"A_AllowedModes_255";
                String description = @"A_AllowedModesToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;

                // The ClosingSpeed member reuses "A_SpeedColumnHeader_30", the same string
                // SpeedUnits_Any_0000 uses as its friendly name, so editing the text behind that
                // key changes both places.
                Dictionary<Enum, String> values = new Dictionary<Enum, String>
                {
                [NextGenAllowableModes.Plopping] = @"A_DevicePlopMode_255",
                [NextGenAllowableModes.ClosingSpeed] = @"A_SpeedColumnHeader_30",
                [NextGenAllowableModes.WindowMode] = @"A_DeviceWindowMode_255"
                };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory"
                                                  };

                return new BitFlagDynamicSettingInfo(key, type, enumType, friendlyName, description, enableLink, category, values,
                                                     searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory offset for one axis with bounds −100 to 100, clamping on and a 0.1
        /// step. The Y and Z getters repeat these numbers, which gives (100 − (−100)) × 10 + 1 =
        /// 2001 tenths per axis.
        /// </summary>
        public IDynamicSettingInfo Accel100GXOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.Accel100GAccelerometerXOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_100GXAccelOffset_30";
                String description = @"A_100GXAccelOffsetTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = -100;
                Decimal maximum = 100;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Accelerometer"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Y-axis offset with the same limits as the X offset, so a range change has to
        /// be made in all three axis getters.
        /// </summary>
        public IDynamicSettingInfo Accel100GYOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.Accel100GAccelerometerYOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_100GYAccelOffset_30";
                String description = @"A_100GYAccelOffsetTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = -100;
                Decimal maximum = 100;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Accelerometer"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Z-axis offset; as with X and Y, only the key and label strings set it apart.
        /// </summary>
        public IDynamicSettingInfo Accel100GZOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.Accel100GAccelerometerZOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_100GZAccelOffset_30";
                String description = @"A_100GZAccelOffsetTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = -100;
                Decimal maximum = 100;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Accelerometer"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the X-axis scale, registered with a trailing 6 to match its suffix. It shares its
        /// key with Accel100GScale_Any_0000, which registers without that number. The upper bound
        /// is Decimal.MaxValue.
        /// </summary>
        public IDynamicSettingInfo Accel100GXScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.Accel100GAccelerometerXSensitivityScale;
                Type type = typeof(Single);
                String friendlyName = @"A_100GXAccelScale_30";
                String description = @"A_100GXAccelScaleTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                // The positive minimum places zero and negative scales below the declared range.
                // At 0.000001 it is ten times the 0.0000001 minimum of the inertial gyro and
                // accelerometer scales, and the two families share no constant.
                Decimal minimum = 0.000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Accelerometer"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Y-axis scale with the same strictly positive minimum and 0.1 step as X,
        /// registered with a trailing 6.
        /// </summary>
        public IDynamicSettingInfo Accel100GYScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.Accel100GAccelerometerYSensitivityScale;
                Type type = typeof(Single);
                String friendlyName = @"A_100GYAccelScale_30";
                String description = @"A_100GYAccelScaleTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Accelerometer"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Z-axis scale, the third copy of the same limits; each axis getter must be
        /// edited separately.
        /// </summary>
        public IDynamicSettingInfo Accel100GZScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.Accel100GAccelerometerZSensitivityScale;
                Type type = typeof(Single);
                String friendlyName = @"A_100GZAccelScale_30";
                String description = @"A_100GZAccelScaleTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Accelerometer"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a gyro offset bounded −1000 to 1000 with clamping on and a 0.1 step, ten times
        /// the span of the 100G accelerometer offsets (−100 to 100).
        /// </summary>
        public IDynamicSettingInfo InertialGyroXOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialGyroXOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialGXOffset_30";
                String description = @"A_InertialGXOffsetTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = -1000;
                Decimal maximum = 1000;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Gyro", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Y-axis gyro offset with the same ±1000 limits and 0.1 step as X.
        /// </summary>
        public IDynamicSettingInfo InertialGyroYOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialGyroYOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialGYOffset_30";
                String description = @"A_InertialGYOffsetTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = -1000;
                Decimal maximum = 1000;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Gyro", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Z-axis gyro offset, identical to X and Y apart from the key and label
        /// strings.
        /// </summary>
        public IDynamicSettingInfo InertialGyroZOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialGyroZOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialGZOffset_30";
                String description = @"A_InertialGZOffsetTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = -1000;
                Decimal maximum = 1000;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Gyro", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the versioned gyro X scale, registered with a trailing 6. It shares its key with
        /// InertialGyroScale_Any_0000, which registers without that number, and its 0.0000001
        /// minimum keeps the scale strictly positive.
        /// </summary>
        public IDynamicSettingInfo InertialGyroXScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialGyroXScale;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialGXScale_30";
                String description = @"A_InertialGXScaleToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.0000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Gyro", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the versioned gyro Y scale with the same positive minimum and 0.1 step,
        /// registered with a trailing 6.
        /// </summary>
        public IDynamicSettingInfo InertialGyroYScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialGyroYScale;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialGYScale_30";
                String description = @"A_InertialGYScaleToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.0000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Gyro", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the versioned gyro Z scale, registered with a trailing 6 like X and Y.
        /// </summary>
        public IDynamicSettingInfo InertialGyroZScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialGyroZScale;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialGZScale_30";
                String description = @"A_InertialGZScaleTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.0000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Gyro", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds an accelerometer offset with unbounded decimal limits and a step of 1, unlike the
        /// gyro and 100G offsets, which have finite limits and a 0.1 step.
        /// </summary>
        public IDynamicSettingInfo InertialAccelXOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialAccelerometerXOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialAXOffset_30";
                String description = @"A_InertialAXOffsetToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Inertial", "Accel"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Y-axis accelerometer offset with the same unbounded limits and unit step as
        /// X.
        /// </summary>
        public IDynamicSettingInfo InertialAccelYOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialAccelerometerYOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialAYOffset_30";
                String description = @"A_InertialAYOffsetToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Inertial", "Accel"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the Z-axis accelerometer offset, matching X and Y apart from the key and label
        /// strings.
        /// </summary>
        public IDynamicSettingInfo InertialAccelZOffset_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialAccelerometerZOffset;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialAZOffset_30";
                String description = @"A_InertialAZOffsetToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = Decimal.MinValue;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Offset", "Inertial", "Accel"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the versioned accelerometer X scale, registered with a trailing 6. It shares the
        /// InertialAccelerometerXScale key with InertialAccelScale_Any_0000.
        /// </summary>
        public IDynamicSettingInfo InertialAccelXScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialAccelerometerXScale;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialAXScale_30";
                String description = @"A_InertialAXScaleToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.0000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Accel", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the versioned accelerometer Y scale with a strictly positive minimum of 0.0000001
        /// and a 0.1 step.
        /// </summary>
        public IDynamicSettingInfo InertialAccelYScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialAccelerometerYScale;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialAYScale_30";
                String description = @"A_InertialAYScaleToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.0000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Accel", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds the versioned accelerometer Z scale, registered with a trailing 6 like X and Y.
        /// </summary>
        public IDynamicSettingInfo InertialAccelZScale_Any_0006
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialAccelerometerZScale;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialAZScale_30";
                String description = @"A_InertialAZScaleToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.0000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Accel", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds an unversioned scale under the X-axis key
        /// Accel100GAccelerometerXSensitivityScale, the same key Accel100GXScale_Any_0006 uses. The
        /// two differ in label strings and in the number RegisterDefinedSets passes, and each
        /// getter must be edited separately.
        /// </summary>
        public IDynamicSettingInfo Accel100GScale_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.Accel100GAccelerometerXSensitivityScale;
                Type type = typeof(Single);
                String friendlyName = @"A_100GAccelScale_30";
                String description = @"A_100GAccelScaleTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Accelerometer"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds an unversioned gyro scale under the InertialGyroXScale key shared with
        /// InertialGyroXScale_Any_0006, with the same limits and step but its own label strings.
        /// </summary>
        public IDynamicSettingInfo InertialGyroScale_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialGyroXScale;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialGScale_30";
                String description = @"A_InertialGScaleTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.0000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Gyro", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds an unversioned accelerometer scale under the InertialAccelerometerXScale key
        /// shared with InertialAccelXScale_Any_0006, with the same limits and step but its own
        /// label strings.
        /// </summary>
        public IDynamicSettingInfo InertialAccelScale_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.InertialAccelerometerXScale;
                Type type = typeof(Single);
                String friendlyName = @"A_InertialAScale_30";
                String description = @"A_InertialAScaleTooltip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0.0000001M;
                Decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = true;
                Decimal changeStepSize = 0.1M;

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory", "Scale", "Accel", "Inertial"
                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum,
                                                     maximum, clampValueToMinMax, changeStepSize, searchTerms);
            }
        }

        /// <summary>
        /// Builds a Factory number stored as the UINT16 mapping. 65535 is 2^16 − 1, the largest
        /// value 16 unsigned bits hold, so the range 0 to 65535 covers the whole type with nothing
        /// above it.
        /// </summary>
        public IDynamicSettingInfo SerialNumber_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.SerialNumber;
                Type type = DataTypeEnum.ToType(DataType._UINT16TYPE);
                String friendlyName = @"A_SerialNumber_255";
                String description = @"A_SerialNumberToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                Decimal minimum = 0;
                Decimal maximum = 65535;
                Boolean clampValueToMinMax = false;
                Decimal changeStepSize = 1;

                // The trailing comma after "Factory" is legal in a C# array initializer and adds
                // no element, so the array holds exactly one term.
                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Factory",

                                                  };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum, maximum,
                                                     clampValueToMinMax, changeStepSize, searchTerms);
            }
        }



        /// <summary>
        /// Builds a Factory numeric setting stored as the UINT8 mapping, with the full decimal
        /// range as bounds, clamping off and a step of 1. It shares the "Manual Record" search term
        /// with ManualRecordMode_Any_0000.
        /// </summary>
        public IDynamicSettingInfo ManualRecordBuffer_Any_0000
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.ManualRecordBuffer;
                Type type = DataTypeEnum.ToType(DataType._UINT8TYPE);
                String friendlyName = @"A_ManualRecordBuffer_255";
                String description = @"A_ManualRecordBufferToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.Factory;
                decimal minimum = Decimal.MinValue;
                decimal maximum = Decimal.MaxValue;
                Boolean clampValueToMinMax = false;
                Decimal changeStepSize = 1;

                IEnumerable<String> searchTerms = new String[]
                                    {
                                        "Factory", "Manual Record"
                                    };

                return new NumericDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, minimum, maximum,
                                                     clampValueToMinMax, changeStepSize, searchTerms);
            }
        }
        /// <summary>
        /// Builds a text setting limited by width rather than character count: each listed
        /// character has a width entry, and the maximum width passed is 140. It is registered with
        /// a trailing 5 to match its suffix.
        /// </summary>
        public IDynamicSettingInfo ProfileDisplayName_Any_0005
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.ProfileDisplayName;
                Type type = DataTypeEnum.ToType(DataType._ASCIITYPE);
                String friendlyName = @"A_ProfileDisplayName_255";
                String description = @"A_ProfileDisplayNameToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;
                // The limit is an Int32 used together with the table below, in contrast to the
                // plain character counts that SSid and CodeEntered pass.
                Int32 maximumWidth = 140;
                // The pattern is anchored at both ends with a * quantifier, so it accepts the
                // empty string and any run of uppercase A–Z, underscore and digits. "PROFILE_1"
                // matches, while "Profile 1" fails on its lowercase letters and its space, because
                // .NET regex matching is case-sensitive by default.
                String validationPattern = @"^[A-Z_0-9]*$";
                // CharacterCasing is the WPF enum from System.Windows.Controls, also used by
                // TextBox. Upper pairs with the pattern, which admits no lowercase letters.
                CharacterCasing casing = CharacterCasing.Upper;
                // The table uses Add-style initializer entries, so a duplicated character throws
                // ArgumentException each time this getter runs, including during
                // RegisterDefinedSets. Among the letters, widths range from 4 for 'I' to 35 for
                // 'W', and '@' is the largest entry at 45.
                Dictionary<Char, Int32> characterWidth = new Dictionary<char, int>
                                                         {
                                                             { '0', 19 },
                                                             { '1', 8 },
                                                             { '2', 17 },
                                                             { '3', 17 },
                                                             { '4', 21 },
                                                             { '5', 17 },
                                                             { '6', 18 },
                                                             { '7', 20 },
                                                             { '8', 17 },
                                                             { '9', 19 },
                                                             { 'A', 24 },
                                                             { 'B', 15 },
                                                             { 'C', 20 },
                                                             { 'D', 19 },
                                                             { 'E', 13 },
                                                             { 'F', 13 },
                                                             { 'G', 25 },
                                                             { 'H', 19 },
                                                             { 'I', 4 },
                                                             { 'J', 12 },
                                                             { 'K', 19 },
                                                             { 'L', 12 },
                                                             { 'M', 30 },
                                                             { 'N', 22 },
                                                             { 'O', 26 },
                                                             { 'P', 15 },
                                                             { 'Q', 26 },
                                                             { 'R', 16 },
                                                             { 'S', 16 },
                                                             { 'T', 16 },
                                                             { 'U', 19 },
                                                             { 'V', 24 },
                                                             { 'W', 35 },
                                                             { 'X', 20 },
                                                             { 'Y', 22 },
                                                             { 'Z', 19 },
                                                             { ':', 12 },
                                                             { ';', 17 },
                                                             { '<', 29 },
                                                             { '=', 29 },
                                                             { '>', 29 },
                                                             { '?', 29 },
                                                             { '@', 45 },
                                                         };

                IEnumerable<String> searchTerms = new String[]
                                                  {
                                                      "Profile", "Name", "Display"
                                                  };

                return new PixelWidthLimitedDynamicSettingInfo(key, type, friendlyName, description, enableLink, category,
                                                               maximumWidth, validationPattern, casing, characterWidth,
                                                               searchTerms);
            }
        }


        /// <summary>
        /// Builds a General Boolean registered with a trailing 7 to match its suffix. Its "Window"
        /// search term is also used by the window-mode settings, so that term is not limited to the
        /// WindowMode category.
        /// </summary>
        public IDynamicSettingInfo FramelessWindowEnabled_Any_0007
        {
            get
            {
                DynamicSettingInfo.Key key = DynamicSettingInfo.Key.FramelessWindowEnabled;
                Type type = typeof(Boolean);
                String friendlyName = @"A_FramelessWindowEnabled_255";
                String description = @"A_FramelessWindowEnabledToolTip_255";
                LinkedIsEnabled? enableLink = null;
                SettingCategory category = SettingCategory.General;

                IEnumerable<String> searchTerms = new String[]
                    {
                        "Window",
                        "Frame"
                    };

                return new BooleanDynamicSettingInfo(key, type, friendlyName, description, enableLink, category, searchTerms);
            }

        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Reads each registered property once and passes the fresh info to the static
        /// DefinedDynamicSettings.Register with a group. Every Factory-category setting goes to
        /// DynamicSettingGroup.Factory and every other category to PrimaryAndOffStaff, a pairing a
        /// new setting should keep. A getter that throws here, for example on a failed cast or a
        /// duplicate Add key, stops registration part way through the list.
        /// </summary>
        public void RegisterDefinedSets()
        {
            // The unit choices are registered first. Settings further down that embed a unit
            // choice build their own copies instead of using these registered objects.
            DefinedDynamicSettings.Register(SpeedUnits_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(DisplacementUnit_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(ActivaDoor_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(ManualRecordMode_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(DeviceSleepTimer_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(DeepSleepMode_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(LogToSD_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(MeasurementAngle_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(MeasurementAngleEnabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            // SSid and Password register before WifiAPMode, and WifiAPMode well before WifiEnabled
            // in the Factory block. The links do not depend on this order, because each getter
            // builds its linked setting itself rather than looking it up.
            DefinedDynamicSettings.Register(SSid_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(WifiAPMode_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(Password_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(MessageMode_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(SpeedAngle_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(VerticalHingeGeometry_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            // WindowTolerances reads both unit getters while it is built, so this one call also
            // constructs a SpeedUnits info and a DisplacementUnit info besides the ones registered
            // above.
            DefinedDynamicSettings.Register(WindowTolerances_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(WPMaxNumberOfReadings_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(SingleMMTSigma_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(WindowModeEnabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(WindowModeEngineering_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(WindowRadius_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(CSClosingSpeedModeEnabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSDoorRadius_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            // CSLowerTolerance, CSUpperTolerance, CSUpperWarning, CSLowerWarning and
            // CSGapTolerance each build their own SpeedUnits info. Together with WindowTolerances
            // and the direct registration, one pass builds seven separate SpeedUnits objects, and
            // none of them are shared.
            DefinedDynamicSettings.Register(CSLowerTolerance_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSUpperTolerance_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSLowerTolEnabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSUpperTolEnabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSUpperWarning_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSLowerWarning_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSUpperWarningEnabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSLowerWarningEnabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSGapTolerance_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSGapModeEnabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(CSMaxNumberOfReadings_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            // The wave blocks register in G, A, V order, each as Upper, Lower, Enabled, Inverted
            // and Weight, while their getters are declared in A, G, V order.
            DefinedDynamicSettings.Register(GWave_Upper_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(GWave_Lower_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(GWave_Enabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(GWave_Inverted_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(GWave_Weight_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(AWave_Upper_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(AWave_Lower_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(AWave_Enabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(AWave_Inverted_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(AWave_Weight_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(VWave_Upper_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(VWave_Lower_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(VWave_Enabled_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(VWave_Inverted_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);
            DefinedDynamicSettings.Register(VWave_Weight_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            DefinedDynamicSettings.Register(Latch_Score_Tolerance_Any_0000, DynamicSettingGroup.PrimaryAndOffStaff);

            // The Factory block starts here. From this call on, every registration uses
            // DynamicSettingGroup.Factory except ProfileDisplayName and FramelessWindowEnabled
            // near the end.
            DefinedDynamicSettings.Register(InertialAccelXOffset_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(InertialAccelYOffset_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(InertialAccelZOffset_Any_0000, DynamicSettingGroup.Factory);

            DefinedDynamicSettings.Register(InertialFrequency_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(AccelerationRange_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(GyroRange_Any_0000, DynamicSettingGroup.Factory);

            DefinedDynamicSettings.Register(BlueToothEnabled_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(WifiEnabled_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(UsageCounter_Any_0000, DynamicSettingGroup.Factory);

            DefinedDynamicSettings.Register(CodeEntered_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(CalibrationDate_Any_0000, DynamicSettingGroup.Factory);
            
            DefinedDynamicSettings.Register(AllowedModes_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(Accel100GXOffset_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(Accel100GYOffset_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(Accel100GZOffset_Any_0000, DynamicSettingGroup.Factory);

            // Accel100GScale, InertialGyroScale and InertialAccelScale register here through the
            // short call. The X-axis getters that share their keys register below with a trailing
            // 6, so each of those three keys is registered twice with different arguments.
            DefinedDynamicSettings.Register(Accel100GScale_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(InertialGyroXOffset_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(InertialGyroYOffset_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(InertialGyroZOffset_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(InertialGyroScale_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(InertialAccelScale_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(SerialNumber_Any_0000, DynamicSettingGroup.Factory);
            DefinedDynamicSettings.Register(ManualRecordBuffer_Any_0000, DynamicSettingGroup.Factory);

            // From here each call passes null and a trailing number that matches the property's
            // name suffix: 5 once, 6 nine times and 7 once. Earlier calls use the two-argument
            // form, so a new versioned setting should keep its suffix and number in step.
            DefinedDynamicSettings.Register(ProfileDisplayName_Any_0005, DynamicSettingGroup.PrimaryAndOffStaff, null, 5);
            DefinedDynamicSettings.Register(InertialGyroXScale_Any_0006, DynamicSettingGroup.Factory, null, 6);
            DefinedDynamicSettings.Register(InertialGyroYScale_Any_0006, DynamicSettingGroup.Factory, null, 6);
            DefinedDynamicSettings.Register(InertialGyroZScale_Any_0006, DynamicSettingGroup.Factory, null, 6);

            DefinedDynamicSettings.Register(InertialAccelXScale_Any_0006, DynamicSettingGroup.Factory, null, 6);
            DefinedDynamicSettings.Register(InertialAccelYScale_Any_0006, DynamicSettingGroup.Factory, null, 6);
            DefinedDynamicSettings.Register(InertialAccelZScale_Any_0006, DynamicSettingGroup.Factory, null, 6);
            DefinedDynamicSettings.Register(Accel100GXScale_Any_0006, DynamicSettingGroup.Factory, null, 6);
            DefinedDynamicSettings.Register(Accel100GYScale_Any_0006, DynamicSettingGroup.Factory, null, 6);
            DefinedDynamicSettings.Register(Accel100GZScale_Any_0006, DynamicSettingGroup.Factory, null, 6);

            // This is the only call with a trailing 7, matching the _0007 suffix. It registers in
            // PrimaryAndOffStaff like the other General-category settings.
            DefinedDynamicSettings.Register(FramelessWindowEnabled_Any_0007, DynamicSettingGroup.PrimaryAndOffStaff, null, 7);
        }

        #endregion
    }
}
