/*
 * Builds the EnergyPod device's dynamic-setting descriptors as public static fields and hands them
 * to DefinedDynamicSettings.Register through RegisterDefinedSets. Each registration passes a
 * setting group, the EnergyPod device type and the number 30 or 35. Each descriptor carries a key,
 * a stored type, label and tooltip resource keys, a category, a numeric range and step where it
 * applies, and search keywords. Many descriptors refer to others through lambdas: enable and inert
 * switches, minimum and maximum limits between paired values, a linked force unit and a radius,
 * some of them fields of MyPodSpeedPodSettings or MyPodGenericSettings. A second set of energy
 * descriptors repeats the first with numeric keys 600 to 609 and is registered under 35.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DefinedSettings = MyPod.Model.DeviceSettings.DefinedSettings;
using DeviceSettings = MyPod.Model.DeviceSettings;
using Enums = MyPod.Enums;
using EZDevice = EZMetrology.EZAnything.Data.Models.EZDevice;
using EZModels = EZMetrology.EZAnything.Data.Models;
using EZEnums = EZMetrology.EZAnything.Data;
using DynamicSetting = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting;
using DynamicSettingGroup = EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup;
using System.Windows;
using Device = EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using MyPod.Model.DeviceSettings;
using EZMetrology.EZAnything.Utils;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// Holds no instance state: every descriptor is a static field shared by all instances, and
    /// only the registration method belongs to an instance.
    /// </summary>
    class MyPodEnergyPodSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Makes 50 Register calls in five blocks. Each call reads a static field, so the type's
        /// static initializers run before the first one. Every descriptor is therefore already
        /// built when it is handed over, including the ones whose links name fields declared
        /// further down.
        /// </summary>
        public void RegisterDefinedSets()
        {
            // First block: the nine energy descriptors with the 0030 suffix, all in group
            // EnergyPod_0030 with 30 as the last argument.
            DefinedDynamicSettings.Register(EnergyModeEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(EnergyUncertainityEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(EnergyUncertainity_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(EnergyUpperToleranceEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(EnergyUpperTolerance_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(EnergyLowerToleranceEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(EnergyLowerTolerance_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(EnergySelfClosingLimit_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(ENGapTolerance_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);

            // Push block: thirteen push descriptors, all in EnergyPod_0030 with 30. Apart from
            // PushModeEnabled, none of them has an 0035 counterpart, so these objects are
            // registered only once.
            DefinedDynamicSettings.Register(PushModeEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushMode_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushMeasurementMetric_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushUpperTolerance_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushLowerTolerance_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushUpperWarning_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushLowerWarning_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushUpperTolEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushLowerTolEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushUpperWarningEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushLowerWarningEnabled_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushFinishCondition_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(PushSampleCount_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);

            // Force block: unit, sample frequency and noise threshold go to EnergyPod_0030. The
            // three offsets and three scales go to EnergyPod_0030_Sensor, the only group of that
            // name used in this method.
            DefinedDynamicSettings.Register(ForceUnit_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(ForceSampleFrequency_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(NoiseThreshold_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(ForceOffsetX_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030_Sensor, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(ForceOffsetY_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030_Sensor, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(ForceOffsetZ_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030_Sensor, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(ForceScaleX_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030_Sensor, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(ForceScaleY_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030_Sensor, EZEnums.DeviceType.EnergyPod, 30);
            DefinedDynamicSettings.Register(ForceScaleZ_EnergyPod_0030, DynamicSettingGroup.EnergyPod_0030_Sensor, EZEnums.DeviceType.EnergyPod, 30);


            // These nine verification descriptors are fields of MyPodSpeedPodSettings. They are
            // registered here for the EnergyPod device type under EnergyPod_0030 with 35, so the
            // same objects also serve this device.
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.VerificationDate_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.VerificationStaticTestResult_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.Verification6DPSTestResult_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.Verification25DPSTestResult_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.Verification50DPSTestResult_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.Verification100DPSTestResult_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.Verification190DPSTestResult_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.Verification390DPSTestResult_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(MyPodSpeedPodSettings.VerificationInterval_SpeedPod_0034, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);

            // The 0035 energy descriptors use the same group as the 0030 ones but 35 as the last
            // argument. They are separate objects with their own numeric keys, and their enable
            // and inert links point only at other 0035 fields.
            DefinedDynamicSettings.Register(EnergyModeEnabled_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(EnergyUncertainityEnabled_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(EnergyUncertainity_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(EnergyUpperToleranceEnabled_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(EnergyLowerToleranceEnabled_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(EnergyUpperTolerance_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(EnergyLowerTolerance_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(EnergySelfClosingLimit_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            DefinedDynamicSettings.Register(ENGapTolerance_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
            // PushModeEnabled_EnergyPod_0035 is the only push entry with 35. The other push
            // descriptors stay registered with 30 only.
            DefinedDynamicSettings.Register(PushModeEnabled_EnergyPod_0035, DynamicSettingGroup.EnergyPod_0030, EZEnums.DeviceType.EnergyPod, 35);
        }
       
        /// <summary>
        /// Takes no links itself, but the energy uncertainty, tolerance-enable and tolerance
        /// descriptors name it in LinkedIsInert with false. Its value therefore governs whether
        /// those descriptors are inert.
        /// </summary>
        public static BooleanDynamicSettingInfo EnergyModeEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.EnergyModeEnabled, typeof(bool), "EnergyModeEnabled_255", "EnergyModeEnabledTooltip_255", 
			category: Enums.SettingCategory.General, keywords: new []{"Energy"});

		/// <summary>
		/// Has no inert link, unlike the two tolerance-enable flags. Its only role here is as the
		/// LinkedIsEnabled target of EnergyUncertainity_EnergyPod_0030.
		/// </summary>
		public static BooleanDynamicSettingInfo EnergyUncertainityEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.EnergyUncertainityEnabled, typeof(bool), "A_EnergyUncertainityEnabled_255", "A_EnergyUncertainityEnabledToolTip_255", 
			category: Enums.SettingCategory.General, keywords: new []{"Energy", "Uncertainity"});

		/// <summary>
		/// The linked settings are passed as lambdas, so the target field is read when the link is
		/// consulted, not when this initializer runs. Static initializers run in textual order, so
		/// a direct reference to a field declared later would still hold null at this point. The
		/// range is 0 to 10000 in steps of 0.01, shown in Joules.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo EnergyUncertainity_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.EnergyUncertainity, typeof(float), "A_DSUncertainityEnabled_20", "A_EnergyUncertainityToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => EnergyUncertainityEnabled_EnergyPod_0030), 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030, false), 
			lowerTolerance: 0m, 
			upperTolerance: 10000m, 
			category: Enums.SettingCategory.General, 
			padding: true, 
			stepValue: 0.01m, 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Door Angle", "Uncertainity"});

		/// <summary>
		/// Uses the same label resource key, "A_CsUpperTol_255", as the EnergyUpperTolerance
		/// descriptor it enables. It becomes inert through the energy-mode flag.
		/// </summary>
		public static BooleanDynamicSettingInfo EnergyUpperToleranceEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.EnergyUpperToleranceEnabled, typeof(bool), "A_CsUpperTol_255", "A_EnergyUpperToeranceEnabledTooltip_255", 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030, false), 
			category: Enums.SettingCategory.General, keywords: new []{"Energy Upper tolerance", "Tolerance"});

		/// <summary>
		/// Its minimum is linked to EnergyLowerTolerance_EnergyPod_0030, which is declared below,
		/// so only the lambda form works here. For example, with the lower tolerance at 2.50 J,
		/// that value becomes the floor for this one.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo EnergyUpperTolerance_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.EnergyUpperTolerance, typeof(float), "A_CsUpperTol_255", "A_ENUpperTolToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => EnergyUpperToleranceEnabled_EnergyPod_0030), 
			numericMinLinkedSettings: new [] {new LinkedMinLimit(() => EnergyLowerTolerance_EnergyPod_0030)}, 
			category: Enums.SettingCategory.General, 
			lowerTolerance: 0m, 
			upperTolerance: 10000m, 
			padding: true, 
			stepValue: 0.01m, 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030, false), 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Energy Upper tolerance", "Tolerance"});

		/// <summary>
		/// Gates EnergyLowerTolerance_EnergyPod_0030 through LinkedIsEnabled and is itself made
		/// inert through the energy-mode flag.
		/// </summary>
		public static BooleanDynamicSettingInfo EnergyLowerToleranceEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.EnergyLowerToleranceEnabled, typeof(bool), "A_CsLowerTolEnabled_255", "A_EnergyLowerToeranceEnabledTooltip_255", 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030, false), 
			category: Enums.SettingCategory.General, keywords: new []{"Energy Lower tolerance", "Tolerance Enabled"});

		/// <summary>
		/// Its maximum is linked to the upper tolerance, mirroring the minimum link on the upper
		/// tolerance, so the pair is bounded from both sides. For example, with the upper tolerance
		/// at 5.00 J, this value is capped at 5.00.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo EnergyLowerTolerance_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.EnergyLowerTolerance, typeof(float), "A_DoorAngleLowerTolerance_20", "A_ENLowerTolToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => EnergyLowerToleranceEnabled_EnergyPod_0030), 
			numericLinkedSettings: new [] {new LinkedMaxLimit(() => EnergyUpperTolerance_EnergyPod_0030)}, 
			category: Enums.SettingCategory.General, 
			lowerTolerance: 0m, 
			upperTolerance: 10000m, 
			padding: true, 
			stepValue: 0.01m, 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0030, false), 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Door Angle", "Tolerance", "Lower Tolerance"});

		/// <summary>
		/// Has no enable, inert or limit links, so it is not tied to the energy-mode flag. Its
		/// range is 0 to 9999 in steps of 0.1, coarser than the tolerances' 0.01.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo EnergySelfClosingLimit_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.EnergySelfClosingLimit, typeof(float), "A_SelfClosingLimit_20", "A_SelfClosingLimitToolTip_255", 
			category: Enums.SettingCategory.General, 
			lowerTolerance: 0m, 
			upperTolerance: 9999m, 
			padding: true, 
			stepValue: 0.1m, 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Door Energy"});

		/// <summary>
		/// Links a radius from MyPodSpeedPodSettings.CSDoorRadius_Any_0000 with 1000.0m as the
		/// second argument. Its category is ClosingSpeedMode, where the other energy descriptors
		/// use General. The range is 0 to 1000 in steps of 0.1.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ENGapTolerance_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.ENGapTolerance, typeof(float), "A_GapTolerance_20", "A_CsGapToleranceToolTip_255", 
			radiusSpecification: new LinkedRadius(() => MyPodSpeedPodSettings.CSDoorRadius_Any_0000, 1000.0m), 
			category: Enums.SettingCategory.ClosingSpeedMode, 
			lowerTolerance: 0m, 
			upperTolerance: 1000m, 
			padding: true, 
			stepValue: 0.1m, 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Closing Speed"});

		/// <summary>
		/// Both its enabled and inert states come from
		/// MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024. The four push tolerance
		/// and warning enable flags repeat this same pair of links.
		/// </summary>
		public static BooleanDynamicSettingInfo PushModeEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.PushModeEnabled, typeof(bool), "A_PushEnabled_255", "A_PushEnabledTooltip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			isInertSpecification: new LinkedIsInert(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024, false), 
			category: Enums.SettingCategory.Push, keywords: new []{"Push", "Force", "Latch Analysis Module"});

		/// <summary>
		/// The 0035 descriptors are keyed by a ushort cast to DynamicSettingInfo.Key instead of a
		/// DynamicSetting member, one key from 600 to 609 each. The declaration order differs from
		/// the key order: upper-enabled is 603, upper tolerance 604, lower-enabled 605 and lower
		/// tolerance 606. Check the key, not the position, when adding or moving one.
		/// </summary>
		public static BooleanDynamicSettingInfo EnergyModeEnabled_EnergyPod_0035 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)600, typeof(bool), "EnergyModeEnabled_255", "EnergyModeEnabledTooltip_255", 
			category: Enums.SettingCategory.General, keywords: new []{"Energy"});

		/// <summary>
		/// Copies the 0030 flag's labels, category and keywords, but with key 601.
		/// </summary>
		public static BooleanDynamicSettingInfo EnergyUncertainityEnabled_EnergyPod_0035 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)601, typeof(bool), "A_EnergyUncertainityEnabled_255", "A_EnergyUncertainityEnabledToolTip_255", 
			category: Enums.SettingCategory.General, keywords: new []{"Energy", "Uncertainity"});

		/// <summary>
		/// Links only to 0035 fields. If it pointed at an 0030 field, its enabled and inert state
		/// would follow the other set.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo EnergyUncertainity_EnergyPod_0035 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)602, typeof(float), "A_DSUncertainityEnabled_20", "A_EnergyUncertainityToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => EnergyUncertainityEnabled_EnergyPod_0035), 
			category: Enums.SettingCategory.General, 
			lowerTolerance: 0m, 
			upperTolerance: 10000m, 
			padding: true, 
			stepValue: 0.01m, 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035, false), 
			keywords: new []{"Door Angle", "Uncertainity"});

		/// <summary>
		/// Like its 0030 counterpart, it becomes inert through EnergyModeEnabled_EnergyPod_0035.
		/// </summary>
		public static BooleanDynamicSettingInfo EnergyUpperToleranceEnabled_EnergyPod_0035 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)603, typeof(bool), "A_CsUpperTol_255", "A_EnergyUpperToeranceEnabledTooltip_255", 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035, false), 
			category: Enums.SettingCategory.General, keywords: new []{"Energy Upper tolerance", "Tolerance"});

		/// <summary>
		/// Key 605, declared before the upper tolerance (604). It gates
		/// EnergyLowerTolerance_EnergyPod_0035.
		/// </summary>
		public static BooleanDynamicSettingInfo EnergyLowerToleranceEnabled_EnergyPod_0035 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)605, typeof(bool), "A_CsLowerTolEnabled_255", "A_EnergyLowerToeranceEnabledTooltip_255", 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035, false), 
			category: Enums.SettingCategory.General, keywords: new []{"Energy Lower tolerance", "Tolerance Enabled"});

		/// <summary>
		/// Its minimum is linked to EnergyLowerTolerance_EnergyPod_0035, declared next. As in the
		/// 0030 set, the lambda defers reading that field until the link is used.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo EnergyUpperTolerance_EnergyPod_0035 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)604, typeof(float), "A_CsUpperTol_255", "A_ENUpperTolToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => EnergyUpperToleranceEnabled_EnergyPod_0035), 
			numericMinLinkedSettings: new [] {new LinkedMinLimit(() => EnergyLowerTolerance_EnergyPod_0035)}, 
			category: Enums.SettingCategory.General, 
			lowerTolerance: 0m, 
			upperTolerance: 10000m, 
			padding: true, 
			stepValue: 0.01m, 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035, false), 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Energy Upper tolerance", "Tolerance"});

		/// <summary>
		/// Its maximum is linked to EnergyUpperTolerance_EnergyPod_0035, closing the lower and
		/// upper pair for the 0035 set.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo EnergyLowerTolerance_EnergyPod_0035 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)606, typeof(float), "A_DoorAngleLowerTolerance_20", "A_ENLowerTolToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => EnergyLowerToleranceEnabled_EnergyPod_0035), 
			numericLinkedSettings: new [] {new LinkedMaxLimit(() => EnergyUpperTolerance_EnergyPod_0035)}, 
			category: Enums.SettingCategory.General, 
			lowerTolerance: 0m, 
			upperTolerance: 10000m, 
			padding: true, 
			stepValue: 0.01m, 
			isInertSpecification: new LinkedIsInert(() => EnergyModeEnabled_EnergyPod_0035, false), 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Door Angle", "Tolerance", "Lower Tolerance"});

		/// <summary>
		/// Like the 0030 self-closing limit, it has no enable or inert links. Only its key, 607,
		/// differs.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo EnergySelfClosingLimit_EnergyPod_0035 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)607, typeof(float), "A_SelfClosingLimit_20", "A_SelfClosingLimitToolTip_255", 
			category: Enums.SettingCategory.General, 
			lowerTolerance: 0m, 
			upperTolerance: 9999m, 
			padding: true, 
			stepValue: 0.1m, 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Door Energy"});

		/// <summary>
		/// Shares the 0030 gap tolerance's radius link to the SpeedPod door radius, so both sets
		/// read the same radius descriptor.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ENGapTolerance_EnergyPod_0035 = new UnitizedNumericDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)608, typeof(float), "A_GapTolerance_20", "A_CsGapToleranceToolTip_255", 
			radiusSpecification: new LinkedRadius(() => MyPodSpeedPodSettings.CSDoorRadius_Any_0000, 1000.0m), 
			category: Enums.SettingCategory.ClosingSpeedMode, 
			lowerTolerance: 0m, 
			upperTolerance: 1000m, 
			padding: true, 
			stepValue: 0.1m, 
			shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), 
			keywords: new []{"Closing Speed"});

		/// <summary>
		/// Key 609, with the same latch-module links as PushModeEnabled_EnergyPod_0030. It is the
		/// only push descriptor in the 0035 set.
		/// </summary>
		public static BooleanDynamicSettingInfo PushModeEnabled_EnergyPod_0035 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)(ushort)609, typeof(bool), "A_PushEnabled_255", "A_PushEnabledTooltip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			isInertSpecification: new LinkedIsInert(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024, false), 
			category: Enums.SettingCategory.Push, keywords: new []{"Push", "Force", "Latch Analysis Module"});


		/// <summary>
		/// The stored type comes from DataType.EZMetrologySpecialBits while the values are
		/// ForceMode members. The display map gives Maximum and Average each a label key, and
		/// Average reuses the metric's average label key. It is enabled by the latch-module flag
		/// but has no inert link.
		/// </summary>
		public static EnumerationDynamicSettingInfo PushMode_EnergyPod_0030 = new EnumerationDynamicSettingInfo(DynamicSetting.PushMode, EZMetrology.Enums.DataTypeEnum.ToType(EZMetrology.Enums.DataType.EZMetrologySpecialBits), typeof(EZEnums.ForceMode), "A_PushMode_255", "A_PushModeToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			category: Enums.SettingCategory.Push, 
			enumerationToDisplay: new Dictionary<Enum, string> { [EZEnums.ForceMode.Maximum] = "A_ForceModeMaxLabel_255", [EZEnums.ForceMode.Average] = "A_ForceMetricAvgLabel_255" }, keywords: new []{"Force", "Push"});

		/// <summary>
		/// Uses the same stored type and latch-module enable link as PushMode. Its display map
		/// covers three ForceMetric members: Maximum, Minimum and Average.
		/// </summary>
		public static EnumerationDynamicSettingInfo PushMeasurementMetric_EnergyPod_0030 = new EnumerationDynamicSettingInfo(DynamicSetting.PushMeasurementMetric, EZMetrology.Enums.DataTypeEnum.ToType(EZMetrology.Enums.DataType.EZMetrologySpecialBits), typeof(EZEnums.ForceMetric), "A_ForceMetric_255", "A_ForceMetricToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			category: Enums.SettingCategory.Push, 
			enumerationToDisplay: new Dictionary<Enum, string> { [EZEnums.ForceMetric.Maximum] = "A_ForceMetricMaxLabel_255", [EZEnums.ForceMetric.Minimum] = "A_ForceMetricMinLabel_255", [EZEnums.ForceMetric.Average] = "A_ForceMetricAvgLabel_255" }, keywords: new []{"Push", "Force", "Measurement Metric"});

		/// <summary>
		/// The four push limits are linked so that lower tolerance ≤ lower warning ≤ upper warning
		/// ≤ upper tolerance. This one's minimum is the upper warning. For example, with the upper
		/// warning at 40 N, this value cannot be set below 40. All four take their unit from
		/// ForceUnit_EnergyPod_0030 and range 0 to 9999 in steps of 0.1.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo PushUpperTolerance_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.PushUpperTolerance, typeof(float), "A_PushUpperTol_255", "A_PushUpperTolToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => PushUpperTolEnabled_EnergyPod_0030), 
			numericMinLinkedSettings: new [] {new LinkedMinLimit(() => PushUpperWarning_EnergyPod_0030)}, 
			category: Enums.SettingCategory.Push, 
			lowerTolerance: 0m, 
			upperTolerance: 9999m, 
			padding: true, 
			stepValue: 0.1m, 
			unitGroupSpecification: new LinkedUnit(() => ForceUnit_EnergyPod_0030), 
			shownUnitTuple: (EZEnums.ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), keywords: new []{"Push", "Force", "Upper", "Tolerance"});

		/// <summary>
		/// The lower tolerance is capped by the lower warning and the upper tolerance.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo PushLowerTolerance_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.PushLowerTolerance, typeof(float), "A_PushLowerTol_255", "A_PushLowerTolToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => PushLowerTolEnabled_EnergyPod_0030), 
			numericLinkedSettings: new [] {new LinkedMaxLimit(() => PushLowerWarning_EnergyPod_0030), new LinkedMaxLimit(() => PushUpperTolerance_EnergyPod_0030)}, 
			category: Enums.SettingCategory.Push, 
			lowerTolerance: 0m, 
			upperTolerance: 9999m, 
			padding: true, 
			stepValue: 0.1m, 
			unitGroupSpecification: new LinkedUnit(() => ForceUnit_EnergyPod_0030), 
			shownUnitTuple: (EZEnums.ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), keywords: new []{"Push", "Force", "Lower", "Tolerance"});

		/// <summary>
		/// Sits between the upper tolerance (maximum) and the lower warning (minimum). For example,
		/// with tolerance at 50 N and lower warning at 20 N, it must stay between 20 and 50.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo PushUpperWarning_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.PushUpperWarning, typeof(float), "A_PushUpperWarning_255", "A_PushUpperWarningToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => PushUpperWarningEnabled_EnergyPod_0030), 
			numericLinkedSettings: new [] {new LinkedMaxLimit(() => PushUpperTolerance_EnergyPod_0030)}, 
			numericMinLinkedSettings: new []{new LinkedMinLimit(() => PushLowerWarning_EnergyPod_0030)}, 
			category: Enums.SettingCategory.Push, 
			lowerTolerance: 0m, 
			upperTolerance: 9999m, 
			padding: true, 
			stepValue: 0.1m, 
			unitGroupSpecification: new LinkedUnit(() => ForceUnit_EnergyPod_0030), 
			shownUnitTuple: (EZEnums.ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), keywords: new []{"Push", "Force", "Upper", "Warning"});

		/// <summary>
		/// Bounded above by the upper warning and below by the lower tolerance. For example, with
		/// upper warning 40 N and lower tolerance 10 N, it must stay within 10 to 40.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo PushLowerWarning_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.PushLowerWarning, typeof(float), "A_PushLowerWarning_255", "A_PushLowerWarningToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => PushLowerWarningEnabled_EnergyPod_0030), 
			numericLinkedSettings: new [] {new LinkedMaxLimit(() => PushUpperWarning_EnergyPod_0030)}, 
			numericMinLinkedSettings: new []{new LinkedMinLimit(() => PushLowerTolerance_EnergyPod_0030)}, 
			category: Enums.SettingCategory.Push, 
			lowerTolerance: 0m, 
			upperTolerance: 9999m, 
			padding: true, 
			stepValue: 0.1m, 
			unitGroupSpecification: new LinkedUnit(() => ForceUnit_EnergyPod_0030), 
			shownUnitTuple: (EZEnums.ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), keywords: new []{"Push", "Force", "Lower", "Warning"});

		/// <summary>
		/// Gates PushUpperTolerance_EnergyPod_0030. Both its own enabled and inert states follow
		/// the latch-module flag.
		/// </summary>
		public static BooleanDynamicSettingInfo PushUpperTolEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.PushUpperTolEnabled, typeof(bool), "A_PushUpperTolEnabled_255", "A_PushUpperTolEnabledToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			isInertSpecification: new LinkedIsInert(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024, false), 
			category: Enums.SettingCategory.Push, keywords: new []{"Push", "Force", "Upper", "Tolerance"});

		/// <summary>
		/// Gates PushLowerTolerance_EnergyPod_0030 through LinkedIsEnabled, with the same
		/// latch-module links as the other push flags.
		/// </summary>
		public static BooleanDynamicSettingInfo PushLowerTolEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.PushLowerTolEnabled, typeof(bool), "A_PushLowerTolEnabled_255", "A_PushLowerTolEnabledToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			isInertSpecification: new LinkedIsInert(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024, false), 
			category: Enums.SettingCategory.Push, keywords: new []{"Push", "Force", "Lower", "Tolerance"});

		/// <summary>
		/// Gates PushUpperWarning_EnergyPod_0030, with the same latch-module links as the other
		/// push flags.
		/// </summary>
		public static BooleanDynamicSettingInfo PushUpperWarningEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.PushUpperWarningEnabled, typeof(bool), "A_PushUpperWarningEnabled_255", "A_PushUpperWarningEnabledToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			isInertSpecification: new LinkedIsInert(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024, false), 
			category: Enums.SettingCategory.Push, keywords: new []{"Push", "Force", "Upper", "Warning"});

		/// <summary>
		/// Gates PushLowerWarning_EnergyPod_0030, with the same latch-module links as the other
		/// push flags.
		/// </summary>
		public static BooleanDynamicSettingInfo PushLowerWarningEnabled_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.PushLowerWarningEnabled, typeof(bool), "A_PushLowerWarningEnabled_255", "A_PushLowerWarningEnabledToolTip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			isInertSpecification: new LinkedIsInert(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024, false), 
			category: Enums.SettingCategory.Push, keywords: new []{"Push", "Force", "Lower", "Warning"});

		/// <summary>
		/// Has no enable or inert links, so unlike the other push settings it does not follow the
		/// latch-module flag.
		/// </summary>
		public static BooleanDynamicSettingInfo PushFinishCondition_EnergyPod_0030 = new BooleanDynamicSettingInfo(DynamicSetting.PushFinishCondition, typeof(bool), "A_PushFinishCondition_255", "A_PushFinishConditionToolTip_255", 
			category: Enums.SettingCategory.Push, keywords: new []{"Push", "Force", "Final"}); 

		/// <summary>
		/// Stored as a byte, ranging 1 to 30 in whole steps without padding. The minimum is
		/// computed from MyPodGenericSettings.OperationMode_Any_0014: its value is turned into an
		/// OperationMode with Enum.ToObject, and Limited gives 3 while any other mode gives 1. For
		/// example, in Limited mode a count of 2 is below the minimum, while in another mode 1 is
		/// allowed.
		/// </summary>
		public static NumericDynamicSettingInfo PushSampleCount_EnergyPod_0030 = new NumericDynamicSettingInfo(DynamicSetting.PushSampleCount, typeof(byte), "A_PushSampleCount_255", "A_PushSampleCountTooltip_255", 
			isEnabledSpecification: new LinkedIsEnabled(() => MyPodSpeedPodSettings.LatchAnalysisModuleEnabled_SpeedPod_0024), 
			numericMinLinkedSettings: new[]{ new LinkedMinLimit{GetLinkedSettingInfo = () => MyPodGenericSettings.OperationMode_Any_0014, GetMinLimit = setting => ((EZEnums.OperationMode)Enum.ToObject(typeof(EZEnums.OperationMode), setting.Value)) == EZEnums.OperationMode.Limited? 3m : 1m}}, 
			category: Enums.SettingCategory.Push, 
			lowerTolerance: 1m, 
			upperTolerance: 30m, 
			padding: false, 
			stepValue: 1m, 
			keywords: new []{"Push", "Force", "Total", "Count"});

		/// <summary>
		/// Stores a ForceUnitsOfMeasurement value and is the LinkedUnit target of the four push
		/// limit descriptors. A change of unit can therefore rescale those values through the
		/// conversion delegate.
		/// </summary>
		public static UnitEnumerationDynamicSettingInfo ForceUnit_EnergyPod_0030 = new UnitEnumerationDynamicSettingInfo(DynamicSetting.ForceUnit, EZMetrology.Enums.DataTypeEnum.ToType(EZMetrology.Enums.DataType.EZMetrologySpecialBits), typeof(EZEnums.ForceUnitsOfMeasurement), "A_ForceUnitsSettingName_255", "A_ForceUnitsTooltip_255", 
			category: Enums.SettingCategory.General, 
			enumerationToDisplay: new Dictionary<Enum, (string, int)> { 
				// Each unit pairs a label resource key with a number. Newtons carries 1, while
				// Pounds and Kilograms carry 2.
				[EZEnums.ForceUnitsOfMeasurement.Newtons] = ("A_NewtonsForce_20", 1), 
				[EZEnums.ForceUnitsOfMeasurement.Pounds] = ("A_PoundsForce_20", 2), 
				[EZEnums.ForceUnitsOfMeasurement.Kilograms] = ("A_KilogramForce_20", 2) }, 
			conversionDelegate: (decimal value, decimal radius, Enum fromUnit, Enum toUnit) => 
			{ EZEnums.ForceUnitsOfMeasurement from = (EZEnums.ForceUnitsOfMeasurement)fromUnit; 
				// Converts in two stages: first into the base force unit from the source unit,
				// then from the base unit to the target unit. For example, Pounds to Newtons calls
				// ConvertForceUnitsToBase(value, Pounds) and then ConvertForceUnits(result,
				// Newtons). The value passes through double both ways, so the result has double
				// precision, not full decimal precision.
				EZEnums.ForceUnitsOfMeasurement to = (EZEnums.ForceUnitsOfMeasurement)toUnit; return 
				Convert.ToDecimal(Converter.ConvertForceUnits(Converter.ConvertForceUnitsToBase(Convert.ToDouble(value), from), to));}, 
			keywords: new []{"Units", "Force"});

		/// <summary>
		/// Offers five frequencies, from Hz125 to Hz2000, each with a label key, stored with the
		/// same special-bits type as the other enumerations.
		/// </summary>
		public static EnumerationDynamicSettingInfo ForceSampleFrequency_EnergyPod_0030 = new EnumerationDynamicSettingInfo(DynamicSetting.ForceSampleFrequency, EZMetrology.Enums.DataTypeEnum.ToType(EZMetrology.Enums.DataType.EZMetrologySpecialBits), typeof(EZEnums.ForceFrequency), "A_ForceFrequency_255", "A_ForceFrequencyToolTip_255", 
			category: Enums.SettingCategory.General, 
			enumerationToDisplay: new Dictionary<Enum, string> { [EZEnums.ForceFrequency.Hz125] = "A_125HTZ_20", [EZEnums.ForceFrequency.Hz250] = "A_250HTZ_20", [EZEnums.ForceFrequency.Hz500] = "A_500HTZ_20", [EZEnums.ForceFrequency.Hz1000] = "A_1000HTZ_20", [EZEnums.ForceFrequency.Hz2000] = "A_2000HTZ_20" }, 
			keywords: new []{"Force", "Frequency"});

		/// <summary>
		/// The minimum is 0.001 and the maximum is decimal.MaxValue, so the only cap on the high
		/// side is the decimal range. It has no unit and steps by 0.001.
		/// </summary>
		public static NumericDynamicSettingInfo NoiseThreshold_EnergyPod_0030 = new NumericDynamicSettingInfo(DynamicSetting.NoiseThreshold, typeof(float), "A_NoiseThreshold_30", "A_NoiseThresholdTooltip_255", 
			category: Enums.SettingCategory.General, 
			lowerTolerance: 0.001m, 
			upperTolerance: decimal.MaxValue, 
			padding: true, 
			stepValue: 0.001m, 
			keywords: new []{"Noise", "Force", "Push"});

		/// <summary>
		/// The three offsets are Factory-category values from -100000 to 100000 in steps of 0.1,
		/// shown in Joules. They are registered in the EnergyPod_0030_Sensor group.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetX_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.ForceOffsetX, typeof(float), "A_ForceOffsetX_255", "A_EnergyOffsetXToolTip_255", 
			category: Enums.SettingCategory.Factory, lowerTolerance: -100000m, upperTolerance: 100000m, padding: true, stepValue: 0.1m, shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), keywords: new []{"Offset X", "Energy"});

		/// <summary>
		/// Same range, step, unit and group as the X offset, with its own key and labels.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetY_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.ForceOffsetY, typeof(float), "A_ForceOffsetY_255", "A_EnergyOffsetYToolTip_255", 
			category: Enums.SettingCategory.Factory, lowerTolerance: -100000m, upperTolerance: 100000m, padding: true, stepValue: 0.1m, shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), keywords: new []{"Offset Y", "Energy"});

		/// <summary>
		/// Same range, step, unit and group as the X and Y offsets.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetZ_EnergyPod_0030 = new UnitizedNumericDynamicSettingInfo(DynamicSetting.ForceOffsetZ, typeof(float), "A_ForceOffsetZ_255", "A_EnergyOffsetZToolTip_255", 
			category: Enums.SettingCategory.Factory, lowerTolerance: -100000m, upperTolerance: 100000m, padding: true, stepValue: 0.1m, shownUnitTuple: (EZEnums.EnergyUnitsOfMeasurement.Joules, "A_Joules_20", 2), keywords: new []{"Offset Z", "Energy"});

		/// <summary>
		/// The scales share the offsets' range and step but are plain NumericDynamicSettingInfo
		/// objects with no shown unit. Like the offsets, they go to the sensor group.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleX_EnergyPod_0030 = new NumericDynamicSettingInfo(DynamicSetting.ForceScaleX, typeof(float), "A_ForceScaleX_30", "A_EnergyScaleXToolTip_255", 
			category: Enums.SettingCategory.Factory, lowerTolerance: -100000m, upperTolerance: 100000m, padding: true, stepValue: 0.1m, keywords: new []{"Scale X", "Energy"});

		/// <summary>
		/// Same settings as the X scale, with its own key and labels.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleY_EnergyPod_0030 = new NumericDynamicSettingInfo(DynamicSetting.ForceScaleY, typeof(float), "A_ForceScaleY_30", "A_EnergyScaleYToolTip_255", 
			category: Enums.SettingCategory.Factory, lowerTolerance: -100000m, upperTolerance: 100000m, padding: true, stepValue: 0.1m, keywords: new []{"Scale Y", "Energy"});

		/// <summary>
		/// This scale is filed under the Factory category like X and Y, so it is listed with the
		/// factory settings.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleZ_EnergyPod_0030 = new NumericDynamicSettingInfo(DynamicSetting.ForceScaleZ, typeof(float), "A_ForceScaleZ_30", "A_EnergyScaleZToolTip_255", 
			category: Enums.SettingCategory.Factory, lowerTolerance: -100000m, upperTolerance: 100000m, padding: true, stepValue: 0.1m, keywords: new []{"Scale Z", "Energy"});
    }
}
