/*
 * Declares, as static fields of an internal partial class, the set of setting-info objects this
 * class exposes for the IDefineDynamicSettings contract. Each field's declared type limits which
 * kind of setting info it can reference: Boolean, numeric, unitized numeric, enumeration, unit
 * enumeration, speed-dependence tolerance table, latch table, date-time or bit flag. No field gets
 * a value in this declaration and none is readonly. Each therefore starts as null and holds
 * whatever object code in the same assembly last assigned to it, so it must be assigned before any
 * member of it is used.
 */
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    internal partial class MyPodSpeedPodSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// The fields are public but the class is internal, so they are reachable only from within
        /// the declaring assembly. Being static, each field is one slot shared by every user of the
        /// type rather than one per object.
        /// </summary>
        public static BooleanDynamicSettingInfo SpeedModeEnabled_Any_0000;
        /// <summary>
        /// This and DisplacementUnit_Any_0000 are the only two fields typed as unit-enumeration
        /// setting info.
        /// </summary>
        public static UnitEnumerationDynamicSettingInfo SpeedUnits_Any_0000;
        public static UnitEnumerationDynamicSettingInfo DisplacementUnit_Any_0000;
        public static NumericDynamicSettingInfo MeasurementAngle_Any_0000;
        public static BooleanDynamicSettingInfo MeasurementAngleEnabled_Any_0000;
        public static BooleanDynamicSettingInfo FramelessWindowEnabled_Any_0007;
        public static EnumerationDynamicSettingInfo FramelessWindowSensitivity_SpeedPod_0026;
        public static BooleanDynamicSettingInfo SaveMeasurementsCSV_Any_0008;
        public static BooleanDynamicSettingInfo WindowShakeToleranceEnabled_Any_0016;
        /// <summary>
        /// Value and flag come in pairs here and further down, such as this one with
        /// DoorSpeedUncertainityEnabled_Any_0014. The pairing exists only through the names; no
        /// code in this declaration links the two fields.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo DoorSpeedUncertainity_Any_0014;
        public static BooleanDynamicSettingInfo DoorSpeedUncertainityEnabled_Any_0014;
        public static UnitizedNumericDynamicSettingInfo SelfClosingLimit_Any_0014;
        /// <summary>
        /// This field is separate from InertialFrequency_Any_0000 below. The two differ only in
        /// suffix and can hold different objects, so callers must use the exact full name they
        /// mean.
        /// </summary>
        public static EnumerationDynamicSettingInfo InertialFrequency_Any_0018;
        public static NumericDynamicSettingInfo GapCount_Any_0021;
        public static UnitizedNumericDynamicSettingInfo SpeedAngle_Any_0000;
        public static BooleanDynamicSettingInfo VerticalHingeGeometry_Any_0000;
        public static BooleanDynamicSettingInfo WindowModeEnabled_Any_0000;
        public static BooleanDynamicSettingInfo WindowModeEngineering_Any_0000;
        /// <summary>
        /// This is one of three fields typed as a speed-dependence tolerance table; the others are
        /// the two FrictionTolerances fields.
        /// </summary>
        public static SpeedDependenceToleranceTableSettingInfo WindowTolerances_Any_0000;
        /// <summary>
        /// This name has one segment fewer than its neighbours, so any reference to it must use
        /// exactly this spelling.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo WindowRadius_0000;
        public static NumericDynamicSettingInfo WPMaxNumberOfReadings_Any_0000;
        public static UnitizedNumericDynamicSettingInfo SingleMMTSigma_Any_0000;
        /// <summary>
        /// This field and WindowShakeUncertainityEnabled_Any_0016 on the next line share a stem but
        /// are two independent Boolean slots.
        /// </summary>
        public static BooleanDynamicSettingInfo WindowShakeUncertainityEnabled_Any_0014;
        public static BooleanDynamicSettingInfo WindowShakeUncertainityEnabled_Any_0016;
        public static BooleanDynamicSettingInfo CSClosingSpeedModeEnabled_Any_0000;
        /// <summary>
        /// In the CS group, CSLowerTolerance and CSUpperTolerance go by name with CSLowerTolEnabled
        /// and CSUpperTolEnabled. The two warning values go with the two WarningEnabled flags, and
        /// CSGapTolerance goes with CSGapModeEnabled.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo CSDoorRadius_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSLowerTolerance_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSUpperTolerance_Any_0000;
        public static BooleanDynamicSettingInfo CSLowerTolEnabled_Any_0000;
        public static BooleanDynamicSettingInfo CSUpperTolEnabled_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSUpperWarning_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSLowerWarning_Any_0000;
        public static BooleanDynamicSettingInfo CSUpperWarningEnabled_Any_0000;
        public static BooleanDynamicSettingInfo CSLowerWarningEnabled_Any_0000;
        public static UnitizedNumericDynamicSettingInfo CSGapTolerance_Any_0000;
        public static BooleanDynamicSettingInfo CSGapModeEnabled_Any_0000;
        public static NumericDynamicSettingInfo CSMaxNumberOfReadings_Any_0000;
        /// <summary>
        /// The G, A and V groups each have the same five members: Upper, Lower, Enabled, Inverted
        /// and Weight. G declares Lower before Upper while A and V declare Upper first. With no
        /// initializers present, that order has no effect at run time.
        /// </summary>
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
        /// <summary>
        /// This field sits between the A and V groups but is not part of either group's five-member
        /// pattern.
        /// </summary>
        public static NumericDynamicSettingInfo Latch_Score_Tolerance_Any_0000;
        public static NumericDynamicSettingInfo VWave_Upper_Any_0000;
        public static NumericDynamicSettingInfo VWave_Lower_Any_0000;
        public static BooleanDynamicSettingInfo VWave_Enabled_Any_0000;
        public static BooleanDynamicSettingInfo VWave_Inverted_Any_0000;
        public static NumericDynamicSettingInfo VWave_Weight_Any_0000;
        /// <summary>
        /// This is the only field typed as latch-table setting info.
        /// </summary>
        public static LatchTableDynamicSettingInfo LatchTable_Any_0000;
        /// <summary>
        /// This and DoorAngleModeEnabled_Any_0024 below are two distinct fields, and so are the
        /// other door-angle pairs with _0014 and _0024 suffixes. Setting one member of a pair
        /// leaves the other unchanged.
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
        /// <summary>
        /// The hinge-tip block repeats under _0016/_0014 and _0024 suffixes, giving X and Y lower
        /// and upper tolerances, each with its own enable flag. The capitalisation of "Hingetip" in
        /// the mode flags differs from "HingeTip" in the others, and names must be used as written.
        /// </summary>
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
        /// <summary>
        /// The friction fields come as a _0016/_0014 set and a _0024 set. Each set has its own mode
        /// flag, normalization flag, uncertainity value with flag, and tolerance table.
        /// </summary>
        public static BooleanDynamicSettingInfo FrictionModeEnabled_Any_0016;
        public static BooleanDynamicSettingInfo FrictionNormalizationEnabled_Any_0014;
        public static UnitizedNumericDynamicSettingInfo FrictionUncertainity_Any_0014;
        public static BooleanDynamicSettingInfo FrictionUncertainityEnabled_Any_0014;
        public static SpeedDependenceToleranceTableSettingInfo FrictionTolerances_Any_0016;
        public static BooleanDynamicSettingInfo FrictionModeEnabled_Any_0024;
        public static BooleanDynamicSettingInfo FrictionNormalizationEnabled_Any_0024;
        public static UnitizedNumericDynamicSettingInfo FrictionUncertainity_Any_0024;
        public static BooleanDynamicSettingInfo FrictionUncertainityEnabled_Any_0024;
        public static SpeedDependenceToleranceTableSettingInfo FrictionTolerances_Any_0024;
        /// <summary>
        /// This field is distinct from GyroRange_Any_0000 further down; both are enumeration
        /// setting info.
        /// </summary>
        public static EnumerationDynamicSettingInfo GyroRange_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringModeEnabled_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringUpperToleranceEnabled_SpeedPod_0027;
        public static UnitizedNumericDynamicSettingInfo SpringUpperTolerance_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringLowerToleranceEnabled_SpeedPod_0027;
        public static UnitizedNumericDynamicSettingInfo SpringLowerTolerance_SpeedPod_0027;
        public static UnitizedNumericDynamicSettingInfo SpringUncertainity_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringUncertainityEnabled_SpeedPod_0027;
        public static BooleanDynamicSettingInfo SpringUnidirectionalEnabled_SpeedPod_0027;
        /// <summary>
        /// These friction tolerance fields carry a SpeedPod suffix and are independent of the
        /// friction tolerance tables declared above.
        /// </summary>
        public static UnitizedNumericDynamicSettingInfo FrictionUpperTolerance_SpeedPod_0028;
        public static UnitizedNumericDynamicSettingInfo FrictionLowerTolerance_SpeedPod_0028;
        public static BooleanDynamicSettingInfo FrictionLowerToleranceEnabled_SpeedPod_0028;
        public static BooleanDynamicSettingInfo FrictionUpperToleranceEnabled_SpeedPod_0028;
        public static NumericDynamicSettingInfo FrictionSlope_SpeedPod_0028;
        /// <summary>
        /// The verification group has one date-time field, seven numeric test-result fields and one
        /// enumeration interval field.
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
        /// <summary>
        /// This field is separate from InertialFrequency_Any_0018 declared above.
        /// </summary>
        public static EnumerationDynamicSettingInfo InertialFrequency_Any_0000;
        public static EnumerationDynamicSettingInfo AccelerationRange_Any_0000;
        public static EnumerationDynamicSettingInfo GyroRange_Any_0000;
        public static BooleanDynamicSettingInfo BlueToothEnabled_Any_0000;
        public static NumericDynamicSettingInfo UsageCounter_Any_0000;
        public static BooleanDynamicSettingInfo CodeEntered_Any_0000;
        /// <summary>
        /// This field and VerificationDate_SpeedPod_0034 are the only two date-time fields.
        /// </summary>
        public static DateTimeDynamicSettingInfo CalibrationDate_Any_0000;
        /// <summary>
        /// This is the only field typed as bit-flag setting info.
        /// </summary>
        public static BitFlagDynamicSettingInfo AllowedModes_Any_0000;
        /// <summary>
        /// Three sensor groups follow: Accel100G, InertialGyro and InertialAccel. Each has X, Y and
        /// Z offset fields with a _0000 suffix and X, Y and Z scale fields with a _0006 suffix,
        /// eighteen numeric fields in all.
        /// </summary>
        public static NumericDynamicSettingInfo Accel100GXOffset_Any_0000;
        public static NumericDynamicSettingInfo Accel100GYOffset_Any_0000;
        public static NumericDynamicSettingInfo Accel100GZOffset_Any_0000;
        public static NumericDynamicSettingInfo Accel100GXScale_Any_0006;
        public static NumericDynamicSettingInfo Accel100GYScale_Any_0006;
        public static NumericDynamicSettingInfo Accel100GZScale_Any_0006;
        public static NumericDynamicSettingInfo InertialGyroXOffset_Any_0000;
        public static NumericDynamicSettingInfo InertialGyroYOffset_Any_0000;
        public static NumericDynamicSettingInfo InertialGyroZOffset_Any_0000;
        public static NumericDynamicSettingInfo InertialGyroXScale_Any_0006;
        public static NumericDynamicSettingInfo InertialGyroYScale_Any_0006;
        public static NumericDynamicSettingInfo InertialGyroZScale_Any_0006;
        public static NumericDynamicSettingInfo InertialAccelXOffset_Any_0000;
        public static NumericDynamicSettingInfo InertialAccelYOffset_Any_0000;
        public static NumericDynamicSettingInfo InertialAccelZOffset_Any_0000;
        public static NumericDynamicSettingInfo InertialAccelXScale_Any_0006;
        public static NumericDynamicSettingInfo InertialAccelYScale_Any_0006;
        public static NumericDynamicSettingInfo InertialAccelZScale_Any_0006;
        public static NumericDynamicSettingInfo ManualRecordBuffer_Any_0000;
        /// <summary>
        /// The remaining eight Boolean fields are module-enable flags with mixed suffixes. Several
        /// have mode-enable counterparts earlier in the list, for example
        /// DoorAngleModuleEnabled_Any_0014 beside DoorAngleModeEnabled_Any_0016, and these are
        /// separate slots.
        /// </summary>
        public static BooleanDynamicSettingInfo WindowModuleEnabled_Any_0008;
        public static BooleanDynamicSettingInfo DoorAngleModuleEnabled_Any_0014;
        public static BooleanDynamicSettingInfo HingetipModuleEnabled_Any_0014;
        public static BooleanDynamicSettingInfo FrictionModuleEnabled_Any_0014;
        public static BooleanDynamicSettingInfo TrajectoryModuleEnabled_SpeedPod_0024;
        public static BooleanDynamicSettingInfo UniversalHingeModuleEnabled_SpeedPod_0024;
        public static BooleanDynamicSettingInfo SlidingDoorModuleEnabled_SpeedPod_0024;
        public static BooleanDynamicSettingInfo LatchAnalysisModuleEnabled_SpeedPod_0024;
    }
}
