/*
 * Defines the pressure device's dynamic settings as static setting-info objects and registers them
 * with the shared DefinedDynamicSettings registry. RegisterDefinedSets files each one under a
 * setting group, DeviceType.PressurePod and a number (17, 20, 27 or 31). The six tolerance values
 * form three lower/upper pairs: each value bounds its partner and is switched on by its own
 * boolean flag. Every unitized value takes its unit from PressureUnits_PressurePod_0017. All
 * cross-references are lambdas, so a field is read only when the lambda runs, not while the static
 * initializers are still running.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Utils;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;
using EZMetrology.Enums;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    // PressurePod Settings with static devices and static setting keys
    internal class PressurePodSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Registration reads every static field below, and static initializers run before any
        /// static field of the class is accessed. Each setting object is therefore fully built when
        /// passed to Register. The last argument is the number the setting is filed under for the
        /// device type, given here as literals rather than taken from the field names.
        /// </summary>
        public void RegisterDefinedSets()
        {
            // This block goes into the EMPLibrary group under number 17: sample count, units, the
            // six tolerance flags, the six tolerance values and samples per second.
            DefinedDynamicSettings.Register(PressureSampleCount_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(PressureUnits_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(MaxUpperToleranceEnabled_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(MinUpperToleranceEnabled_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(AreaUpperToleranceEnabled_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(MaxLowerToleranceEnabled_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(MinLowerToleranceEnabled_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(AreaLowerToleranceEnabled_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(MaxUpperTolerance_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(MaxLowerTolerance_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(MinUpperTolerance_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(MinLowerTolerance_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(AreaUpperTolerance_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(AreaLowerTolerance_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(SamplesPerSecondPressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 17);
            
            // These three EMPLibrary settings are filed under number 27.
            // NormalizedPressure_PressurePod_0017 is included here despite the suffix in its name.
            DefinedDynamicSettings.Register(TriggerMoment_PressurePod_0027, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 27);
            DefinedDynamicSettings.Register(ValveState_PressurePod_0027, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 27);
            DefinedDynamicSettings.Register(NormalizedPressure_PressurePod_0017, DynamicSettingGroup.EMPLibrary, DeviceType.PressurePod, 27);
            
            // Factory-group settings are filed under numbers 17 and 20. Their keys sit in the
            // 1400s, unlike the 400s used by the EMPLibrary group.
            DefinedDynamicSettings.Register(TriggerThreshold_PressurePod_0017, DynamicSettingGroup.Factory, DeviceType.PressurePod, 17);
            DefinedDynamicSettings.Register(PressureScale_PressurePod_0020, DynamicSettingGroup.Factory, DeviceType.PressurePod, 20);
            
            // The valve type is the only setting filed under number 31.
            DefinedDynamicSettings.Register(ValveType_PressurePod_0031, DynamicSettingGroup.Factory, DeviceType.PressurePod, 31);
        }

        /// <summary>
        /// Key 401 is stored as a byte with a static range of 1 to 30 in steps of 1. Its lower
        /// bound is also linked to the generic operation-mode setting and recomputed from that
        /// setting's current value.
        /// </summary>
        public static NumericDynamicSettingInfo PressureSampleCount_PressurePod_0017 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)401, typeof(byte), "A_PressureSampleCount_255", "A_PressureSampleCountTooltip_255", linkedMinLimit: new LinkedMinLimit[] {
                new LinkedMinLimit{ 
                    // A lambda is used so the generic setting is fetched each time the limit is
                    // evaluated, not captured once at initialization.
                    GetLinkedSettingInfo = ()=> GenericSettings.OperationMode_Any_0014, 
                    GetMinLimit = (setting)=>{
                        // The raw stored value is turned into an OperationMode so the switch can
                        // match enum members. A number with no named member still converts and
                        // falls through to the default bound.
                        switch (System.Enum.ToObject(typeof(OperationMode),setting.Value))
                        {
                            // In peak-hold-with-vacuum-release mode the minimum sample count rises
                            // to 3, so a stored count of 2 is below the limit. Every other mode
                            // keeps the minimum at 1.
                            case OperationMode.PeakHoldWithVacuumRelease:
                                return 3m;
                        }
                        // This fallback equals the static minValue, so in other modes the linked
                        // limit adds no extra restriction.
                        return 1;
                    }
                }
            },
        category: SettingCategory.General, minValue: 1, maxValue: 30, incrementValue: 1, tags: new string[] { "Pressure", "Sample Count" });

        /// <summary>
        /// Key 403 holds the chosen pressure unit. Each of the five units maps to a display text
        /// key and a Significant value of 2. The conversion lambda is the one place values are
        /// converted between units.
        /// </summary>
        public static UnitEnumerationDynamicSettingInfo PressureUnits_PressurePod_0017 = new UnitEnumerationDynamicSettingInfo((DynamicSettingInfo.Key)403, DataType.Enum.ToType(), typeof(PressureUnitsOfMeasurement), "A_PressureUnit_255", "A_PressureUnitTooltip_255", category: SettingCategory.General, enumValues: new Dictionary<Enum, (string TextKey, int Significant)> { { PressureUnitsOfMeasurement.millibar, new ("A_mbar_20", 2) }, { PressureUnitsOfMeasurement.Pascal, new ("A_Pascal_20", 2) }, { PressureUnitsOfMeasurement.mmHg, new ("A_mmHg_20", 2) }, { PressureUnitsOfMeasurement.mmH2O, new ("A_mmH2O_20", 2) }, { PressureUnitsOfMeasurement.metric_PSI, new ("A_psi_20", 2) } },
            conversion: (value, _, fromUnit, toUnit) =>
            {
                // The unit arguments arrive untyped and are cast to the pressure enum so that
                // Converter can accept them.
                var fromUnitEnum = (PressureUnitsOfMeasurement)fromUnit;
                var toUnitEnum = (PressureUnitsOfMeasurement)toUnit;
                // Values are converted in two steps: first from the source unit to the base unit,
                // then from the base unit to the target unit. Arithmetic is done in double and the
                // result is returned as decimal, so the converted value carries double precision
                // rather than the setting's decimal steps.
                return Convert.ToDecimal(Converter.ConvertPressureUnits(Converter.ConvertPressureUnitsToBase(Convert.ToDouble(value), fromUnitEnum), toUnitEnum));
            },
            tags: new string[] { "Pressure Mode", "PressurePod" }
        );

        /// <summary>
        /// Keys 404 to 406 are the enable flags for the upper-side tolerance values. Each flag is
        /// referenced by exactly one tolerance setting's isEnabledInfo.
        /// </summary>
        public static BooleanDynamicSettingInfo MaxUpperToleranceEnabled_PressurePod_0017 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)404, typeof(bool), "A_PressurePodMaxUpperToleranceEnabled_255", "A_PressurePodMaxUpperToleranceEnabledTooltip_255", category: SettingCategory.General, tags: new string[] { "PressurePod Max Upper Tolerance", "PressurePod" });
        public static BooleanDynamicSettingInfo MinUpperToleranceEnabled_PressurePod_0017 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)405, typeof(bool), "A_PressurePodMinUpperToleranceEnabled_255", "A_PressurePodMinUpperToleranceEnabledTooltip_255", category: SettingCategory.General, tags: new string[] { "PressurePod Min Upper Tolerance", "PressurePod" });
        public static BooleanDynamicSettingInfo AreaUpperToleranceEnabled_PressurePod_0017 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)406, typeof(bool), "A_PressurePodAreaUpperToleranceEnabled_255", "A_PressurePodAreaUpperToleranceEnabledTooltip_255", category: SettingCategory.General, tags: new string[] { "PressurePod Min Upper Tolerance", "PressurePod" });

        /// <summary>
        /// Keys 417 to 419 are the enable flags for the lower-side tolerance values, matched one to
        /// one with keys 409, 411 and 413.
        /// </summary>
        public static BooleanDynamicSettingInfo MaxLowerToleranceEnabled_PressurePod_0017 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)417, typeof(bool), "A_PressurePodMaxLowerToleranceEnabled_255", "A_PressurePodMaxLowerToleranceEnabledTooltip_255", category: SettingCategory.General, tags: new string[] { "PressurePod Max Lower Tolerance", "PressurePod" });
        public static BooleanDynamicSettingInfo MinLowerToleranceEnabled_PressurePod_0017 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)418, typeof(bool), "A_PressurePodMinLowerToleranceEnabled_255", "A_PressurePodMinLowerToleranceEnabledTooltip_255", category: SettingCategory.General, tags: new string[] { "PressurePod Min Lower Tolerance", "PressurePod" });
        public static BooleanDynamicSettingInfo AreaLowerToleranceEnabled_PressurePod_0017 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)419, typeof(bool), "A_PressurePodAreaLowerToleranceEnabled_255", "A_PressurePodAreaLowerToleranceEnabledTooltip_255", category: SettingCategory.General, tags: new string[] { "PressurePod Min Lower Tolerance", "PressurePod" });

        /// <summary>
        /// Key 408 is stored as a float in the range -7.5 to 7.5 in steps of 0.1, and flag 404
        /// switches it on. Its lower limit is linked to MaxLowerTolerance_PressurePod_0017: if that
        /// is -1.0, this value's minimum becomes -1.0. That field is declared further down, so a
        /// direct reference would read null here. The lambda defers the read until it is needed.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo MaxUpperTolerance_PressurePod_0017 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)408, typeof(float), "A_MaxUpperTolerance_255", "A_MaxUpperToleranceTooltip_255",
            isEnabledInfo: new LinkedIsEnabled(() => MaxUpperToleranceEnabled_PressurePod_0017),
            linkedMinLimit: new LinkedMinLimit[] { new LinkedMinLimit(() => MaxLowerTolerance_PressurePod_0017) },
            category: SettingCategory.General, minValue: -7.5M, maxValue: 7.5M, allowDecimal: true, incrementValue: 0.1M,
            linkedUnit: new LinkedUnit(() => PressureUnits_PressurePod_0017), defaultItem: (PressureUnitsOfMeasurement.millibar, "A_mbar_20", 3), tags: new string[] { "PressurePod Max Upper Tolerance", "PressurePod" }
        );

        /// <summary>
        /// Key 409 mirrors 408: its upper limit is linked to MaxUpperTolerance_PressurePod_0017.
        /// Together the two links keep the lower value at or below the upper value from either
        /// side. For example, an upper of 2.0 caps this value at 2.0.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo MaxLowerTolerance_PressurePod_0017 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)409, typeof(float), "A_MaxLowerTolerance_255", "A_MaxLowerToleranceTooltip_255",
            isEnabledInfo: new LinkedIsEnabled(() => MaxLowerToleranceEnabled_PressurePod_0017),
            linkedMaxLimit: new LinkedMaxLimit[] { new LinkedMaxLimit(() => MaxUpperTolerance_PressurePod_0017) },
            category: SettingCategory.General, minValue: -7.5M, maxValue: 7.5M, allowDecimal: true, incrementValue: 0.1M,
            linkedUnit: new LinkedUnit(() => PressureUnits_PressurePod_0017), defaultItem: (PressureUnitsOfMeasurement.millibar, "A_mbar_20", 3), tags: new string[] { "PressurePod Max Lower Tolerance", "PressurePod" }
        );


        /// <summary>
        /// Key 410 pairs with 411 in the same way as 408 and 409. It uses the same -7.5 to 7.5
        /// range and 0.1 step, is switched on by flag 405, and its minimum is taken from
        /// MinLowerTolerance_PressurePod_0017.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo MinUpperTolerance_PressurePod_0017 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)410, typeof(float), "A_MinUpperTolerance_255", "A_MinUpperToleranceTooltip_255",
            isEnabledInfo: new LinkedIsEnabled(() => MinUpperToleranceEnabled_PressurePod_0017),
            linkedMinLimit: new LinkedMinLimit[] { new LinkedMinLimit(() => MinLowerTolerance_PressurePod_0017) },
            category: SettingCategory.General, minValue: -7.5M, maxValue: 7.5M, allowDecimal: true, incrementValue: 0.1M,
            linkedUnit: new LinkedUnit(() => PressureUnits_PressurePod_0017), defaultItem: (PressureUnitsOfMeasurement.millibar, "A_mbar_20", 3), tags: new string[] { "PressurePod Min Upper Tolerance", "PressurePod" }
        );

        /// <summary>
        /// Key 411 is switched on by flag 418, and its maximum is taken from
        /// MinUpperTolerance_PressurePod_0017. This completes the two-way bound with key 410.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo MinLowerTolerance_PressurePod_0017 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)411, typeof(float), "A_MinLowerTolerance_255", "A_MinLowerToleranceTooltip_255",
            isEnabledInfo: new LinkedIsEnabled(() => MinLowerToleranceEnabled_PressurePod_0017),
            linkedMaxLimit: new LinkedMaxLimit[] { new LinkedMaxLimit(() => MinUpperTolerance_PressurePod_0017) },
            category: SettingCategory.General, minValue: -7.5M, maxValue: 7.5M, allowDecimal: true, incrementValue: 0.1M,
            linkedUnit: new LinkedUnit(() => PressureUnits_PressurePod_0017), defaultItem: (PressureUnitsOfMeasurement.millibar, "A_mbar_20", 3), tags: new string[] { "PressurePod Min Lower Tolerance", "PressurePod" }
        );

        /// <summary>
        /// Key 412 is switched on by flag 406, and its minimum is taken from
        /// AreaLowerTolerance_PressurePod_0017. Its range is 0 to 9999 instead of ±7.5, so area
        /// tolerances cannot be negative.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo AreaUpperTolerance_PressurePod_0017 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)412, typeof(float), "A_AreaUpperTolerance_255", "A_AreaUpperToleranceTooltip_255",
            isEnabledInfo: new LinkedIsEnabled(() => AreaUpperToleranceEnabled_PressurePod_0017),
            linkedMinLimit: new LinkedMinLimit[] { new LinkedMinLimit(() => AreaLowerTolerance_PressurePod_0017) },
            category: SettingCategory.General, minValue: 0, maxValue: 9999, allowDecimal: true, incrementValue: 0.1M,
            linkedUnit: new LinkedUnit(() => PressureUnits_PressurePod_0017), defaultItem: (PressureUnitsOfMeasurement.millibar, "A_mbar_20", 3), tags: new string[] { "PressurePod Area Upper Tolerance", "PressurePod" }
        );

        /// <summary>
        /// Key 413 is switched on by flag 419 and is capped by AreaUpperTolerance_PressurePod_0017,
        /// within the same 0 to 9999 range. Like the other tolerances, it shows in the unit chosen
        /// by key 403 and defaults to millibar with three significant digits.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo AreaLowerTolerance_PressurePod_0017 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)413, typeof(float), "A_AreaLowerTolerance_255", "A_AreaLowerToleranceTooltip_255",
            isEnabledInfo: new LinkedIsEnabled(() => AreaLowerToleranceEnabled_PressurePod_0017),
            linkedMaxLimit: new LinkedMaxLimit[] { new LinkedMaxLimit(() => AreaUpperTolerance_PressurePod_0017) },
            category: SettingCategory.General, minValue: 0M, maxValue: 9999, allowDecimal: true, incrementValue: 0.1M,
            linkedUnit: new LinkedUnit(() => PressureUnits_PressurePod_0017), defaultItem: (PressureUnitsOfMeasurement.millibar, "A_mbar_20", 3), tags: new string[] { "PressurePod Area Lower Tolerance", "PressurePod" }
        );

        /// <summary>
        /// Key 422 is an enumeration with eight sampling-rate options, from C250 to C2000 in steps
        /// of 250. The dictionary supplies the label text key shown for each option.
        /// </summary>
        public static EnumerationDynamicSettingInfo SamplesPerSecondPressurePod_0017 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)422, DataType.Enum.ToType(), typeof(PressureSamplesPerSecond), "A_PressureSamplesPerSecond_255", "A_PressureSamplesPerSecondTooltip_255",
            category: SettingCategory.General, localizedKeyMap: new Dictionary<Enum, string> {
                { PressureSamplesPerSecond.C250, "A_Pressure250SamplesPerSecondLabel_20" },
                { PressureSamplesPerSecond.C500, "A_Pressure500SamplesPerSecondLabel_20" },
                { PressureSamplesPerSecond.C750, "A_Pressure750SamplesPerSecondLabel_20" },
                { PressureSamplesPerSecond.C1000, "A_Pressure1000SamplesPerSecondLabel_20" },
                { PressureSamplesPerSecond.C1250, "A_Pressure1250SamplesPerSecondLabel_20" },
                { PressureSamplesPerSecond.C1500, "A_Pressure1500SamplesPerSecondLabel_20" },
                { PressureSamplesPerSecond.C1750, "A_Pressure1750SamplesPerSecondLabel_20" },
                { PressureSamplesPerSecond.C2000, "A_Pressure2000SamplesPerSecondLabel_20" }
            },
            tags: new string[] { "Pressure Samples Per Second", "PressurePod" }
        );

        /// <summary>
        /// Key 423 selects when the trigger fires: at peak pressure, at vacuum, or both. Each
        /// option has its own label text key.
        /// </summary>
        public static EnumerationDynamicSettingInfo TriggerMoment_PressurePod_0027 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)423, DataType.Enum.ToType(), typeof(PressurePodTriggerMoment), "A_PressureTriggerMoment_255", "A_PressureTriggerMomentTooltip_255", 
            category: SettingCategory.General, localizedKeyMap: new Dictionary<Enum, string> { 
                { PressurePodTriggerMoment.AtPeakPressure, "A_PeakTriggerMoment_20" },
                { PressurePodTriggerMoment.AtVacuum, "A_VaccumTriggerMoment_20" }, 
                { PressurePodTriggerMoment.Both, "A_BothTriggerMoment_20" } 
            },
            tags: new string[] { "Trigger Moment", "PressurePod" }
        );
        
        /// <summary>
        /// Key 424 selects the valve state as Open, Close or Auto. The dictionary holds the text
        /// key displayed for each state.
        /// </summary>
        public static EnumerationDynamicSettingInfo ValveState_PressurePod_0027 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)424, DataType.Enum.ToType(), typeof(PressurePodValveState), "A_PressurePodValveStateLabel_255", "A_PressurePodValveStateTooltip_255", 
        category: SettingCategory.General, localizedKeyMap: new Dictionary<Enum, string> { 
            { PressurePodValveState.Open, "A_PressureValveStateOpen_20" }, 
            { PressurePodValveState.Close, "A_CloseToolTip_255" }, 
            { PressurePodValveState.Auto, "A_AutoLabel_20" } 
        },
        tags: new string[] { "Valve State", "PressurePod" }
        ); 

        /// <summary>
        /// Key 425 has a wide range of -10000 to 10000 with a fine 0.001 step. It follows the
        /// shared unit setting but has no enable flag and no linked limits, so only its static
        /// range constrains it.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo NormalizedPressure_PressurePod_0017 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)425, typeof(float), "A_NormalizedPressure_255", "A_NormalizedPressureTooltip_255", category: SettingCategory.General, minValue: -10000, maxValue: 10000, allowDecimal: true, incrementValue: 0.001M,linkedUnit: new LinkedUnit(() => PressureUnits_PressurePod_0017), defaultItem: (PressureUnitsOfMeasurement.millibar, "A_mbar_20", 3), tags: new string[] { "Normalized Pressure", "PressurePod" });

        /// <summary>
        /// Key 1401 is in the Factory category. It ranges from 0 to 1 in steps of 0.1, and that
        /// range applies in the unit chosen by key 403.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo TriggerThreshold_PressurePod_0017 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)1401, typeof(float), "A_TriggerThreshold_255", "A_TriggerThresholdTooltip_255", category: SettingCategory.Factory, minValue: 0M, maxValue: 1M, allowDecimal: true, incrementValue: 0.1M, linkedUnit: new LinkedUnit(() => PressureUnits_PressurePod_0017), defaultItem: (PressureUnitsOfMeasurement.millibar, "A_mbar_20", 3), tags: new string[] { "PressurePod Trigger Threshold", "PressurePod" });
        /// <summary>
        /// Key 1402 is a Factory setting with no linked unit, so it is a plain number from -100 to
        /// 100 in steps of 0.001. Unit changes do not convert it.
        /// </summary>
        public static NumericDynamicSettingInfo PressureScale_PressurePod_0020 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)1402, typeof(float), "A_PressurePodScale_255", "A_PressurePodScaleToolTip_255", category: SettingCategory.Factory, minValue: -100, maxValue: 100, allowDecimal: true, incrementValue: 0.001M, tags: new string[] { "Pressure Scale", "Sample Count" });
        /// <summary>
        /// Key 1403 is a Factory enumeration with two valve types, latching and spring, each mapped
        /// to its own label text key.
        /// </summary>
        public static EnumerationDynamicSettingInfo ValveType_PressurePod_0031 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)1403, DataType.Enum.ToType(), typeof(PressurePodValveType), "A_ValveType_255", "A_ValveType_ToolTip_255", category: SettingCategory.Factory, localizedKeyMap: new Dictionary<Enum, string> { { PressurePodValveType.Latching, "A_ValveTypeLatching_255" }, { PressurePodValveType.Spring, "A_ValveTypeSpring_255" } }, tags: new string[] { "Pressure", "Valve" });


    }
}
