/*
 * Registers the SpeedPod setting members with DefinedDynamicSettings through a single method,
 * RegisterDefinedSets, which implements IDefineDynamicSettings. Each Register call passes a
 * setting, a DynamicSettingGroup of Parameters or Settings, null, and a trailing number. For every
 * call but the last nine, that number equals the four-digit suffix of the setting's name read as
 * an integer. The method takes no input and returns nothing, so its whole effect is whatever those
 * calls do, in the order written.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models.EZDevice;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    partial class SpeedPodSettings : IDefineDynamicSettings
    {
        #region IDefineDynamicSettings Members
        /// <summary>
        /// Makes 155 Register calls in a fixed order, arranged in runs under comment headings; the
        /// headings change no argument, so only the group and the trailing number in each call
        /// count. The runs climb by trailing number (0, 6, 7, 8, 14, 16, 18, 21, 24, 26, 27, 28,
        /// 34, 41) and end with the calls that pass null. A new setting keeps this layout if it is
        /// placed in the run whose number matches its name suffix.
        /// </summary>
        public void RegisterDefinedSets()
        {
            //SpeedPod General
            DefinedDynamicSettings.Register(SpeedUnits_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            // Together with the call above, this run through LatchTable_Any_0000 registers names
            // ending in 0000 under DynamicSettingGroup.Parameters with a trailing 0. The third
            // argument is null here, as it is in every call of the method.
            DefinedDynamicSettings.Register(DisplacementUnit_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(MeasurementAngle_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(MeasurementAngleEnabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(SpeedAngle_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(VerticalHingeGeometry_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(WindowTolerances_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(WPMaxNumberOfReadings_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(SingleMMTSigma_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(WindowModeEnabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(WindowModeEngineering_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(WindowRadius_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSClosingSpeedModeEnabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSDoorRadius_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSLowerTolerance_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSUpperTolerance_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSLowerTolEnabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSUpperTolEnabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSUpperWarning_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSLowerWarning_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSUpperWarningEnabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSLowerWarningEnabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSGapTolerance_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSGapModeEnabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(CSMaxNumberOfReadings_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(GWave_Upper_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(GWave_Lower_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(GWave_Enabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(GWave_Inverted_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(GWave_Weight_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(AWave_Upper_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(AWave_Lower_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(AWave_Enabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(AWave_Inverted_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(AWave_Weight_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(VWave_Upper_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(VWave_Lower_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(VWave_Enabled_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(VWave_Inverted_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(VWave_Weight_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(Latch_Score_Tolerance_Any_0000, DynamicSettingGroup.Parameters, null, 0);
            DefinedDynamicSettings.Register(LatchTable_Any_0000, DynamicSettingGroup.Parameters, null, 0);

            //SpeedPod Settings
            DefinedDynamicSettings.Register(BlueToothEnabled_Any_0000, DynamicSettingGroup.Settings, null, 0);
            // The Settings-group run begun on the line above also passes null and 0 for its 0000
            // names. The group argument, not the heading, decides the group, as the Parameters
            // entries later in this run show.
            DefinedDynamicSettings.Register(UsageCounter_Any_0000, DynamicSettingGroup.Settings, null, 0);
            DefinedDynamicSettings.Register(CodeEntered_Any_0000, DynamicSettingGroup.Settings, null, 0);
            DefinedDynamicSettings.Register(CalibrationDate_Any_0000, DynamicSettingGroup.Settings, null, 0);
            DefinedDynamicSettings.Register(VerificationDate_Any_0000, DynamicSettingGroup.Settings, null, 0);
            DefinedDynamicSettings.Register(AllowedModes_Any_0000, DynamicSettingGroup.Settings, null, 0);
            // The X, Y and Z offset entries come here as three 0000 names, and their matching
            // scale entries follow with 6, so each axis gets one offset call and one scale call.
            DefinedDynamicSettings.Register(Accel100GXOffset_Any_0000, DynamicSettingGroup.Settings, null, 0);
            DefinedDynamicSettings.Register(Accel100GYOffset_Any_0000, DynamicSettingGroup.Settings, null, 0);
            DefinedDynamicSettings.Register(Accel100GZOffset_Any_0000, DynamicSettingGroup.Settings, null, 0);
            DefinedDynamicSettings.Register(ManualRecordBuffer_Any_0000, DynamicSettingGroup.Settings, null, 0);
            // The trailing number moves from 0 to 6 where the name suffix moves from 0000 to 0006.
            // Passing the suffix as an integer holds for every call from here until the
            // null-numbered run at the end of the method.
            DefinedDynamicSettings.Register(Accel100GXScale_Any_0006, DynamicSettingGroup.Settings, null, 6);
            DefinedDynamicSettings.Register(Accel100GYScale_Any_0006, DynamicSettingGroup.Settings, null, 6);
            DefinedDynamicSettings.Register(Accel100GZScale_Any_0006, DynamicSettingGroup.Settings, null, 6);
            // Although they sit under the Settings heading, FramelessWindowEnabled_Any_0007 and
            // SaveMeasurementsCSV_Any_0008 go to DynamicSettingGroup.Parameters, while
            // WindowModuleEnabled_Any_0008 goes to Settings. Two calls with the same trailing 8
            // can therefore land in different groups.
            DefinedDynamicSettings.Register(FramelessWindowEnabled_Any_0007, DynamicSettingGroup.Parameters, null, 7);
            DefinedDynamicSettings.Register(SaveMeasurementsCSV_Any_0008, DynamicSettingGroup.Parameters, null, 8);
            // Worked example of the suffix rule: WindowModuleEnabled_Any_0008 ends in 0008 and is
            // passed 8, in the Settings group.
            DefinedDynamicSettings.Register(WindowModuleEnabled_Any_0008, DynamicSettingGroup.Settings, null, 8);

            //SpeedPodProAndUltra Parameters
            DefinedDynamicSettings.Register(WindowShakeUncertainityEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            // This Parameters run, begun on the line above, passes 14 for every name ending in
            // 0014. Most of these names reappear below with a 0024 suffix and are passed 24 there.
            // Each spelling is a distinct member, so each one gets its own Register call.
            DefinedDynamicSettings.Register(HingeTipUncertainity_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(DoorAngleUpperToleranceEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(DoorAngleLowerToleranceEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(DoorAngleUpperTolerance_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(DoorAngleLowerTolerance_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(DoorAngleUncertainity_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(HingeTipUpperToleranceXEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(HingeTipUpperToleranceYEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(HingeTipUpperToleranceX_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(HingeTipUpperToleranceY_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(DoorSpeedUncertainity_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(FrictionUncertainity_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(DoorSpeedUncertainityEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(DoorAngleUncertainityEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(HingeTipUncertainityEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(FrictionUncertainityEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            DefinedDynamicSettings.Register(FrictionNormalizationEnabled_Any_0014, DynamicSettingGroup.Parameters, null, 14);
            // SelfClosingLimit_Any_0014 closes the 0014 Parameters run. Like the two DoorSpeed
            // entries and the window shake entry in this run, it has no counterpart with a 0024
            // suffix among the calls below.
            DefinedDynamicSettings.Register(SelfClosingLimit_Any_0014, DynamicSettingGroup.Parameters, null, 14);

            //SpeedPod Settings
            DefinedDynamicSettings.Register(DoorAngleModuleEnabled_Any_0014, DynamicSettingGroup.Settings, null, 14);
            // The three module-enabled entries here use the same 14 as the Parameters run above,
            // but they go to the Settings group.
            DefinedDynamicSettings.Register(HingetipModuleEnabled_Any_0014, DynamicSettingGroup.Settings, null, 14);
            DefinedDynamicSettings.Register(FrictionModuleEnabled_Any_0014, DynamicSettingGroup.Settings, null, 14);

            //SpeedPodUltra Parameters
            DefinedDynamicSettings.Register(WindowShakeUncertainityEnabled_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            // Names ending in 0016 are passed 16. WindowShakeUncertainityEnabled_Any_0016 on the
            // line above shares its stem with the earlier 0014 entry, but it is a separate member
            // with its own call.
            DefinedDynamicSettings.Register(DoorAngleModeEnabled_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            DefinedDynamicSettings.Register(HingetipModeEnabled_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            DefinedDynamicSettings.Register(FrictionModeEnabled_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            DefinedDynamicSettings.Register(FrictionTolerances_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            DefinedDynamicSettings.Register(HingeTipLowerToleranceXEnabled_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            DefinedDynamicSettings.Register(HingeTipLowerToleranceYEnabled_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            DefinedDynamicSettings.Register(HingeTipLowerToleranceX_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            DefinedDynamicSettings.Register(HingeTipLowerToleranceY_Any_0016, DynamicSettingGroup.Parameters, null, 16);
            // WindowShakeToleranceEnabled_Any_0016 ends the 0016 run. The mode-enabled, friction
            // tolerance and lower hinge-tip entries of this run reappear with 0024 further down;
            // the two window shake entries do not.
            DefinedDynamicSettings.Register(WindowShakeToleranceEnabled_Any_0016, DynamicSettingGroup.Parameters, null, 16);

            //SpeedPod Any
            DefinedDynamicSettings.Register(InertialFrequency_Any_0018, DynamicSettingGroup.Parameters, null, 18);

            //SpeedPodUltra Parameters
            DefinedDynamicSettings.Register(GapCount_Any_0021, DynamicSettingGroup.Parameters, null, 21);

            //SpeedPod 24 Settings
            DefinedDynamicSettings.Register(TrajectoryModuleEnabled_SpeedPod_0024, DynamicSettingGroup.Settings, null, 24);
            // This Settings run, begun on the line above, is the first to use _SpeedPod_ in the
            // middle of its names. Its trailing 24 still matches the 0024 suffix, and the
            // Parameters run after the blank line passes the same 24 for _Any_ names.
            DefinedDynamicSettings.Register(UniversalHingeModuleEnabled_SpeedPod_0024, DynamicSettingGroup.Settings, null, 24);
            DefinedDynamicSettings.Register(SlidingDoorModuleEnabled_SpeedPod_0024, DynamicSettingGroup.Settings, null, 24);
            DefinedDynamicSettings.Register(LatchAnalysisModuleEnabled_SpeedPod_0024, DynamicSettingGroup.Settings, null, 24);

            // The 0014 names are repeated here with a 0024 suffix, followed by the 0016 mode,
            // friction and lower hinge-tip names, also with 0024. All of them go to Parameters
            // with 24, matching the suffix.
            DefinedDynamicSettings.Register(HingeTipUncertainity_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(DoorAngleUpperToleranceEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(DoorAngleLowerToleranceEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(DoorAngleUpperTolerance_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(DoorAngleLowerTolerance_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(DoorAngleUncertainity_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipUpperToleranceXEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipUpperToleranceYEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipUpperToleranceX_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipUpperToleranceY_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(FrictionUncertainity_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(DoorAngleUncertainityEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipUncertainityEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(FrictionUncertainityEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(FrictionNormalizationEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            // From here through HingeTipLowerToleranceY_Any_0024 come the 0024 forms of the names
            // first registered with 0016.
            DefinedDynamicSettings.Register(DoorAngleModeEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingetipModeEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(FrictionModeEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(FrictionTolerances_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipLowerToleranceXEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipLowerToleranceYEnabled_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipLowerToleranceX_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            DefinedDynamicSettings.Register(HingeTipLowerToleranceY_Any_0024, DynamicSettingGroup.Parameters, null, 24);
            // A single 0026 entry, passed 26. The runs that follow keep the suffix rule with 27,
            // 28 and 34 in turn.
            DefinedDynamicSettings.Register(FramelessWindowSensitivity_SpeedPod_0026, DynamicSettingGroup.Parameters, null, 26);
            // All eight spring entries share 27 and the Parameters group, enable flags and values
            // alike.
            DefinedDynamicSettings.Register(SpringModeEnabled_SpeedPod_0027, DynamicSettingGroup.Parameters, null, 27);
            DefinedDynamicSettings.Register(SpringUpperToleranceEnabled_SpeedPod_0027, DynamicSettingGroup.Parameters, null, 27);
            DefinedDynamicSettings.Register(SpringUpperTolerance_SpeedPod_0027, DynamicSettingGroup.Parameters, null, 27);
            DefinedDynamicSettings.Register(SpringLowerToleranceEnabled_SpeedPod_0027, DynamicSettingGroup.Parameters, null, 27);
            DefinedDynamicSettings.Register(SpringLowerTolerance_SpeedPod_0027, DynamicSettingGroup.Parameters, null, 27);
            DefinedDynamicSettings.Register(SpringUncertainityEnabled_SpeedPod_0027, DynamicSettingGroup.Parameters, null, 27);
            DefinedDynamicSettings.Register(SpringUncertainity_SpeedPod_0027, DynamicSettingGroup.Parameters, null, 27);
            DefinedDynamicSettings.Register(SpringUnidirectionalEnabled_SpeedPod_0027, DynamicSettingGroup.Parameters, null, 27);
            // The friction tolerance and slope entries use 28. They are members distinct from
            // FrictionTolerances_Any_0016 and FrictionTolerances_Any_0024 registered earlier, so
            // all of them get registered.
            DefinedDynamicSettings.Register(FrictionUpperTolerance_SpeedPod_0028, DynamicSettingGroup.Parameters, null, 28);
            DefinedDynamicSettings.Register(FrictionLowerTolerance_SpeedPod_0028, DynamicSettingGroup.Parameters, null, 28);
            DefinedDynamicSettings.Register(FrictionLowerToleranceEnabled_SpeedPod_0028, DynamicSettingGroup.Parameters, null, 28);
            DefinedDynamicSettings.Register(FrictionUpperToleranceEnabled_SpeedPod_0028, DynamicSettingGroup.Parameters, null, 28);
            DefinedDynamicSettings.Register(FrictionSlope_SpeedPod_0028, DynamicSettingGroup.Parameters, null, 28);
            // VerificationDate_SpeedPod_0034 goes to Parameters with 34, while
            // VerificationDate_Any_0000 earlier went to Settings with 0. The two names are
            // separate members, and each gets its own call.
            DefinedDynamicSettings.Register(VerificationDate_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);
            DefinedDynamicSettings.Register(VerificationStaticTestResult_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);
            DefinedDynamicSettings.Register(Verification6DPSTestResult_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);
            DefinedDynamicSettings.Register(Verification25DPSTestResult_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);
            DefinedDynamicSettings.Register(Verification50DPSTestResult_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);
            DefinedDynamicSettings.Register(Verification100DPSTestResult_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);
            DefinedDynamicSettings.Register(Verification190DPSTestResult_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);
            DefinedDynamicSettings.Register(Verification390DPSTestResult_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);
            // VerificationInterval_SpeedPod_0034 ends the 0034 run of nine Parameters entries, six
            // of which are the per-rate test results above it.
            DefinedDynamicSettings.Register(VerificationInterval_SpeedPod_0034, DynamicSettingGroup.Parameters, null, 34);

            //SpeedPodRSL Parameters
            DefinedDynamicSettings.Register(AutoLatchDetection_Any_0041, DynamicSettingGroup.Parameters, null, 41);
            // With the call above, four 0041 names are passed 41, the highest trailing number in
            // the method.
            DefinedDynamicSettings.Register(MaxReleaseAngle_Any_0041, DynamicSettingGroup.Parameters, null, 41);
            DefinedDynamicSettings.Register(StartMMTAngle_Any_0041, DynamicSettingGroup.Parameters, null, 41);
            DefinedDynamicSettings.Register(OperationChecksEnabled_Any_0041, DynamicSettingGroup.Parameters, null, 41);
            // From here to the end, nine names ending in 0000 pass null as the trailing number,
            // not the 0 used for the 0000 names at the top of the method, so the suffix-to-number
            // rule does not hold for this run.
            DefinedDynamicSettings.Register(MinimumJerk_Any_0000, DynamicSettingGroup.Parameters, null, null);
            DefinedDynamicSettings.Register(MinimumSpeedLimit_Any_0000, DynamicSettingGroup.Parameters, null, null);
            DefinedDynamicSettings.Register(MaximumSpeedLimit_Any_0000, DynamicSettingGroup.Parameters, null, null);
            DefinedDynamicSettings.Register(MinimumSpeedLimitEnabled_Any_0000, DynamicSettingGroup.Parameters, null, null);
            DefinedDynamicSettings.Register(MaximumSpeedLimitEnabled_Any_0000, DynamicSettingGroup.Parameters, null, null);
            DefinedDynamicSettings.Register(MinimumRequiredAngleEnabled_Any_0000, DynamicSettingGroup.Parameters, null, null);
            DefinedDynamicSettings.Register(MaximumReleaseAngleEnabled_Any_0000, DynamicSettingGroup.Parameters, null, null);
            DefinedDynamicSettings.Register(MinimumJerkEnabled_Any_0000, DynamicSettingGroup.Parameters, null, null);
            // ValidForceEnabled_Any_0000 is the last call, so a setting added below it would be
            // registered after every numbered run and after the other null-numbered entries.
            DefinedDynamicSettings.Register(ValidForceEnabled_Any_0000, DynamicSettingGroup.Parameters, null, null);
        }
        #endregion IDefineDynamicSettings Members
    }
}
