/*
 * Registers a fixed list of 157 setting fields with DefinedDynamicSettings, with one Register call
 * for each, all inside RegisterDefinedSets. Each call pairs a field with one of two
 * DynamicSettingGroup members, MyPodSpeedPod_58 or MyPodSpeedPod_59, passes a DeviceType with no
 * value and passes a group2 number equal to the four-digit suffix on the field's name. The calls
 * run in ascending group2 order from 0 to 34. Several base names recur under more than one suffix,
 * and each suffix is a separate field with its own registration. Nothing is read or returned, so
 * the method's whole effect comes from the Register calls it makes.
 */
using EZMetrology.AchievableData;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.DevDataService;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    internal partial class MyPodSpeedPodSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Makes its calls in straight-line order with no branching, loops or guards, so every call
        /// runs on each invocation, and an exception from any Register call skips all the calls
        /// after it. By group2 the calls form these runs: 60 with 0, 9 with 6, 1 with 7, 2 with 8,
        /// 22 with 14, 10 with 16, 1 each with 18 and 21, 27 with 24, 1 with 26, 9 with 27, 5 with
        /// 28 and 9 with 34, for a total of 157. Calling the method a second time repeats every
        /// call with the same arguments.
        /// </summary>
        public void RegisterDefinedSets()
        {
             // Starts the group2 = 0 run, which holds 60 registrations and ends with
             // ManualRecordBuffer_Any_0000. Its first 42 calls use MyPodSpeedPod_58 and its last
             // 18 use MyPodSpeedPod_59. new DeviceType?() builds a Nullable<DeviceType> with no
             // value, the same as passing null, and new uint?(0) is a nullable holding 0, which
             // matches the _0000 suffix on the field name.
             DefinedDynamicSettings.Register (
                SpeedUnits_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // The two trailing arguments are passed by parameter name, so they bind to deviceType
             // and group2 wherever those parameters sit in Register's signature. The first two
             // arguments are positional, so their order must stay field first, then group.
             DefinedDynamicSettings.Register (
                DisplacementUnit_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // MeasurementAngle_Any_0000 and MeasurementAngleEnabled_Any_0000 are registered as
             // two separate calls with the same group and group2. The pattern of a value field
             // followed by a matching ...Enabled field recurs through the rest of the list, and
             // each field of such a pair needs its own Register call.
             DefinedDynamicSettings.Register (
                MeasurementAngle_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                MeasurementAngleEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                SpeedAngle_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                VerticalHingeGeometry_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // WindowTolerances_Any_0000 through WindowModeEngineering_Any_0000 and
             // WindowRadius_0000 form a run of Window-related names. All of them use
             // MyPodSpeedPod_58 with group2 0, like the calls above them.
             DefinedDynamicSettings.Register (
                WindowTolerances_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                WPMaxNumberOfReadings_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                SingleMMTSigma_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                WindowModeEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                WindowModeEngineering_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // This field name has no _Any_ part, unlike its neighbours. It still ends in _0000
             // and gets the same group and group2 as the calls around it, so its registration is
             // keyed the same way.
             DefinedDynamicSettings.Register (
                WindowRadius_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // Starts 13 back-to-back CS-prefixed registrations, from
             // CSClosingSpeedModeEnabled_Any_0000 through CSMaxNumberOfReadings_Any_0000. All of
             // them use MyPodSpeedPod_58 and group2 0. The tolerance and warning names come as
             // value and ...Enabled pairs, each field with its own call.
             DefinedDynamicSettings.Register (
                CSClosingSpeedModeEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSDoorRadius_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSLowerTolerance_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSUpperTolerance_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // CSLowerTolEnabled and CSUpperTolEnabled use a shortened Tol spelling while
             // CSLowerTolerance and CSUpperTolerance above do not. The identifiers are passed
             // exactly as spelled, and any new CS field must match its declared name.
             DefinedDynamicSettings.Register (
                CSLowerTolEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSUpperTolEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSUpperWarning_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSLowerWarning_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSUpperWarningEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSLowerWarningEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // CSGapTolerance_Any_0000 and CSGapModeEnabled_Any_0000 sit under group2 0.
             // GapCount_Any_0021 is registered much later with group2 21.
             DefinedDynamicSettings.Register (
                CSGapTolerance_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSGapModeEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CSMaxNumberOfReadings_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // Starts three five-call blocks for GWave, AWave and VWave, 15 calls in all. Each
             // block lists its fields in the same order: Upper, Lower, Enabled, Inverted, Weight.
             // All 15 use MyPodSpeedPod_58 with group2 0, so a new field added to one block would
             // sit in the same place in the other two to keep the layout parallel.
             DefinedDynamicSettings.Register (
                GWave_Upper_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                GWave_Lower_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                GWave_Enabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                GWave_Inverted_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                GWave_Weight_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // The AWave block repeats the GWave field order one for one, with the same group and
             // group2 arguments.
             DefinedDynamicSettings.Register (
                AWave_Upper_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                AWave_Lower_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                AWave_Enabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                AWave_Inverted_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                AWave_Weight_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // The VWave block completes the three parallel wave blocks. Its last call,
             // VWave_Weight_Any_0000, is followed by the two Latch fields.
             DefinedDynamicSettings.Register (
                VWave_Upper_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                VWave_Lower_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                VWave_Enabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                VWave_Inverted_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                VWave_Weight_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // Latch_Score_Tolerance_Any_0000 and LatchTable_Any_0000 are the last two of the 42
             // MyPodSpeedPod_58 calls with group2 0. LatchAnalysisModuleEnabled_SpeedPod_0024 is
             // registered separately under MyPodSpeedPod_59 with group2 24.
             DefinedDynamicSettings.Register (
                Latch_Score_Tolerance_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                LatchTable_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // From here through ManualRecordBuffer_Any_0000 the group argument switches to
             // MyPodSpeedPod_59 while group2 stays 0. These 18 calls are the only group2 = 0
             // registrations outside MyPodSpeedPod_58.
             DefinedDynamicSettings.Register (
                InertialAccelXOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                InertialAccelYOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                InertialAccelZOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // InertialFrequency_Any_0000 goes under MyPodSpeedPod_59 here. The differently
             // suffixed InertialFrequency_Any_0018 is registered later under MyPodSpeedPod_58, so
             // the two fields differ in both group and group2.
             DefinedDynamicSettings.Register (
                InertialFrequency_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                AccelerationRange_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // GyroRange_Any_0000 is registered under MyPodSpeedPod_59 with group2 0.
             // GyroRange_SpeedPod_0027 is a separate field registered later under MyPodSpeedPod_58
             // with group2 27.
             DefinedDynamicSettings.Register (
                GyroRange_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // BlueToothEnabled, UsageCounter, CodeEntered, CalibrationDate and AllowedModes are
             // single registrations with no counterpart under another suffix anywhere in the list.
             DefinedDynamicSettings.Register (
                BlueToothEnabled_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                UsageCounter_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CodeEntered_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                CalibrationDate_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                AllowedModes_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // Accel100G X, Y and Z offsets are registered here with group2 0. The matching
             // Accel100G X, Y and Z scale fields appear in the group2 = 6 run, so each axis has
             // its offset and its scale registered under different group2 values.
             DefinedDynamicSettings.Register (
                Accel100GXOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                Accel100GYOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                Accel100GZOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // InertialGyro X, Y and Z offsets follow the same split: offsets with group2 0 here,
             // scales with group2 6 below. The InertialAccel offsets at the top of the
             // MyPodSpeedPod_59 section pair the same way with the InertialAccel scales.
             DefinedDynamicSettings.Register (
                InertialGyroXOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                InertialGyroYOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             DefinedDynamicSettings.Register (
                InertialGyroZOffset_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // ManualRecordBuffer_Any_0000 closes the group2 = 0 run. Every call after this one
             // passes a nonzero group2.
             DefinedDynamicSettings.Register (
                ManualRecordBuffer_Any_0000,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(0)
            );
             // Starts the group2 = 6 run of nine scale fields, all under MyPodSpeedPod_59. They
             // come in three X, Y, Z triples, InertialGyro, then InertialAccel, then Accel100G,
             // and each name ends in _0006 to match new uint?(6).
             DefinedDynamicSettings.Register (
                InertialGyroXScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             DefinedDynamicSettings.Register (
                InertialGyroYScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             DefinedDynamicSettings.Register (
                InertialGyroZScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             DefinedDynamicSettings.Register (
                InertialAccelXScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             DefinedDynamicSettings.Register (
                InertialAccelYScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             DefinedDynamicSettings.Register (
                InertialAccelZScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             // The Accel100G scale triple ends the group2 = 6 run. The three triples list their
             // axes in the same X, Y, Z order.
             DefinedDynamicSettings.Register (
                Accel100GXScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             DefinedDynamicSettings.Register (
                Accel100GYScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             DefinedDynamicSettings.Register (
                Accel100GZScale_Any_0006,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(6)
            );
             // FramelessWindowEnabled_Any_0007 is the only registration with group2 7.
             // FramelessWindowSensitivity_SpeedPod_0026 is registered later with group2 26.
             DefinedDynamicSettings.Register (
                FramelessWindowEnabled_Any_0007,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(7)
            );
             // The group2 = 8 run has just two calls, and they use different groups:
             // SaveMeasurementsCSV_Any_0008 under MyPodSpeedPod_58 and
             // WindowModuleEnabled_Any_0008 under MyPodSpeedPod_59. A single group2 value can
             // therefore span both groups.
             DefinedDynamicSettings.Register (
                SaveMeasurementsCSV_Any_0008,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(8)
            );
             DefinedDynamicSettings.Register (
                WindowModuleEnabled_Any_0008,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(8)
            );
             // Starts the group2 = 14 run of 22 calls: 19 under MyPodSpeedPod_58 followed by three
             // module flags under MyPodSpeedPod_59. WindowShakeUncertainityEnabled is registered
             // here as _0014 and again as the separate field _0016 in the next run.
             DefinedDynamicSettings.Register (
                WindowShakeUncertainityEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             // HingeTipUncertainity_Any_0014 is the first of 15 names in this run that are
             // registered again with the _0024 suffix under group2 24. The four names in this run
             // without a _0024 counterpart are WindowShakeUncertainityEnabled,
             // DoorSpeedUncertainity, DoorSpeedUncertainityEnabled and SelfClosingLimit.
             DefinedDynamicSettings.Register (
                HingeTipUncertainity_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                DoorAngleUpperToleranceEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                DoorAngleLowerToleranceEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             // DoorAngleUpperTolerance and DoorAngleLowerTolerance follow their ...Enabled flags
             // here, and the same four names appear again in the same order in the group2 = 24
             // run.
             DefinedDynamicSettings.Register (
                DoorAngleUpperTolerance_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                DoorAngleLowerTolerance_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                DoorAngleUncertainity_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             // This run registers only the upper HingeTip X and Y tolerances and their flags. The
             // lower X and Y counterparts first appear with group2 16, and all eight are
             // registered together again with group2 24.
             DefinedDynamicSettings.Register (
                HingeTipUpperToleranceXEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                HingeTipUpperToleranceYEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                HingeTipUpperToleranceX_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                HingeTipUpperToleranceY_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             // DoorSpeedUncertainity_Any_0014 and DoorSpeedUncertainityEnabled_Any_0014 appear
             // only with group2 14. Neither name is registered under a later suffix.
             DefinedDynamicSettings.Register (
                DoorSpeedUncertainity_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                FrictionUncertainity_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                DoorSpeedUncertainityEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                DoorAngleUncertainityEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                HingeTipUncertainityEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                FrictionUncertainityEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             // FrictionNormalizationEnabled_Any_0014 has a _0024 counterpart, while
             // SelfClosingLimit_Any_0014 in the next call is registered only here.
             DefinedDynamicSettings.Register (
                FrictionNormalizationEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                SelfClosingLimit_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             // DoorAngleModuleEnabled, HingetipModuleEnabled and FrictionModuleEnabled close the
             // group2 = 14 run under MyPodSpeedPod_59. None of the three is registered under
             // another suffix.
             DefinedDynamicSettings.Register (
                DoorAngleModuleEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                HingetipModuleEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             DefinedDynamicSettings.Register (
                FrictionModuleEnabled_Any_0014,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(14)
            );
             // Starts the group2 = 16 run of ten calls, all under MyPodSpeedPod_58. Eight of its
             // names, DoorAngleModeEnabled through HingeTipLowerToleranceY, are registered again
             // with _0024. WindowShakeUncertainityEnabled_Any_0016 and
             // WindowShakeToleranceEnabled_Any_0016 are not.
             DefinedDynamicSettings.Register (
                WindowShakeUncertainityEnabled_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             // The mode flags use the HingetipModeEnabled spelling, unlike the HingeTip...
             // tolerance fields. Identifiers must be passed exactly as declared, so a new field in
             // this family must be checked against each spelling.
             DefinedDynamicSettings.Register (
                DoorAngleModeEnabled_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             DefinedDynamicSettings.Register (
                HingetipModeEnabled_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             DefinedDynamicSettings.Register (
                FrictionModeEnabled_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             // FrictionTolerances_Any_0016 is a single field here and under _0024, while the
             // group2 = 28 run registers FrictionUpperTolerance and FrictionLowerTolerance as
             // separate fields with their own flags.
             DefinedDynamicSettings.Register (
                FrictionTolerances_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             DefinedDynamicSettings.Register (
                HingeTipLowerToleranceXEnabled_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             DefinedDynamicSettings.Register (
                HingeTipLowerToleranceYEnabled_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             DefinedDynamicSettings.Register (
                HingeTipLowerToleranceX_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             DefinedDynamicSettings.Register (
                HingeTipLowerToleranceY_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             // WindowShakeToleranceEnabled_Any_0016 ends the group2 = 16 run. It is the only
             // WindowShakeTolerance name in the list.
             DefinedDynamicSettings.Register (
                WindowShakeToleranceEnabled_Any_0016,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(16)
            );
             // InertialFrequency_Any_0018 is the only group2 = 18 call and sits under
             // MyPodSpeedPod_58, while InertialFrequency_Any_0000 was registered under
             // MyPodSpeedPod_59.
             DefinedDynamicSettings.Register (
                InertialFrequency_Any_0018,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(18)
            );
             // GapCount_Any_0021 is the only registration with group2 21.
             DefinedDynamicSettings.Register (
                GapCount_Any_0021,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(21)
            );
             // Starts the group2 = 24 run of 27 calls: four module flags under MyPodSpeedPod_59,
             // then 23 fields under MyPodSpeedPod_58. These module flags are the first names in
             // the list with a _SpeedPod_ part instead of _Any_. Apart from the 23 _Any_0024
             // fields that follow, every later field uses _SpeedPod_.
             DefinedDynamicSettings.Register (
                TrajectoryModuleEnabled_SpeedPod_0024,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                UniversalHingeModuleEnabled_SpeedPod_0024,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                SlidingDoorModuleEnabled_SpeedPod_0024,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                LatchAnalysisModuleEnabled_SpeedPod_0024,
                DynamicSettingGroup.MyPodSpeedPod_59,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             // Starts 23 _Any_0024 re-registrations under MyPodSpeedPod_58. The first 15, through
             // FrictionNormalizationEnabled_Any_0024, repeat names from the group2 = 14 run in the
             // same relative order. The last eight repeat names from the group2 = 16 run.
             DefinedDynamicSettings.Register (
                HingeTipUncertainity_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                DoorAngleUpperToleranceEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                DoorAngleLowerToleranceEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                DoorAngleUpperTolerance_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                DoorAngleLowerTolerance_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             // DoorAngleUncertainity_Any_0024 and FrictionUncertainity_Any_0024 repeat _0014
             // names. DoorSpeedUncertainity, which sat between them with _0014, has no _0024
             // counterpart, so the run skips it.
             DefinedDynamicSettings.Register (
                DoorAngleUncertainity_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingeTipUpperToleranceXEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingeTipUpperToleranceYEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingeTipUpperToleranceX_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingeTipUpperToleranceY_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                FrictionUncertainity_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             // These three ...UncertainityEnabled flags mirror the _0014 order except for
             // DoorSpeedUncertainityEnabled, which is not registered with _0024.
             DefinedDynamicSettings.Register (
                DoorAngleUncertainityEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingeTipUncertainityEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                FrictionUncertainityEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                FrictionNormalizationEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             // From DoorAngleModeEnabled_Any_0024 to the end of the run, the names mirror the
             // group2 = 16 run in its order. WindowShakeUncertainityEnabled and
             // WindowShakeToleranceEnabled are left out.
             DefinedDynamicSettings.Register (
                DoorAngleModeEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingetipModeEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                FrictionModeEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                FrictionTolerances_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingeTipLowerToleranceXEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingeTipLowerToleranceYEnabled_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             DefinedDynamicSettings.Register (
                HingeTipLowerToleranceX_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             // HingeTipLowerToleranceY_Any_0024 closes the group2 = 24 run. It is the last of the
             // eight HingeTip tolerance fields to reappear with this suffix.
             DefinedDynamicSettings.Register (
                HingeTipLowerToleranceY_Any_0024,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(24)
            );
             // FramelessWindowSensitivity_SpeedPod_0026 is the only group2 = 26 call.
             DefinedDynamicSettings.Register (
                FramelessWindowSensitivity_SpeedPod_0026,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(26)
            );
             // Starts the group2 = 27 run of nine calls, all under MyPodSpeedPod_58.
             // GyroRange_SpeedPod_0027 comes first, separate from GyroRange_Any_0000 under
             // MyPodSpeedPod_59. Eight Spring fields follow.
             DefinedDynamicSettings.Register (
                GyroRange_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             // The Spring fields run mode flag, upper flag and value, lower flag and value,
             // uncertainty flag and value, and a unidirectional flag. Each field is its own call
             // with group2 27, matching its _0027 suffix.
             DefinedDynamicSettings.Register (
                SpringModeEnabled_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             DefinedDynamicSettings.Register (
                SpringUpperToleranceEnabled_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             DefinedDynamicSettings.Register (
                SpringUpperTolerance_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             DefinedDynamicSettings.Register (
                SpringLowerToleranceEnabled_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             DefinedDynamicSettings.Register (
                SpringLowerTolerance_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             DefinedDynamicSettings.Register (
                SpringUncertainityEnabled_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             DefinedDynamicSettings.Register (
                SpringUncertainity_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             // SpringUnidirectionalEnabled_SpeedPod_0027 is the only Spring field without a paired
             // value field, and it ends the group2 = 27 run.
             DefinedDynamicSettings.Register (
                SpringUnidirectionalEnabled_SpeedPod_0027,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(27)
            );
             // Starts the five-call group2 = 28 run under MyPodSpeedPod_58. The upper and lower
             // tolerance values come first, then their flags in lower-then-upper order, then
             // FrictionSlope_SpeedPod_0028.
             DefinedDynamicSettings.Register (
                FrictionUpperTolerance_SpeedPod_0028,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(28)
            );
             DefinedDynamicSettings.Register (
                FrictionLowerTolerance_SpeedPod_0028,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(28)
            );
             DefinedDynamicSettings.Register (
                FrictionLowerToleranceEnabled_SpeedPod_0028,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(28)
            );
             DefinedDynamicSettings.Register (
                FrictionUpperToleranceEnabled_SpeedPod_0028,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(28)
            );
             // FrictionSlope_SpeedPod_0028 is the only Friction field in this run without a
             // matching ...Enabled flag.
             DefinedDynamicSettings.Register (
                FrictionSlope_SpeedPod_0028,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(28)
            );
             // Starts the final group2 = 34 run of nine calls, all under MyPodSpeedPod_58. It
             // holds VerificationDate, VerificationStaticTestResult, six numbered ...DPSTestResult
             // fields and VerificationInterval, each with the _0034 suffix.
             DefinedDynamicSettings.Register (
                VerificationDate_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
             DefinedDynamicSettings.Register (
                VerificationStaticTestResult_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
             // The six numbered ...DPSTestResult fields are registered in ascending order of the
             // number in their names, from 6 up to 390.
             DefinedDynamicSettings.Register (
                Verification6DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
             DefinedDynamicSettings.Register (
                Verification25DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
             DefinedDynamicSettings.Register (
                Verification50DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
             DefinedDynamicSettings.Register (
                Verification100DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
             DefinedDynamicSettings.Register (
                Verification190DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
             DefinedDynamicSettings.Register (
                Verification390DPSTestResult_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
             // VerificationInterval_SpeedPod_0034 is the last call, and the method returns right
             // after it. A field added after this point would carry a group2 of at least 34 to
             // keep the ascending layout.
             DefinedDynamicSettings.Register (
                VerificationInterval_SpeedPod_0034,
                DynamicSettingGroup.MyPodSpeedPod_58,
                deviceType: new DeviceType?(),
                group2: new uint?(34)
            );
        }
    }
}
