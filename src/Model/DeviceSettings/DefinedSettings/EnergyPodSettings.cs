/*
 * Defines the device settings for the ENP3 device type as static setting-info objects and hands
 * them to the shared registry. Each info carries a unique key, a value type, localization keys for
 * its name and tooltip, a category, search tags, and for numbers a range, step and default unit.
 * Lambdas link infos to each other and to SpeedPodSettings and GenericSettings, so one setting can
 * decide whether another is enabled, inert, or what its minimum and maximum may be.
 * RegisterDefinedSets registers each public info here exactly once, together with a group,
 * DeviceType.ENP3 and, for most of them, a trailing number.
 */
#pragma warning disable IDE0060 // Remove unused parameter - Many settings have a parameter that is not always used that is shared with other setting definitions
namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    using System;
    using System.Collections.Generic;
    using MyPod.Enums;
    using MyPod.Model.DeviceSettings.SettingInfos;
    using EZMetrology.EZAnything.Data;
    using EZMetrology.EZAnything.Data.Models.EZDevice;
    using EZMetrology.EZAnything.Data.DynamicSettings;
    using EZMetrology.EZAnything.Utils;
    using EZMetrology.Enums;
    using static EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo;

    /// <summary>
    /// Each field is static and built by an initializer, and C# runs these initializers in textual
    /// order. Links written as lambdas, such as the upper tolerance pointing at the lower tolerance
    /// declared below it, are read only when invoked, so forward references are fine.
    /// CommonPushToleranceEnabledLinkedIsInert is different: the four push enabled toggles read the
    /// field directly rather than through a lambda. It must therefore stay above them, or they
    /// would capture null. The trailing number given at registration is 30 for fields ending in
    /// _0030 and 35 for those ending in _0035.
    /// </summary>
    internal class EnergyPodSettings : IDefineDynamicSettings
    {
        /// <summary>
        ///  Gets or sets the EnergyModeEnabled_EnergyPod_0030.
        ///  Determines if Energy mode is enabled.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyModeEnabled_EnergyPod_0030 = new(
            Key.EnergyModeEnabled_Any_0000,
            typeof(bool),
            "EnergyModeEnabled_255",
            "EnergyModeEnabledTooltip_255",
            category: SettingCategory.General,
            tags: new[] { "Energy" });

        /// <summary>
        ///  Gets or sets the EnergyUncertainityEnabled_EnergyPod_0030.
        ///  Determines if Energy uncertainity is enabled.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyUncertainityEnabled_EnergyPod_0030 = new(
            Key.EnergyUncertainityEnabled_EnergyPod_0010,
            typeof(bool),
            "A_EnergyUncertainityEnabled_255",
            "A_EnergyUncertainityEnabledToolTip_255",
            category: SettingCategory.General,
            tags: new[] { "Energy", "Uncertainity" });

        /// <summary>
        ///  Gets or sets the EnergyUncertainity_EnergyPod_0030.
        ///  Digital Indicator Uncertainity used in Energy mode by the device.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo EnergyUncertainity_EnergyPod_0030 = new(
               Key.EnergyUncertainity_EnergyPod_0020,
               typeof(float),
               "A_DSUncertainityEnabled_20",
               "A_EnergyUncertainityToolTip_255",
               isEnabledInfo: new LinkedIsEnabled(() => EnergyUncertainityEnabled_EnergyPod_0030),
               isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030),
               category: SettingCategory.General,
               numericInfo: new NumericInfo
               {
                   MinValue = decimal.Zero,
                   MaxValue = new decimal(10000),
                   AllowDecimal = true,
                   IsPlusMinus = true,
                   IncrementValue = (decimal)0.01,
               },
               unitizedInfo: new UnitizedInfo
               {
                   BaseUnit = EnergyUnitsOfMeasurement.Joules,
                   BaseUnitLocalizationKey = "A_Joules_20",
                   BaseUnitAllowedDecimalPlaces = 2,
               },
               tags: new[] { "Door Angle", "Uncertainity" });

        /// <summary>
        ///  Gets or sets the EnergyUpperToleranceEnabled_EnergyPod_0030.
        ///  Determines if Energy Upper Tolerance is enabled.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyUpperToleranceEnabled_EnergyPod_0030 = new(
            Key.EnergyUpperToleranceEnabled_EnergyPod_0030,
            typeof(bool),
            "A_CsUpperTol_255",
            "A_EnergyUpperToeranceEnabledTooltip_255",
            isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030),
            category: SettingCategory.General,
            tags: new[] { "Energy Upper tolerance", "Tolerance" });

        /// <summary>
        ///  Gets or sets the EnergyUpperTolerance_EnergyPod_0030.
        ///  Maximum tolerance magnitude for Energy upper tolerance.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo EnergyUpperTolerance_EnergyPod_0030 = new(
            Key.EnergyUpperTolerance_EnergyPod_0030,
            typeof(float),
            "A_CsUpperTol_255",
            "A_ENUpperTolToolTip_255",
            isEnabledInfo: new LinkedIsEnabled(() => EnergyUpperToleranceEnabled_EnergyPod_0030),
            linkedMinLimit: new[] { new LinkedMinLimit(() => EnergyLowerTolerance_EnergyPod_0030) },
            category: SettingCategory.General,
            minValue: decimal.Zero,
            maxValue: new decimal(10000),
            allowDecimal: true,
            incrementValue: (decimal)0.01,
            isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030),
            defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
            tags: new[] { "Energy Upper tolerance", "Tolerance" });

        /// <summary>
        ///  Gets or sets the EnergyLowerToleranceEnabled_EnergyPod_0030.
        ///  Determines if Energy Lower Tolerance is enabled.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyLowerToleranceEnabled_EnergyPod_0030 = new(
            Key.EnergyLowerToleranceEnabled_EnergyPod_0030,
            typeof(bool),
            "A_CsLowerTolEnabled_255",
            "A_EnergyLowerToeranceEnabledTooltip_255",
            isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030),
            category: SettingCategory.General,
            tags: new[] { "Energy Lower tolerance", "Tolerance Enabled" });

        /// <summary>
        ///  Gets or sets the EnergyLowerTolerance_EnergyPod_0030.
        ///  Minimum force required to beging tolerance in Energy mode.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo EnergyLowerTolerance_EnergyPod_0030 = new(
            Key.EnergyLowerTolerance_EnergyPod_0030,
            typeof(float),
            "A_DoorAngleLowerTolerance_20",
            "A_ENLowerTolToolTip_255",
            isEnabledInfo: new LinkedIsEnabled(() => EnergyLowerToleranceEnabled_EnergyPod_0030),
            linkedMaxLimit: new[] { new LinkedMaxLimit(() => EnergyUpperTolerance_EnergyPod_0030) },
            category: SettingCategory.General,
            minValue: decimal.Zero,
            maxValue: new decimal(10000),
            allowDecimal: true,
            incrementValue: (decimal)0.01,
            isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030),
            defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
            tags: new[] { "Door Angle", "Tolerance", "Lower Tolerance" });

        /// <summary>
        ///  Gets or sets the EnergySelfClosingLimit_EnergyPod_0030.
        ///  Energy self-closing limit that the energy pod checks against throughout a test.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo EnergySelfClosingLimit_EnergyPod_0030 = new(
            Key.EnergySelfClosingLimit_EnergyPod_0030,
            typeof(float),
            "A_SelfClosingLimit_20",
            "A_SelfClosingLimitToolTip_255",
            category: SettingCategory.General,
            minValue: decimal.Zero,
            maxValue: new decimal(9999),
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
            tags: new[] { "Door Energy" });

        /// <summary>
        ///  Gets or sets the ENGapTolerance_EnergyPod_0030.
        ///  Gap the closing speed measurement should use before assuming the door is closed and ignoring
        ///  the lingering acceleration.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo ENGapTolerance_EnergyPod_0030 = new(
            Key.ENGapTolerance_EnergyPod_0030,
            typeof(float),
            "A_GapTolerance_20",
            "A_CsGapToleranceToolTip_255",
            linkedRadius: new(() => SpeedPodSettings.CSDoorRadius_Any_0000, new decimal(1000)),
            category: SettingCategory.ClosingSpeedMode,
            minValue: decimal.Zero,
            maxValue: new decimal(1000),
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
            tags: new[] { "Closing Speed" });

        /// <summary>
        ///  Gets or sets the EnergyModeEnabled_EnergyPod_0035.
        ///  Determines if Energy mode is enabled.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyModeEnabled_EnergyPod_0035 = new(
            Key.EnergyModeEnabled_EnergyPod_0035,
            typeof(bool),
            "EnergyModeEnabled_255",
            "EnergyModeEnabledTooltip_255",
            category: SettingCategory.General,
            tags: new[] { "Energy" });

        /// <summary>
        ///  Gets or sets the EnergyUncertainityEnabled_EnergyPod_0035.
        ///  Determines if Energy uncertainity is enabled.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyUncertainityEnabled_EnergyPod_0035 = new(
            Key.EnergyUncertainityEnabled_EnergyPod_0035,
            typeof(bool),
            "A_EnergyUncertainityEnabled_255",
            "A_EnergyUncertainityEnabledToolTip_255",
            category: SettingCategory.General,
            tags: new[] { "Energy", "Uncertainity" });

        /// <summary>
        ///  Gets or sets the EnergyUncertainity_EnergyPod_0035.
        ///  Digital Indicator Uncertainity used in Energy mode by the device.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo EnergyUncertainity_EnergyPod_0035 = new(
               Key.EnergyUncertainity_EnergyPod_0035,
               typeof(float),
               "A_DSUncertainityEnabled_20",
               "A_EnergyUncertainityToolTip_255",
               isEnabledInfo: new LinkedIsEnabled(() => EnergyUncertainityEnabled_EnergyPod_0035),
               isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035),
               category: SettingCategory.General,
               numericInfo: new NumericInfo
               {
                   MinValue = decimal.Zero,
                   MaxValue = new decimal(10000),
                   AllowDecimal = true,
                   IsPlusMinus = true,
                   IncrementValue = (decimal)0.1,
               },
               unitizedInfo: new UnitizedInfo
               {
                   BaseUnit = EnergyUnitsOfMeasurement.Joules,
                   BaseUnitLocalizationKey = "A_Joules_20",
                   BaseUnitAllowedDecimalPlaces = 2,
               },
               tags: new[] { "Door Angle", "Uncertainity" });

        /// <summary>
        ///  Gets or sets the EnergyUpperToleranceEnabled_EnergyPod_0035.
        ///  Determines if Energy Upper Tolerance is enabled.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyUpperToleranceEnabled_EnergyPod_0035 = new(
            Key.EnergyUpperToleranceEnabled_EnergyPod_0035,
            typeof(bool),
            "A_CsUpperTolEnabled_255",
            "A_EnergyUpperToeranceEnabledTooltip_255",
            isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035),
            category: SettingCategory.General,
            tags: new[] { "Energy Upper tolerance", "Tolerance" });

        /// <summary>
        ///  Gets or sets the EnergyUpperTolerance_EnergyPod_0035.
        ///  Maximum tolerance magnitude for Energy upper tolerance.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo EnergyUpperTolerance_EnergyPod_0035 = new(
            Key.EnergyUpperTolerance_EnergyPod_0040,
            typeof(float),
            "A_CsUpperTol_255",
            "A_ENUpperTolToolTip_255",
            isEnabledInfo: new LinkedIsEnabled(() => EnergyUpperToleranceEnabled_EnergyPod_0035),
            linkedMinLimit: new[] { new LinkedMinLimit(() => EnergyLowerTolerance_EnergyPod_0035) },
            category: SettingCategory.General,
            minValue: decimal.Zero,
            maxValue: new decimal(10000),
            allowDecimal: true,
            incrementValue: (decimal)0.01,
            isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035),
            defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
            tags: new[] { "Energy Upper tolerance", "Tolerance" });

        /// <summary>
        ///  Gets or sets the EnergyLowerToleranceEnabled_EnergyPod_0035.
        ///  Determines if Energy Lower Tolerance is enabled.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyLowerToleranceEnabled_EnergyPod_0035 = new(
            Key.EnergyLowerToleranceEnabled_EnergyPod_0050,
            typeof(bool),
            "A_CsLowerTolEnabled_255",
            "A_EnergyLowerToeranceEnabledTooltip_255",
            isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035),
            category: SettingCategory.General,
            tags: new[] { "Energy Lower tolerance", "Tolerance Enabled" });

        /// <summary>
        ///  Gets or sets the EnergyLowerTolerance_EnergyPod_0035.
        ///  Minimum force required to beging tolerance in Energy mode.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo EnergyLowerTolerance_EnergyPod_0035 = new(
            Key.EnergyLowerTolerance_EnergyPod_0060,
            typeof(float),
            "A_DoorAngleLowerTolerance_20",
            "A_ENLowerTolToolTip_255",
            isEnabledInfo: new LinkedIsEnabled(() => EnergyLowerToleranceEnabled_EnergyPod_0035),
            linkedMaxLimit: new[] { new LinkedMaxLimit(() => EnergyUpperTolerance_EnergyPod_0035) },
            category: SettingCategory.General,
            minValue: decimal.Zero,
            maxValue: new decimal(10000),
            allowDecimal: true,
            incrementValue: (decimal)0.01,
            isInertInfo: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035),
            defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
            tags: new[] { "Door Angle", "Tolerance", "Lower Tolerance" });

        /// <summary>
        ///  Gets or sets the EnergySelfClosingLimit_EnergyPod_0035.
        ///  Energy self-closing limit that the energy pod checks against throughout a test.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo EnergySelfClosingLimit_EnergyPod_0035 = new(
            Key.EnergySelfClosingLimit_EnergyPod_0070,
            typeof(float),
            "A_SelfClosingLimit_20",
            "A_SelfClosingLimitToolTip_255",
            category: SettingCategory.General,
            minValue: decimal.Zero,
            maxValue: new decimal(9999),
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
            tags: new[] { "Door Energy" });

        /// <summary>
        ///  Gets or sets the ENGapTolerance_EnergyPod_0035.
        ///  Gap the closing speed measurement should use before assuming the door is closed and ignoring
        ///  the lingering acceleration.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo ENGapTolerance_EnergyPod_0035 = new(
            Key.ENGapTolerance_EnergyPod_0080,
            typeof(float),
            "A_GapTolerance_20",
            "A_CsGapToleranceToolTip_255",
            linkedRadius: new(() => SpeedPodSettings.CSDoorRadius_Any_0000, new decimal(1000)),
            category: SettingCategory.ClosingSpeedMode,
            minValue: decimal.Zero,
            maxValue: new decimal(1000),
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
            tags: new[] { "Closing Speed" });

        /// <summary>
        ///  Gets or sets the PushModeEnabled_EnergyPod_0035.
        /// </summary>
        public static BooleanDynamicSettingInfo PushModeEnabled_EnergyPod_0035 = new(
            Key.PushModeEnabled_EnergyPod_0030,
            typeof(bool),
            "A_PushEnabled_255",
            "A_PushEnabledTooltip_255",
            new LinkedIsEnabled(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
            new LinkedIsInert(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
            category: SettingCategory.Push,
            tags: new[] { "Push", "Force", "Latch Analysis Module" });

        /// <summary>
        ///  Gets or sets the PushMode_EnergyPod_0030.
        /// </summary>
        public static EnumerationDynamicSettingInfo PushMode_EnergyPod_0030 = new(
            uniqueKey: Key.PushMode_Any_0000,
            dataType: DataTypeEnum.ToType(DataType.Enumeration),
            enumType: typeof(ForceMode),
            localizedNameKey: "A_PushMode_255",
            localizedTooltipKey: "A_PushModeToolTip_255",
            isEnabledInfo: new LinkedIsEnabled(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
            category: SettingCategory.Push,
            localizedKeyMap: new Dictionary<Enum, string>
            {
                { ForceMode.Lowest, "A_ForceTypePushLabel_255" },
                { ForceMode.Highest, "A_ForceTypeEndLabel_255" },
            },
            tags: new[] { "Force", "Push" });

        /// <summary>
        ///  Gets the PushMeasurementMetric_EnergyPod_0030.
        ///  Method used to measure the door push energy and determine it against the energy measurement.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo PushMeasurementMetric_EnergyPod_0030 =
            new(
                new KnownInfo
                {
                    UniqueKey = DynamicSettingInfo.Key.PushMeasurementMetric_EnergyPod_0010,
                    DataType = DataTypeEnum.ToType(DataType.Enumeration),
                    LocalizedNameKey = "A_ForceMetricType_255",
                    LocalizedTooltipKey = "A_ForceMetricToolTip_255",

                    // This setting should be enabled if the operation mode is not Spot, however, by default,
                    // when the setting is created, GetIsEnabled will always return false as the value of a blank KnownDynamicSetting is 0
                    // and 0 does not mean the setting is disabled. To combat this, do NOT set LinkedIsInert for this Knowninfo.
                    LinkedIsEnabled = new()
                    {
                        GetLinkedSettingInfo = () => GenericSettings.OperationMode_Any_0014,
                        GetIsEnabled = setting =>
                        {
                            // Enum.ToObject does not check that the number names a defined member.
                            // A stored integer with no matching OperationMode still matches this
                            // pattern, goes to the default branch and returns true. For example, a
                            // value past the last named mode leaves the metric enabled.
                            if (Enum.ToObject(typeof(OperationMode), setting.Value) is OperationMode operationMode)
                            {
                                // The metric is switched off only for the three modes listed here;
                                // any other mode enables it. For example, Spot gives false and
                                // Average gives true.
                                switch (operationMode)
                                {
                                    // Spot shares the false result with the two speed modes below,
                                    // so the push metric is disabled in all three.
                                    case OperationMode.Spot:
                                    // SpeedRecorder disables the metric here, but the shared inert
                                    // rule for the push tolerance toggles does not list it. In
                                    // SpeedRecorder mode the metric is disabled while those
                                    // toggles are not made inert by that rule.
                                    case OperationMode.SpeedRecorder:
                                    // SpeedGraph is disabled both here and in the shared push
                                    // tolerance inert rule.
                                    case OperationMode.SpeedGraph:
                                        // False here is the not-enabled answer. This differs from
                                        // the inert answer, which the comment above deliberately
                                        // avoids setting for this info.
                                        return false;

                                    // Every remaining mode, named or not, counts as one where the
                                    // push metric applies.
                                    default:
                                        // True keeps the metric selectable, for example in Average
                                        // mode.
                                        return true;
                                }
                            }

                            // This runs only when the linked value does not yield an
                            // OperationMode. The result is true, so an unreadable mode leaves the
                            // metric enabled rather than hiding it.
                            return true;
                        },
                    },
                    Category = SettingCategory.Push,
                    Tags = new[] { "Push", "Force", "Measurement Metric" },
                },
                new EnumerationInfo
                {
                    Type = typeof(ForceMetric),
                    LocalizedKeyMap = new Dictionary<Enum, string>
                    {
                        { ForceMetric.Highest, "A_ForceMetricHighestLabel_255" },
                        { ForceMetric.Lowest, "A_ForceMetricLowestLabel_255" },
                        { ForceMetric.Average, "A_ForceMetricAvgLabel_255" },
                        { ForceMetric.Median, "A_ForceMetricMedianLabel_255" },
                    },
                });

        /// <summary>
        ///  Gets or sets the PushUpperTolerance_EnergyPod_0030.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo PushUpperTolerance_EnergyPod_0030 = new(
            Key.PushUpperTolerance_EnergyPod_0030,
            typeof(float),
            "A_PushUpperTol_255",
            "A_PushUpperTolToolTip_255",
            new LinkedIsEnabled(() => PushUpperTolEnabled_EnergyPod_0030),
            linkedMinLimit: new[] { new LinkedMinLimit(() => PushUpperWarning_EnergyPod_0030) },
            category: SettingCategory.Push,
            minValue: decimal.Zero,
            maxValue: new decimal(9999),
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            linkedUnit: new(() => ForceUnit_EnergyPod_0030),
            defaultItem: new ValueTuple<Enum, string, int>(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
            tags: new[] { "Push", "Force", "Upper", "Tolerance" });

        /// <summary>
        ///  Gets or sets the PushLowerTolerance_EnergyPod_0030.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo PushLowerTolerance_EnergyPod_0030 = new(
            Key.PushLowerTolerance_EnergyPod_0030,
            typeof(float),
            "A_PushLowerTol_255",
            "A_PushLowerTolToolTip_255",
            new LinkedIsEnabled(() => PushLowerTolEnabled_EnergyPod_0030),
            linkedMaxLimit: new[] { new LinkedMaxLimit(() => PushLowerWarning_EnergyPod_0030), new LinkedMaxLimit(() => PushUpperTolerance_EnergyPod_0030) },
            category: SettingCategory.Push,
            minValue: decimal.Zero,
            maxValue: new decimal(9999),
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            linkedUnit: new(() => ForceUnit_EnergyPod_0030),
            defaultItem: new ValueTuple<Enum, string, int>(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
            tags: new[] { "Push", "Force", "Lower", "Tolerance" });

        /// <summary>
        ///  Gets or sets the PushUpperWarning_EnergyPod_0030.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo PushUpperWarning_EnergyPod_0030 = new(
            Key.PushUpperWarning_EnergyPod_0030,
            typeof(float),
            "A_PushUpperWarning_255",
            "A_PushUpperWarningToolTip_255",
            new LinkedIsEnabled(() => PushUpperWarningEnabled_EnergyPod_0030),
            linkedMaxLimit: new[] { new LinkedMaxLimit(() => PushUpperTolerance_EnergyPod_0030) },
            linkedMinLimit: new[] { new LinkedMinLimit(() => PushLowerWarning_EnergyPod_0030) },
            category: SettingCategory.Push,
            minValue: decimal.Zero,
            maxValue: new decimal(9999),
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            linkedUnit: new(() => ForceUnit_EnergyPod_0030),
            defaultItem: new ValueTuple<Enum, string, int>(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
            tags: new[] { "Push", "Force", "Upper", "Warning" });

        /// <summary>
        ///  Gets or sets the PushLowerWarning_EnergyPod_0030.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo PushLowerWarning_EnergyPod_0030 = new(
            Key.PushLowerWarning_EnergyPod_0030,
            typeof(float),
            "A_PushLowerWarning_255",
            "A_PushLowerWarningToolTip_255",
            new LinkedIsEnabled(() => PushLowerWarningEnabled_EnergyPod_0030),
            linkedMaxLimit: new[] { new LinkedMaxLimit(() => PushUpperWarning_EnergyPod_0030) },
            linkedMinLimit: new[] { new LinkedMinLimit(() => PushLowerTolerance_EnergyPod_0030) },
            category: SettingCategory.Push,
            minValue: decimal.Zero,
            maxValue: new decimal(9999),
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            linkedUnit: new(() => ForceUnit_EnergyPod_0030),
            defaultItem: new ValueTuple<Enum, string, int>(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
            tags: new[] { "Push", "Force", "Lower", "Warning" });

        // Setting that is used by PushUpperTolEnabled_EnergyPod_0030, PushLowerTolEnabled_EnergyPod_0030, PushUpperWarningEnabled_EnergyPod_0030,
        // and PushLowerWarningEnabled_EnergyPod_0030
        private static readonly LinkedIsInert CommonPushToleranceEnabledLinkedIsInert = new LinkedIsInert
        {
            InertValue = false,
            GetLinkedSettingInfos = () => new IKnownDynamicSettingInfo[] { SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024, GenericSettings.OperationMode_Any_0014 },
            GetIsInert = settings =>
            {
                // The indexes follow the order of the array from GetLinkedSettingInfos: slot 0 is
                // the latch analysis module toggle and slot 1 is the operation mode. Reordering
                // that array would make these casts read the wrong setting. A direct cast of a
                // null entry gives null, which the check below handles.
                var operationModeSetting = (OperationModeSetting)settings[1];

                // The null-conditional yields null when slot 0 is empty, and null is false fails.
                // So only an explicitly false latch module makes the toggles inert; a missing
                // latch setting falls through to the operation mode check. For example, latch
                // false gives inert true regardless of mode.
                if (((BooleanDynamicSetting)settings[0])?.IsEffectivelyTrue is false)
                {
                    // Latch analysis module is disabled
                    return true;
                }

                // With no operation mode setting, the method skips the mode check and reaches the
                // final false, so the toggles stay active. For example, a present latch module set
                // to true plus a missing mode gives false.
                if (operationModeSetting != null
                    && Enum.ToObject(typeof(OperationMode), operationModeSetting.Value) is OperationMode operationMode)
                {
                    // Only the two cases below return early. Modes without a case here,
                    // SpeedRecorder among them, fall out of the switch to the final false.
                    switch (operationMode)
                    {
                        // Spot makes all four push tolerance and warning toggles inert, even when
                        // the latch analysis module is enabled.
                        case OperationMode.Spot:
                        // SpeedGraph joins Spot. Together they are the only modes this rule treats
                        // as inert.
                        case OperationMode.SpeedGraph:
                            // Tolerances should not be available in these operation modes
                            return true;
                    }
                }

                // This is reached when the latch module is not explicitly off and the mode is not
                // Spot or SpeedGraph. For example, latch true with Average mode gives false, so
                // the toggles are usable.
                return false;
            },
        };

        /// <summary>
        ///  Gets the PushUpperTolEnabled_EnergyPod_0030.
        ///  Determines whether the push upper tolerance is enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo PushUpperTolEnabled_EnergyPod_0030 = new(
            new KnownInfo
            {
                UniqueKey = DynamicSettingInfo.Key.PushUpperTolEnabled_EnergyPod_0020,
                DataType = typeof(bool),
                LocalizedNameKey = "A_PushUpperTolEnabled_255",
                LocalizedTooltipKey = "A_PushUpperTolEnabledToolTip_255",
                LinkedIsEnabled = new LinkedIsEnabled(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
                LinkedIsInert = CommonPushToleranceEnabledLinkedIsInert,
                Category = SettingCategory.Force,
                Tags = new[] { "Push", "Force", "Upper", "Tolerance" },
            });

        /// <summary>
        ///  Gets the PushLowerTolEnabled_EnergyPod_0030.
        ///  Determines whether the push lower tolerance is enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo PushLowerTolEnabled_EnergyPod_0030 = new(
            new KnownInfo
            {
                UniqueKey = DynamicSettingInfo.Key.PushLowerTolEnabled_EnergyPod_0020,
                DataType = typeof(bool),
                LocalizedNameKey = "A_PushLowerTolEnabled_255",
                LocalizedTooltipKey = "A_PushLowerTolEnabledToolTip_255",
                LinkedIsEnabled = new LinkedIsEnabled(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
                LinkedIsInert = CommonPushToleranceEnabledLinkedIsInert,
                Category = SettingCategory.Force,
                Tags = new[] { "Push", "Force", "Lower", "Tolerance" },
            });

        /// <summary>
        ///  Gets the PushUpperWarningEnabled_EnergyPod_0030.
        ///  Determines whether the push upper warning is enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo PushUpperWarningEnabled_EnergyPod_0030 = new(
            new KnownInfo
            {
                UniqueKey = DynamicSettingInfo.Key.PushUpperWarningEnabled_EnergyPod_0020,
                DataType = typeof(bool),
                LocalizedNameKey = "A_PushUpperWarningEnabled_255",
                LocalizedTooltipKey = "A_PushUpperWarningEnabledToolTip_255",
                LinkedIsEnabled = new LinkedIsEnabled(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
                LinkedIsInert = CommonPushToleranceEnabledLinkedIsInert,
                Category = SettingCategory.Force,
                Tags = new[] { "Push", "Force", "Upper", "Warning" },
            });

        /// <summary>
        ///  Gets the PushLowerWarningEnabled_EnergyPod_0030.
        ///  Determines whether the push lower warning is enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo PushLowerWarningEnabled_EnergyPod_0030 = new(
            new KnownInfo
            {
                UniqueKey = DynamicSettingInfo.Key.PushLowerWarningEnabled_EnergyPod_0020,
                DataType = typeof(bool),
                LocalizedNameKey = "A_PushLowerWarningEnabled_255",
                LocalizedTooltipKey = "A_PushLowerWarningEnabledToolTip_255",
                LinkedIsEnabled = new LinkedIsEnabled(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
                LinkedIsInert = CommonPushToleranceEnabledLinkedIsInert,
                Category = SettingCategory.Force,
                Tags = new[] { "Push", "Force", "Lower", "Warning" },
            });

        /// <summary>
        ///  Gets or sets the PushFinishCondition_EnergyPod_0030.
        /// </summary>
        public static BooleanDynamicSettingInfo PushFinishCondition_EnergyPod_0030 = new(
            Key.PushFinishCondition_EnergyPod_0030,
            typeof(bool),
            "A_PushFinishCondition_255",
            "A_PushFinishConditionToolTip_255",
            category: SettingCategory.Push,
            tags: new[] { "Push", "Force", "Final" });

        /// <summary>
        ///  Gets or sets the PushSampleCount_EnergyPod_0030.
        /// </summary>
        public static NumericDynamicSettingInfo PushSampleCount_EnergyPod_0030 = new(
            Key.PushSampleCount_EnergyPod_0030,
            typeof(byte),
            "A_PushSampleCount_255",
            "A_PushSampleCountTooltip_255",
            new LinkedIsEnabled(() => SpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024),
            linkedMinLimit: new[]
            {
                new LinkedMinLimit
                {
                    // The floor for the sample count comes from the operation mode, while whether
                    // the count is enabled comes from the latch analysis module. The two links
                    // read different settings.
                    GetLinkedSettingInfo = () => GenericSettings.OperationMode_Any_0014,
                    GetMinLimit = setting =>
                    {
                        // Only Average raises the floor. Average gives 3, while Spot or any other
                        // value, including a number that names no mode, gives 1, the same as the
                        // static minValue. For example, in Average mode the allowed counts become
                        // 3 to 30 as far as this limit and the static maximum go.
                        if (Enum.ToObject(typeof(OperationMode), setting.Value) is OperationMode operationMode
                            && operationMode == OperationMode.Average)
                        {
                            // Average mode requires at least 3 samples
                            return 3;
                        }

                        // Other modes only need 1
                        return 1;
                    },
                },
            },
            category: SettingCategory.Push,
            minValue: 1,
            maxValue: 30,
            allowDecimal: false,
            incrementValue: 1,
            tags: new[] { "Push", "Force", "Total", "Count" });

        /// <summary>
        ///  Gets or sets the ForceUnit_EnergyPod_0030.
        /// </summary>
        public static UnitEnumerationDynamicSettingInfo ForceUnit_EnergyPod_0030 = new(
            uniqueKey: Key.ForceUnit_EnergyPod_0020,
            dataType: DataTypeEnum.ToType(DataType.Enumeration),
            enumType: typeof(ForceUnitsOfMeasurement),
            localizedNameKey: "A_ForceUnitsSettingName_255",
            localizedTooltipKey: "A_ForceUnitsTooltip_255",
            enumValues: new Dictionary<Enum, (string name, int allowableDecimals)>
            {
                { ForceUnitsOfMeasurement.Newtons, ("A_NewtonsForce_20", 1) },
                { ForceUnitsOfMeasurement.PoundForce, ("A_PoundsForce_20", 2) },
                { ForceUnitsOfMeasurement.KilogramForce, ("A_KilogramForce_20", 2) },
            },
            conversion: (value, radius, fromUnit, toUnit) =>
            {
                // The unit values arrive untyped and are unboxed here to ForceUnitsOfMeasurement.
                // The radius argument that the conversion signature supplies is not used for force
                // units.
                var from = (ForceUnitsOfMeasurement)fromUnit;
                // The value goes through double, and Convert.ToDecimal(double) keeps at most 15
                // significant digits. A decimal with more digits is rounded on the way back. A
                // result outside the decimal range, or NaN, makes Convert.ToDecimal throw
                // OverflowException.
                var to = (ForceUnitsOfMeasurement)toUnit;

                // Convert the value to the base unit (Newton)
                // then convert the base unit to the output
                return Convert.ToDecimal(Converter.ConvertForceUnits(Converter.ConvertForceUnitsToBase(Convert.ToDouble(value), from), to));
            },
            tags: new[] { "Units", "Force" });

        /// <summary>
        ///  Gets or sets the ForceSampleFrequency_EnergyPod_0030.
        /// </summary>
        public static EnumerationDynamicSettingInfo ForceSampleFrequency_EnergyPod_0030 = new(
            Key.ForceSampleFrequency_EnergyPod_0030,
            DataTypeEnum.ToType(DataType.Enumeration),
            typeof(ForceFrequency),
            "A_ForceFrequency_255",
            "A_ForceFrequencyToolTip_255",
            category: SettingCategory.General,
            localizedKeyMap: new Dictionary<Enum, string>
            {
                { ForceFrequency.HZ125, "A_125HTZ_20" },
                { ForceFrequency.HZ250, "A_250HTZ_20" },
                { ForceFrequency.HZ500, "A_500HTZ_20" },
                { ForceFrequency.HZ1000, "A_1000HTZ_20" },
                { ForceFrequency.HZ2000, "A_2000HTZ_20" },
            },
            tags: new[] { "Force", "Frequency" });

        /// <summary>
        ///  Gets or sets the TriggerThreshold_EnergyPod_0030.
        /// </summary>
        public static NumericDynamicSettingInfo TriggerThreshold_EnergyPod_0030 = new(
            Key.ForceTriggerThreshold_Any_0000,
            typeof(float),
            "A_TriggerThreshold_30",
            "A_TriggerThresholdTooltip_255",
            minValue: (decimal)0.001,
            maxValue: decimal.MaxValue,
            allowDecimal: true,
            incrementValue: (decimal)0.001,
            tags: new[] { "Noise", "Force", "Push" });

        /// <summary>
        ///  Gets or sets the MinimumEnergyLimit_Any_0000.
        ///  Energy minimum energy limit that the energy pod checks against throughout a test.
        /// </summary>
        public static readonly NumericDynamicSettingInfo MinimumEnergyLimit_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo
        {
            // This info is composed from a KnownInfo and a NumericInfo and then cast to the
            // numeric setting type. Its data type is the EnergyUnit entry of DataTypeEnum rather
            // than typeof(float) as used by the energy values above. The Numeric block sets only
            // AllowDecimal, so no range, step or default unit is given here, unlike the
            // constructor-built energy values that pass 0 to 10000 in 0.01 steps.
            Known = new KnownInfo
            {
                UniqueKey = Key.MinimumEnergyLimit_Any_0000,
                DataType = DataTypeEnum.ToType(DataType.EnergyUnit),
                LocalizedNameKey = "A_MinimumEnergyLimit_255",
                LocalizedTooltipKey = "A_MinimumEnergyLimitToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Minimum", "Energy", "Limit" },
            },
            Numeric = new NumericInfo
            {
                AllowDecimal = true,
            },
        };

        /// <summary>
        ///  Gets or sets the MaximumEnergyLimit_Any_0000.
        ///  Energy maximum energy limit that the energy pod checks against throughout a test.
        /// </summary>
        public static readonly NumericDynamicSettingInfo MaximumEnergyLimit_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo
        {
            // This mirrors the minimum limit: same composition, same EnergyUnit data type and
            // General category, only AllowDecimal set, and its own key and localization keys.
            Known = new KnownInfo
            {
                UniqueKey = Key.MaximumEnergyLimit_Any_0000,
                DataType = DataTypeEnum.ToType(DataType.EnergyUnit),
                LocalizedNameKey = "A_MaximumEnergyLimit_255",
                LocalizedTooltipKey = "A_MaximumEnergyLimitToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Maximum", "Energy", "Limit" },
            },
            Numeric = new NumericInfo
            {
                AllowDecimal = true,
            },
        };

        /// <summary>
        ///  Gets or sets the MinimumEnergyLimitEnabled_Any_0000.
        ///  Energy minimum energy limit that the energy pod checks against throughout a test.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo MinimumEnergyLimitEnabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
        {
            // This boolean is built the same composed way but with no Numeric block. It carries no
            // LinkedIsEnabled or LinkedIsInert, so this file ties it neither to energy mode nor to
            // the latch module.
            Known = new KnownInfo
            {
                UniqueKey = Key.MinimumEnergyLimitEnabled_Any_0000,
                DataType = DataTypeEnum.ToType(DataType.Boolean),
                LocalizedNameKey = "A_MinimumEnergyLimitEnabled_255",
                LocalizedTooltipKey = "A_MinimumEnergyLimitEnabledToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Minimum", "Energy", "Limit", "Enabled" },
            },
        };

        /// <summary>
        ///  Gets or sets the MaximumEnergyLimitEnabled_Any_0000.
        ///  Energy maximum energy limit that the energy pod checks against throughout a test.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo MaximumEnergyLimitEnabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo
        {
            // This mirrors the minimum enabled flag, with its own key and localization keys and no
            // links.
            Known = new KnownInfo
            {
                UniqueKey = Key.MaximumEnergyLimitEnabled_Any_0000,
                DataType = DataTypeEnum.ToType(DataType.Boolean),
                LocalizedNameKey = "A_MaximumEnergyLimitEnabled_255",
                LocalizedTooltipKey = "A_MaximumEnergyLimitEnabledToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Maximum", "Energy", "Limit", "Enabled" },
            },
        };

        /// <summary>
        ///  Gets or sets the ForceOffsetX_EnergyPod_0030.
        ///  Digital Indicator X Offset value used in Energy mode by the device.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo ForceOffsetX_EnergyPod_0030 = new(
               Key.ForceOffsetX_EnergyPod_0030,
               typeof(float),
               "A_ForceOffsetX_255",
               "A_EnergyOffsetXToolTip_255",
               category: SettingCategory.Factory,
               minValue: -100000M,
               maxValue: 100000M,
               allowDecimal: true,
               incrementValue: (decimal)0.1,
               defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
               tags: new[] { "Offset X", "Energy" });

        /// <summary>
        ///  Gets or sets the ForceOffsetY_EnergyPod_0030.
        ///  Digital Indicator Y Offset value used in Energy mode by the device.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo ForceOffsetY_EnergyPod_0030 = new(
               Key.ForceOffsetY_EnergyPod_0030,
               typeof(float),
               "A_ForceOffsetY_255",
               "A_EnergyOffsetYToolTip_255",
               category: SettingCategory.Factory,
               minValue: -100000M,
               maxValue: 100000M,
               allowDecimal: true,
               incrementValue: (decimal)0.1,
               defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
               tags: new[] { "Offset Y", "Energy" });

        /// <summary>
        ///  Gets or sets the ForceOffsetZ_EnergyPod_0030.
        ///  Digital Indicator Offset value used in Energy mode by the device.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo ForceOffsetZ_EnergyPod_0030 = new(
               Key.ForceOffsetZ_EnergyPod_0030,
               typeof(float),
               "A_ForceOffsetZ_255",
               "A_EnergyOffsetZToolTip_255",
               category: SettingCategory.Factory,
               minValue: -100000M,
               maxValue: 100000M,
               allowDecimal: true,
               incrementValue: (decimal)0.1,
               defaultItem: new ValueTuple<Enum, string, int>(EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2),
               tags: new[] { "Offset Z", "Energy" });

        /// <summary>
        ///  Gets or sets the ForceScaleX_EnergyPod_0030.
        ///  Energy Force Scale X is used to scale the Digital Indicator X Value. Default value is 1.
        /// </summary>
        public static NumericDynamicSettingInfo ForceScaleX_EnergyPod_0030 = new(
            Key.ForceScaleX_EnergyPod_0030,
            typeof(float),
            "A_ForceScaleX_30",
            "A_EnergyScaleXToolTip_255",
            category: SettingCategory.Factory,
            minValue: -100000M,
            maxValue: 100000M,
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            tags: new[] { "Scale X", "Energy" });

        /// <summary>
        ///  Gets or sets the ForceScaleY_EnergyPod_0030.
        ///  Energy Force Scale Y is used to scale the Digital Indicator Y Value. Default value is 1.
        /// </summary>
        public static NumericDynamicSettingInfo ForceScaleY_EnergyPod_0030 = new(
            Key.ForceScaleY_EnergyPod_0030,
            typeof(float),
            "A_ForceScaleY_30",
            "A_EnergyScaleYToolTip_255",
            category: SettingCategory.Factory,
            minValue: -100000M,
            maxValue: 100000M,
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            tags: new[] { "Scale Y", "Energy" });

        /// <summary>
        ///  Gets or sets the ForceScaleZ_EnergyPod_0030.
        ///  Energy Force Scale Z is used to scale the Digital Indicator Z Value. Default value is 1.
        /// </summary>
        public static NumericDynamicSettingInfo ForceScaleZ_EnergyPod_0030 = new(
            Key.ForceScaleZ_EnergyPod_0030,
            typeof(float),
            "A_ForceScaleZ_30",
            "A_EnergyScaleZToolTip_255",
            category: SettingCategory.Factory,
            minValue: -100000M,
            maxValue: 100000M,
            allowDecimal: true,
            incrementValue: (decimal)0.1,
            tags: new[] { "Scale Z", "Energy" });

        /// <inheritdoc/>
        public void RegisterDefinedSets()
        {
            // This is the energy mode toggle for the 30 set. The 0030 uncertainty value and the
            // four 0030 tolerance settings take their inert state from it. The 0030 uncertainty
            // toggle, self-closing limit and gap tolerance carry no such link. Its key is
            // EnergyModeEnabled_Any_0000, unlike the 35 toggle's key.
            DefinedDynamicSettings.Register(
                EnergyModeEnabled_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The uncertainty toggle has no links of its own, but it is the LinkedIsEnabled source
            // of the 0030 uncertainty value.
            DefinedDynamicSettings.Register(
                EnergyUncertainityEnabled_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The uncertainty value is built from NumericInfo and UnitizedInfo blocks instead of
            // flat minValue and maxValue arguments. It is the only 0030 energy value marked
            // IsPlusMinus. It spans 0 to 10000 in 0.01 steps, with joules at 2 decimal places as
            // its base unit.
            DefinedDynamicSettings.Register(
                EnergyUncertainity_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The upper tolerance toggle has no enabling link; it is only made inert with energy
            // mode. It is the LinkedIsEnabled source of the 0030 upper tolerance value.
            DefinedDynamicSettings.Register(
                EnergyUpperToleranceEnabled_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The upper tolerance value spans 0 to 10000 joules in 0.01 steps. Its minimum limit
            // links to the 0030 lower tolerance, whose maximum links back to this value, so the
            // two bound each other through lambdas.
            DefinedDynamicSettings.Register(
                EnergyUpperTolerance_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The lower tolerance toggle is only made inert with energy mode, and it enables the
            // 0030 lower tolerance value.
            DefinedDynamicSettings.Register(
                EnergyLowerToleranceEnabled_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The lower tolerance value has the same 0 to 10000 range and 0.01 step as the upper
            // value. Its maximum limit links to the 0030 upper tolerance, which completes the
            // two-way pair.
            DefinedDynamicSettings.Register(
                EnergyLowerTolerance_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The self-closing limit spans 0 to 9999 in 0.1 steps with joules at 2 decimals. It
            // has no enabled or inert link, so energy mode does not govern it through this file's
            // links.
            DefinedDynamicSettings.Register(
                EnergySelfClosingLimit_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The gap tolerance is filed under the ClosingSpeedMode category, not General. It
            // spans 0 to 1000 in 0.1 steps and takes a linkedRadius from
            // SpeedPodSettings.CSDoorRadius_Any_0000 with the decimal 1000 passed alongside.
            DefinedDynamicSettings.Register(
                ENGapTolerance_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // Push mode offers the two ForceMode values that have labels in its map. It is enabled
            // by the latch analysis module and has no inert link. Its key is PushMode_Any_0000.
            DefinedDynamicSettings.Register(
                PushMode_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The measurement metric offers four ForceMetric labels. Its enabled state comes from
            // the operation mode rule in its KnownInfo rather than from the latch module.
            DefinedDynamicSettings.Register(
                PushMeasurementMetric_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The push upper tolerance sits at the top of the push chain. Its minimum links to the
            // upper warning, so the tolerance cannot be set under the warning as far as that link
            // is applied.
            DefinedDynamicSettings.Register(
                PushUpperTolerance_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);
            // The push lower tolerance is the only push value with two maximum links: the lower
            // warning and the upper tolerance. Both lambdas are passed in one array.
            DefinedDynamicSettings.Register(
                PushLowerTolerance_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);
            // The upper warning has a maximum from the upper tolerance and a minimum from the
            // lower warning, which places it between them.
            DefinedDynamicSettings.Register(
                PushUpperWarning_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);
            // The lower warning has a maximum from the upper warning and a minimum from the lower
            // tolerance. Taken together, the links order the values as lower tolerance, lower
            // warning, upper warning, upper tolerance; for example, 10, 20, 80 and 90 newtons fit
            // every link. All four use ForceUnit_EnergyPod_0030 as their linked unit.
            DefinedDynamicSettings.Register(
                PushLowerWarning_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // This toggle is enabled by the latch analysis module and made inert by the shared
            // rule. It is filed under the Force category, while the values it enables are under
            // Push. Its key ends in _0020.
            DefinedDynamicSettings.Register(
                PushUpperTolEnabled_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);
            // This is the same pattern for the lower tolerance. It holds the same LinkedIsInert
            // object as the other three toggles, so editing that object changes all four.
            DefinedDynamicSettings.Register(
                PushLowerTolEnabled_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);
            // The upper warning toggle is the LinkedIsEnabled source of the push upper warning
            // value, and it uses the shared inert rule.
            DefinedDynamicSettings.Register(
                PushUpperWarningEnabled_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);
            // The lower warning toggle completes the four toggles that use the shared inert rule.
            // It enables the push lower warning value.
            DefinedDynamicSettings.Register(
                PushLowerWarningEnabled_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The finish condition is a plain boolean with no enabled, inert or limit links.
            DefinedDynamicSettings.Register(
                PushFinishCondition_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The sample count is stored as a byte, which covers the static 1 to 30 range in whole
            // steps of 1. It is enabled by the latch module, and its floor rises to 3 in Average
            // mode.
            DefinedDynamicSettings.Register(
                PushSampleCount_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The force unit, keyed ForceUnit_EnergyPod_0020, offers newtons with 1 decimal and
            // pound-force and kilogram-force with 2 decimals. The four push values read their unit
            // from it.
            DefinedDynamicSettings.Register(
                ForceUnit_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The sample frequency offers five labelled ForceFrequency choices in the General
            // category, with no links.
            DefinedDynamicSettings.Register(
                ForceSampleFrequency_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The trigger threshold uses key ForceTriggerThreshold_Any_0000 and is given no
            // category argument. Its range is 0.001 up to decimal.MaxValue in 0.001 steps.
            DefinedDynamicSettings.Register(
                TriggerThreshold_EnergyPod_0030,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                30);

            // The offset and scale settings are the only ones placed in Group59. All six are in
            // the Factory category and span -100000 to 100000 in 0.1 steps.
            DefinedDynamicSettings.Register(
                ForceOffsetX_EnergyPod_0030,
                DynamicSettingGroup.Group59,
                DeviceType.ENP3,
                30);

            // The Y offset matches the X offset, with joules at 2 decimals as its default unit.
            DefinedDynamicSettings.Register(
                ForceOffsetY_EnergyPod_0030,
                DynamicSettingGroup.Group59,
                DeviceType.ENP3,
                30);

            // The Z offset completes the three unitized offsets in Group59.
            DefinedDynamicSettings.Register(
                ForceOffsetZ_EnergyPod_0030,
                DynamicSettingGroup.Group59,
                DeviceType.ENP3,
                30);

            // The scales are plain numeric infos with no default unit, unlike the offsets, which
            // are unitized in joules.
            DefinedDynamicSettings.Register(
                ForceScaleX_EnergyPod_0030,
                DynamicSettingGroup.Group59,
                DeviceType.ENP3,
                30);

            // The Y scale has the same range and step as the X scale.
            DefinedDynamicSettings.Register(
                ForceScaleY_EnergyPod_0030,
                DynamicSettingGroup.Group59,
                DeviceType.ENP3,
                30);

            // The Z scale is the last Group59 entry; every later registration goes to Group58.
            DefinedDynamicSettings.Register(
                ForceScaleZ_EnergyPod_0030,
                DynamicSettingGroup.Group59,
                DeviceType.ENP3,
                30);

            // Register external categorized settings
            DefinedDynamicSettings.Register(
                SpeedPodSettings.VerificationDate_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The verification results from SpeedPodSettings are registered one by one for ENP3
            // under 35, although their field names end in _0034.
            DefinedDynamicSettings.Register(
                SpeedPodSettings.VerificationStaticTestResult_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            DefinedDynamicSettings.Register(
                SpeedPodSettings.Verification6DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The remaining verification results follow the same Group58, ENP3 and 35 pattern.
            DefinedDynamicSettings.Register(
                SpeedPodSettings.Verification25DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            DefinedDynamicSettings.Register(
                SpeedPodSettings.Verification50DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            DefinedDynamicSettings.Register(
                SpeedPodSettings.Verification100DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            DefinedDynamicSettings.Register(
                SpeedPodSettings.Verification190DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            DefinedDynamicSettings.Register(
                SpeedPodSettings.Verification390DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The verification interval is the last of the SpeedPodSettings entries in this 35
            // block.
            DefinedDynamicSettings.Register(
                SpeedPodSettings.VerificationInterval_SpeedPod_0034,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // This is the 35 energy mode toggle, with key EnergyModeEnabled_EnergyPod_0035. It is
            // the inert source for the 35 uncertainty and tolerance settings, which are separate
            // objects from the 30 ones.
            DefinedDynamicSettings.Register(
                EnergyModeEnabled_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The uncertainty toggle for 35 enables only the 35 uncertainty value.
            DefinedDynamicSettings.Register(
                EnergyUncertainityEnabled_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The 35 uncertainty value steps by 0.1, where the 30 version steps by 0.01. Range,
            // sign and unit are the same.
            DefinedDynamicSettings.Register(
                EnergyUncertainity_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // Both 35 tolerance toggles are registered before their values here; the 30 block
            // interleaves toggles and values.
            DefinedDynamicSettings.Register(
                EnergyUpperToleranceEnabled_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The lower tolerance toggle for 35 uses key
            // EnergyLowerToleranceEnabled_EnergyPod_0050.
            DefinedDynamicSettings.Register(
                EnergyLowerToleranceEnabled_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The upper tolerance value for 35 uses key EnergyUpperTolerance_EnergyPod_0040 and
            // links its minimum to the 35 lower value.
            DefinedDynamicSettings.Register(
                EnergyUpperTolerance_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The lower tolerance value for 35 uses key EnergyLowerTolerance_EnergyPod_0060 and
            // takes its maximum from the 35 upper value.
            DefinedDynamicSettings.Register(
                EnergyLowerTolerance_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The self-closing limit for 35 uses key EnergySelfClosingLimit_EnergyPod_0070; it has
            // the same range and step as the 30 version.
            DefinedDynamicSettings.Register(
                EnergySelfClosingLimit_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The gap tolerance for 35 uses key ENGapTolerance_EnergyPod_0080 and the same door
            // radius link as the 30 version.
            DefinedDynamicSettings.Register(
                ENGapTolerance_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // Push mode enabled appears only in the 35 set, yet its key is
            // PushModeEnabled_EnergyPod_0030. Its enabled and inert links both point to the latch
            // analysis module toggle.
            DefinedDynamicSettings.Register(
                PushModeEnabled_EnergyPod_0035,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3,
                35);

            // The four energy limit settings use the three-argument overload, with no trailing
            // number.
            DefinedDynamicSettings.Register(
                MinimumEnergyLimit_Any_0000,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3);

            // The maximum energy limit is registered the same way, with no trailing number.
            DefinedDynamicSettings.Register(
                MaximumEnergyLimit_Any_0000,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3);

            // The minimum limit enabled flag is also registered without a trailing number.
            DefinedDynamicSettings.Register(
                MinimumEnergyLimitEnabled_Any_0000,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3);

            // The maximum limit enabled flag is the last registration, again without a trailing
            // number.
            DefinedDynamicSettings.Register(
                MaximumEnergyLimitEnabled_Any_0000,
                DynamicSettingGroup.Group58,
                DeviceType.ENP3);
        }
    }
}
#pragma warning restore IDE0060 // Remove unused parameter
