/*
 * Declares the static descriptors for the SpeedPod device's dynamic settings, plus one rule that
 * decides when the closing-speed warning settings are inert. Each public static field names one
 * setting. Its type gives the kind of value the setting carries: boolean, plain or unitized
 * numeric, enumeration, bit flags, date, or a tolerance or latch table. The fields have no
 * initializers here. The private LinkedIsInert property links the closing-speed mode flag with the
 * generic operation mode, and it reports the warnings as inert when either setting excludes them.
 */
using System;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    partial class SpeedPodSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Fields that share a stem but differ in suffix are separate descriptors, not aliases, so
        /// code must name the exact field it means. Examples are DoorAngleModeEnabled_Any_0016 and
        /// DoorAngleModeEnabled_Any_0024. Most fields are mutable public statics, so any code can
        /// replace a descriptor after startup.
        /// </summary>
        public static BooleanDynamicSettingInfo SpeedModeEnabled_Any_0000;
        public static UnitEnumerationDynamicSettingInfo SpeedUnits_Any_0000;
        public static UnitEnumerationDynamicSettingInfo DisplacementUnit_Any_0000;
        public static NumericDynamicSettingInfo MeasurementAngle_Any_0000;
        public static BooleanDynamicSettingInfo MeasurementAngleEnabled_Any_0000;
        public static BooleanDynamicSettingInfo FramelessWindowEnabled_Any_0007;
        public static EnumerationDynamicSettingInfo FramelessWindowSensitivity_SpeedPod_0026;
        public static BooleanDynamicSettingInfo SaveMeasurementsCSV_Any_0008;
        public static BooleanDynamicSettingInfo WindowShakeToleranceEnabled_Any_0016;
        public static UnitizedNumericDynamicSettingInfo DoorSpeedUncertainity_Any_0014;
        public static BooleanDynamicSettingInfo DoorSpeedUncertainityEnabled_Any_0014;
        public static UnitizedNumericDynamicSettingInfo SelfClosingLimit_Any_0014;
        public static EnumerationDynamicSettingInfo InertialFrequency_Any_0018;
        public static NumericDynamicSettingInfo GapCount_Any_0021;
        public static UnitizedNumericDynamicSettingInfo SpeedAngle_Any_0000;
        public static BooleanDynamicSettingInfo VerticalHingeGeometry_Any_0000;
        public static BooleanDynamicSettingInfo WindowModeEnabled_Any_0000;
        public static BooleanDynamicSettingInfo WindowModeEngineering_Any_0000;
        /// <summary>
        /// The closing-speed limits below are separate numeric and enabled-flag fields. Window
        /// tolerances, by contrast, come from one table-typed descriptor.
        /// </summary>
        public static SpeedDependenceToleranceTableSettingInfo WindowTolerances_Any_0000;
        public static UnitizedNumericDynamicSettingInfo WindowRadius_0000;
        public static NumericDynamicSettingInfo WPMaxNumberOfReadings_Any_0000;
        public static UnitizedNumericDynamicSettingInfo SingleMMTSigma_Any_0000;
        /// <summary>
        /// These two flags differ only in their suffix and are two distinct settings.
        /// </summary>
        public static BooleanDynamicSettingInfo WindowShakeUncertainityEnabled_Any_0014;
        public static BooleanDynamicSettingInfo WindowShakeUncertainityEnabled_Any_0016;
        /// <summary>
        /// CSWarningsEnabledLinkedIsInert below also reads this flag. When the flag is present and
        /// not effectively true, the CS warning settings count as inert.
        /// </summary>
        public static BooleanDynamicSettingInfo CSClosingSpeedModeEnabled_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSDoorRadius_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSLowerTolerance_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSUpperTolerance_Any_0000;
        public static BooleanDynamicSettingInfo CSLowerTolEnabled_Any_0000;
        public static BooleanDynamicSettingInfo CSUpperTolEnabled_Any_0000;
        /// <summary>
        /// Each warning and tolerance limit in this group has its own Enabled flag. The inert rule
        /// at the end of the class covers the warnings as a whole, not each limit separately.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CSUpperWarning_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSLowerWarning_Any_0000;
        public static BooleanDynamicSettingInfo CSUpperWarningEnabled_Any_0000;
        public static BooleanDynamicSettingInfo CSLowerWarningEnabled_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSGapTolerance_Any_0000;
        public static BooleanDynamicSettingInfo CSGapModeEnabled_Any_0000;
        public static NumericDynamicSettingInfo CSMaxNumberOfReadings_Any_0000;
        /// <summary>
        /// Because this field is readonly, it can only be assigned in a static field initializer or
        /// a static constructor of SpeedPodSettings, in any part of the partial class. Any later
        /// write fails to compile.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo AutoLatchDetection_Any_0041;
        public static NumericDynamicSettingInfo GWave_Lower_Any_0000;
        public static NumericDynamicSettingInfo GWave_Upper_Any_0000;
        public static BooleanDynamicSettingInfo GWave_Enabled_Any_0000;
        public static BooleanDynamicSettingInfo GWave_Inverted_Any_0000;
        public static NumericDynamicSettingInfo GWave_Weight_Any_0000;
        public static NumericDynamicSettingInfo AWave_Upper_Any_0000;
        public static NumericDynamicSettingInfo AWave_Lower_Any_0000;
        public static BooleanDynamicSettingInfo AWave_Enabled_Any_0000;
        public static BooleanDynamicSettingInfo AWave_Inverted_Any_0000;
        public static NumericDynamicSettingInfo AWave_Weight_Any_0000;
        public static NumericDynamicSettingInfo Latch_Score_Tolerance_Any_0000;
        public static NumericDynamicSettingInfo VWave_Upper_Any_0000;
        public static NumericDynamicSettingInfo VWave_Lower_Any_0000;
        public static BooleanDynamicSettingInfo VWave_Enabled_Any_0000;
        public static BooleanDynamicSettingInfo VWave_Inverted_Any_0000;
        public static NumericDynamicSettingInfo VWave_Weight_Any_0000;
        /// <summary>
        /// The latch table is its own table-typed descriptor, separate from the per-wave scalar
        /// limits, weights and inversion flags above.
        /// </summary>
        public static LatchTableDynamicSettingInfo LatchTable_Any_0000;
        public static UnitizedNumericDynamicSettingInfo MaxReleaseAngle_Any_0041;
        public static UnitizedNumericDynamicSettingInfo StartMMTAngle_Any_0041;
        public static readonly BooleanDynamicSettingInfo OperationChecksEnabled_Any_0041;
        /// <summary>
        /// The door angle, hinge tip and friction groups appear twice. The first set uses
        /// _0014/_0016 suffixes and the second uses _0024. Suffixes are mixed inside the first set:
        /// for example, the HingeTip lower tolerances end in _0016 and the upper ones in _0014.
        /// Select fields by their full name rather than by pattern.
        /// </summary>
        public static BooleanDynamicSettingInfo DoorAngleModeEnabled_Any_0016;
        public static BooleanDynamicSettingInfo DoorAngleUpperToleranceEnabled_Any_0014;
        public static BooleanDynamicSettingInfo DoorAngleLowerToleranceEnabled_Any_0014;
        public static UnitizedNumericDynamicSettingInfo DoorAngleUpperTolerance_Any_0014;
        public static UnitizedNumericDynamicSettingInfo DoorAngleLowerTolerance_Any_0014;
        public static UnitizedNumericDynamicSettingInfo DoorAngleUncertainity_Any_0014;
        public static BooleanDynamicSettingInfo DoorAngleUncertainityEnabled_Any_0014;
        public static BooleanDynamicSettingInfo DoorAngleModeEnabled_Any_0024;
        public static BooleanDynamicSettingInfo DoorAngleUpperToleranceEnabled_Any_0024;
        public static BooleanDynamicSettingInfo DoorAngleLowerToleranceEnabled_Any_0024;
        public static UnitizedNumericDynamicSettingInfo DoorAngleUpperTolerance_Any_0024;
        public static UnitizedNumericDynamicSettingInfo DoorAngleLowerTolerance_Any_0024;
        public static UnitizedNumericDynamicSettingInfo DoorAngleUncertainity_Any_0024;
        public static BooleanDynamicSettingInfo DoorAngleUncertainityEnabled_Any_0024;
        public static BooleanDynamicSettingInfo HingetipModeEnabled_Any_0016;
        public static UnitizedNumericDynamicSettingInfo HingeTipUncertainity_Any_0014;
        public static BooleanDynamicSettingInfo HingeTipLowerToleranceXEnabled_Any_0016;
        public static BooleanDynamicSettingInfo HingeTipLowerToleranceYEnabled_Any_0016;
        public static UnitizedNumericDynamicSettingInfo HingeTipLowerToleranceX_Any_0016;
        public static UnitizedNumericDynamicSettingInfo HingeTipLowerToleranceY_Any_0016;
        public static BooleanDynamicSettingInfo HingeTipUpperToleranceXEnabled_Any_0014;
        public static BooleanDynamicSettingInfo HingeTipUpperToleranceYEnabled_Any_0014;
        public static UnitizedNumericDynamicSettingInfo HingeTipUpperToleranceX_Any_0014;
        public static UnitizedNumericDynamicSettingInfo HingeTipUpperToleranceY_Any_0014;
        public static BooleanDynamicSettingInfo HingeTipUncertainityEnabled_Any_0014;
        public static BooleanDynamicSettingInfo HingetipModeEnabled_Any_0024;
        public static UnitizedNumericDynamicSettingInfo HingeTipUncertainity_Any_0024;
        public static BooleanDynamicSettingInfo HingeTipLowerToleranceXEnabled_Any_0024;
        public static BooleanDynamicSettingInfo HingeTipLowerToleranceYEnabled_Any_0024;
        public static UnitizedNumericDynamicSettingInfo HingeTipLowerToleranceX_Any_0024;
        public static UnitizedNumericDynamicSettingInfo HingeTipLowerToleranceY_Any_0024;
        public static BooleanDynamicSettingInfo HingeTipUpperToleranceXEnabled_Any_0024;
        public static BooleanDynamicSettingInfo HingeTipUpperToleranceYEnabled_Any_0024;
        public static UnitizedNumericDynamicSettingInfo HingeTipUpperToleranceX_Any_0024;
        public static UnitizedNumericDynamicSettingInfo HingeTipUpperToleranceY_Any_0024;
        public static BooleanDynamicSettingInfo HingeTipUncertainityEnabled_Any_0024;
        public static BooleanDynamicSettingInfo FrictionModeEnabled_Any_0016;
        public static BooleanDynamicSettingInfo FrictionNormalizationEnabled_Any_0014;
        public static UnitizedNumericDynamicSettingInfo FrictionUncertainity_Any_0014;
        public static BooleanDynamicSettingInfo FrictionUncertainityEnabled_Any_0014;
        /// <summary>
        /// Friction tolerances here are table-typed. The SpeedPod_0028 friction fields further down
        /// add scalar upper and lower tolerances, each with its own enabled flag.
        /// </summary>
        public static SpeedDependenceToleranceTableSettingInfo FrictionTolerances_Any_0016;
        public static BooleanDynamicSettingInfo FrictionModeEnabled_Any_0024;
        public static BooleanDynamicSettingInfo FrictionNormalizationEnabled_Any_0024;
        public static UnitizedNumericDynamicSettingInfo FrictionUncertainity_Any_0024;
        public static BooleanDynamicSettingInfo FrictionUncertainityEnabled_Any_0024;
        public static SpeedDependenceToleranceTableSettingInfo FrictionTolerances_Any_0024;
        public static BooleanDynamicSettingInfo SpringModeEnabled_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringUpperToleranceEnabled_SpeedPod_0027;
        public static UnitizedNumericDynamicSettingInfo SpringUpperTolerance_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringLowerToleranceEnabled_SpeedPod_0027;
        public static UnitizedNumericDynamicSettingInfo SpringLowerTolerance_SpeedPod_0027;
        public static UnitizedNumericDynamicSettingInfo SpringUncertainity_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringUncertainityEnabled_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringUnidirectionalEnabled_SpeedPod_0027;
        public static UnitizedNumericDynamicSettingInfo FrictionUpperTolerance_SpeedPod_0028;
        public static UnitizedNumericDynamicSettingInfo FrictionLowerTolerance_SpeedPod_0028;
        public static BooleanDynamicSettingInfo FrictionLowerToleranceEnabled_SpeedPod_0028;
        public static BooleanDynamicSettingInfo FrictionUpperToleranceEnabled_SpeedPod_0028;
        public static NumericDynamicSettingInfo FrictionSlope_SpeedPod_0028;
        /// <summary>
        /// VerificationDate exists both as this _SpeedPod_0034 field and as
        /// VerificationDate_Any_0000 at the end of the list. They are separate descriptors.
        /// </summary>
        public static DateTimeDynamicSettingInfo VerificationDate_SpeedPod_0034;
        public static NumericDynamicSettingInfo VerificationStaticTestResult_SpeedPod_0034;
        public static NumericDynamicSettingInfo Verification6DPSTestResult_SpeedPod_0034;
        public static NumericDynamicSettingInfo Verification25DPSTestResult_SpeedPod_0034;
        public static NumericDynamicSettingInfo Verification50DPSTestResult_SpeedPod_0034;
        public static NumericDynamicSettingInfo Verification100DPSTestResult_SpeedPod_0034;
        public static NumericDynamicSettingInfo Verification190DPSTestResult_SpeedPod_0034;
        public static NumericDynamicSettingInfo Verification390DPSTestResult_SpeedPod_0034;
        public static EnumerationDynamicSettingInfo VerificationInterval_SpeedPod_0034;
        public static UnitizedNumericDynamicSettingInfo MinimumJerk_Any_0000;
        /// <summary>
        /// This block of speed limits and enabled flags is readonly, like AutoLatchDetection and
        /// OperationChecksEnabled. These field references cannot change once the class's static
        /// initialization has run.
        /// </summary>
        public static readonly NumericDynamicSettingInfo MinimumSpeedLimit_Any_0000;
        public static readonly NumericDynamicSettingInfo MaximumSpeedLimit_Any_0000;
        public static readonly BooleanDynamicSettingInfo MinimumSpeedLimitEnabled_Any_0000;
        public static readonly BooleanDynamicSettingInfo MaximumSpeedLimitEnabled_Any_0000;
        public static readonly BooleanDynamicSettingInfo MinimumRequiredAngleEnabled_Any_0000;
        public static readonly BooleanDynamicSettingInfo MaximumReleaseAngleEnabled_Any_0000;
        public static readonly BooleanDynamicSettingInfo MinimumJerkEnabled_Any_0000;
        public static readonly BooleanDynamicSettingInfo ValidForceEnabled_Any_0000;
        public static BooleanDynamicSettingInfo BlueToothEnabled_Any_0000;
        public static NumericDynamicSettingInfo UsageCounter_Any_0000;
        public static BooleanDynamicSettingInfo CodeEntered_Any_0000;
        public static DateTimeDynamicSettingInfo CalibrationDate_Any_0000;
        /// <summary>
        /// AllowedModes is a bit-flag descriptor, so one stored value can mark several modes at the
        /// same time.
        /// </summary>
        public static BitFlagDynamicSettingInfo AllowedModes_Any_0000;
        public static NumericDynamicSettingInfo Accel100GXOffset_Any_0000;
        public static NumericDynamicSettingInfo Accel100GYOffset_Any_0000;
        public static NumericDynamicSettingInfo Accel100GZOffset_Any_0000;
        public static NumericDynamicSettingInfo Accel100GXScale_Any_0006;
        public static NumericDynamicSettingInfo Accel100GYScale_Any_0006;
        public static NumericDynamicSettingInfo Accel100GZScale_Any_0006;
        public static NumericDynamicSettingInfo ManualRecordBuffer_Any_0000;
        /// <summary>
        /// These module-enabled flags are separate fields from the mode-enabled flags declared
        /// earlier in each group.
        /// </summary>
        public static BooleanDynamicSettingInfo WindowModuleEnabled_Any_0008;
        public static BooleanDynamicSettingInfo DoorAngleModuleEnabled_Any_0014;
        public static BooleanDynamicSettingInfo HingetipModuleEnabled_Any_0014;
        public static BooleanDynamicSettingInfo FrictionModuleEnabled_Any_0014;
        public static BooleanDynamicSettingInfo TrajectoryModuleEnabled_SpeedPod_0024;
        public static BooleanDynamicSettingInfo UniversalHingeModuleEnabled_SpeedPod_0024;
        public static BooleanDynamicSettingInfo SlidingDoorModuleEnabled_SpeedPod_0024;
        public static BooleanDynamicSettingInfo LatchAnalysisModuleEnabled_SpeedPod_0024;
        public static DateTimeDynamicSettingInfo VerificationDate_Any_0000;

        /// <summary>
        /// The property is expression-bodied, so each read builds a new LinkedIsInert with fresh
        /// delegates and nothing is cached. InertValue is carried next to GetIsInert as part of the
        /// same rule.
        /// </summary>
        private static LinkedIsInert CSWarningsEnabledLinkedIsInert => new LinkedIsInert()
        {
            InertValue = false,
            GetLinkedSettingInfos = () => new IKnownDynamicSettingInfo[]
            {
                CSClosingSpeedModeEnabled_Any_0000,
                GenericSettings.OperationMode_Any_0014
            },
            GetIsInert = (settings) =>
            {
                // These are direct casts. A null entry stays null, but an entry of another type
                // throws InvalidCastException. The caller must therefore pass settings that match
                // GetLinkedSettingInfos in both type and order.
                var csClosingSpeedMode = (BooleanDynamicSetting)settings[0];
                var operationMode = (OperationModeSetting)settings[1];

                // With ?., a missing flag yields null, and null == false is false, so a null flag
                // does not make the rule inert. Only a present flag that is not effectively true
                // returns true here, whatever the operation mode.
                if (csClosingSpeedMode?.IsEffectivelyTrue == false)
                    return true;

                // Enum.ToObject boxes the integral value as the enum even when no member matches.
                // The pattern test therefore succeeds whenever operationMode is non-null, and
                // undefined values fall to the default branch.
                if (operationMode != null && Enum.ToObject(typeof(EZMetrology.EZAnything.Data.OperationMode), operationMode.Value) is EZMetrology.EZAnything.Data.OperationMode opMode)
                {
                    switch (opMode)
                    {
                        // These two modes make the warnings inert even when the closing-speed flag
                        // is on. For example, a flag that is effectively true combined with
                        // CollisionTesting returns true.
                        case EZMetrology.EZAnything.Data.OperationMode.ObstacleDetection:
                        case EZMetrology.EZAnything.Data.OperationMode.CollisionTesting:
                            return true;
                        default:
                            break;
                    }
                }

                // This line is reached when the flag is null or effectively true and the operation
                // mode is null or any other mode. For example, with both settings null the result
                // is false, so the warnings stay active.
                return false;
            }

        };
    }

}
