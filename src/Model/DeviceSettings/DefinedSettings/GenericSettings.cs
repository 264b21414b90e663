/*
 * Declares the group's dynamic device settings as public static setting-info objects and registers
 * them through RegisterDefinedSets. Each field is built from a unique key, a data type, localized
 * name and tooltip resource keys, a category and search tags. Each also carries limits that depend
 * on its kind, such as numeric bounds, enum label maps or text limits. Static initializers run in
 * declaration order the first time the class is used. The enable and inert links take lambdas, so
 * a linked field is read when the lambda is called, not while this class is still being built.
 * RegisterDefinedSets hands all 27 fields to DefinedDynamicSettings.Register exactly once each,
 * with a group and a number equal to the field's four-digit suffix.
 */
using EZMetrology.DataTypes.DateTime;
using EZMetrology.DataTypes.Enum;
using EZMetrology.Enums;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Resources.Properties;
using EZMetrology.EZAnything.Utils;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// The class holds no instance state, since every setting object is a static field, so all
    /// instances and callers share the same objects and an instance adds only access to
    /// RegisterDefinedSets.
    /// </summary>
    internal class GenericSettings : IDefineDynamicSettings
    {
        #region General

        /// <summary>
        /// Boolean stored as typeof(bool), and the null isEnabledInfo and isInertInfo give it no
        /// link to another setting. That holds for most fields here: only WifiAPMode, SSid,
        /// Password and SaveMeasurementsCSV pass links in this file.
        /// </summary>
        public static BooleanDynamicSettingInfo ManualRecordMode_Any_0000 = new BooleanDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.ManualRecordMode_Any_0000_Key,
            dataType: typeof(bool),
            localizedNameKey: nameof(Resources.A_ManualRecordModeEnabled_255),
            localizedTooltipKey: nameof(Resources.A_ManualRecordModeEnabledToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            tags: new string[]
            {
                "Manual Record",
                "Speed",
                "Mode",
            });

        /// <summary>
        /// Whole-number setting stored as UInt32. minValue 5 excludes 0 through 4, and maxValue
        /// uint.MaxValue (4294967295) is the top of the UInt32 type, so the bounds never admit a
        /// value the stored type cannot hold.
        /// </summary>
        public static NumericDynamicSettingInfo DeviceSleepTimer_Any_0000 = new NumericDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.DeviceSleepTimer_Any_0000_Key,
            dataType: DataTypeEnum.ToType(DataType.DB_Number_UInt32),
            localizedNameKey: nameof(Resources.A_SleepTimerSettingName_255),
            localizedTooltipKey: nameof(Resources.A_SleepTimerTooltip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            minValue: 5,
            maxValue: uint.MaxValue,
            allowDecimal: false,
            incrementValue: 1,
            tags: new string[]
            {
                "Sleep",
                "Timer",
            });

        /// <summary>
        /// Time value typed as UnixTime32 rather than System.DateTime; CalibrationDate_Any_0036
        /// uses the same type but sits in the Factory category and the MyPodFactory group.
        /// </summary>
        public static DateTimeDynamicSettingInfo SynchronizeCurrentTime_Any_0000 = new DateTimeDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.SynchronizeCurrentTime_Any_0000_Key,
            dataType: typeof(UnixTime32),
            localizedNameKey: nameof(Resources.A_TimeSetting_255),
            localizedTooltipKey: nameof(Resources.A_TimeSettingToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            tags: new string[]
            {
                "Time",
            });

        /// <summary>
        /// Boolean in the General category tagged "Sleep", the same tag DeviceSleepTimer_Any_0000
        /// carries, so a search on that tag finds both.
        /// </summary>
        public static BooleanDynamicSettingInfo DeepSleepMode_Any_0000 = new BooleanDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.DeepSleepMode_Any_0000_Key,
            dataType: typeof(bool),
            localizedNameKey: nameof(Resources.A_DeepSleepSettingName_255),
            localizedTooltipKey: nameof(Resources.A_DeepSleepTooltip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            tags: new string[]
            {
                "Sleep",
            });

        /// <summary>
        /// Boolean tagged "Logging" with no link, independent of the CSV settings further down,
        /// whose only link in this file is SaveMeasurementsCSV_Any_0022's link to
        /// CSVModuleEnabled_Any_0008.
        /// </summary>
        public static BooleanDynamicSettingInfo LogToSD_Any_0000 = new BooleanDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.LogToSD_Any_0000_Key,
            dataType: typeof(bool),
            localizedNameKey: nameof(Resources.A_LogToSDSettingName_255),
            localizedTooltipKey: nameof(Resources.A_LogToSDTooltip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            tags: new string[]
            {
                "Logging",
            });
        /// <summary>
        /// Enum setting whose localizedKeyMap maps seven DoorLocation values, None included, to
        /// resource keys through nameof. The collection initializer calls Add for each entry, so
        /// listing the same enum value twice would throw ArgumentException during static
        /// initialization, which surfaces as a TypeInitializationException the first time the class
        /// is touched.
        /// </summary>
        public static EnumerationDynamicSettingInfo ActivaDoor_Any_0000 = new EnumerationDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.ActivaDoor_Any_0000_Key,
            dataType: DataTypeEnum.ToType(DataType.DB_Enum),
            enumType: typeof(DoorLocation),
            localizedNameKey: nameof(Resources.A_DoorSelectSettingName_255),
            localizedTooltipKey: nameof(Resources.A_DoorSelectSettingTooltip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            localizedKeyMap: new Dictionary<Enum, string>
            {
                { DoorLocation.Hood, nameof(Resources.A_HoodLabel_255) },
                { DoorLocation.LeftFront, nameof(Resources.A_LeftFrontLabel_20) },
                { DoorLocation.LeftRear, nameof(Resources.A_LeftRearLabel_20) },
                { DoorLocation.None, nameof(Resources.A_NoneLabel_20) },
                { DoorLocation.RightFront, nameof(Resources.A_RightFrontLabel_20) },
                { DoorLocation.RightRear, nameof(Resources.A_RightRearLabel_20) },
                { DoorLocation.Trunk, nameof(Resources.A_TrunkLabel_20) },
            },
            tags: new string[]
            {
                "Door",
            });

        /// <summary>
        /// Upper-case name checked against a per-character number table and pixelLimit 160. The
        /// pattern ^[A-Z_0-9]*$ admits only upper-case letters, underscore and digits, and because
        /// of the * it also matches an empty string. CharacterCasing.Upper is the WPF casing value
        /// that turns letters upper case, in line with the A–Z range in the pattern. pixelMap holds
        /// 36 entries, one per digit and one per letter A–Z. This constructor names its link
        /// parameters linkedIsEnabled and linkedIsInert rather than isEnabledInfo and isInertInfo.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo ProfileDisplayName_Any_0005 = new PixelWidthLimitedDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.ProfileDisplayName_Any_0005_Key,  
            dataType: DataTypeEnum.ToType(DataType.Array_Character),
            localizedNameKey: nameof(Resources.A_ProfileDisplayName_255),
            localizedTooltipKey: nameof(Resources.A_ProfileDisplayNameToolTip_255),
            linkedIsEnabled: null,
            linkedIsInert: null,
            category: SettingCategory.General,
            pixelLimit: 160,
            regexPattern: "^[A-Z_0-9]*$",
            casing: CharacterCasing.Upper,
            pixelMap: new Dictionary<char, int>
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
                { 'Z', 19 }
            },
            tags: new string[]
            {
                "Profile",
                "Name",
                "Display",
            });
        #endregion

        #region General-Wifi
        /// <summary>
        /// Although declared under the General-Wifi region, this flag's category is Factory and it
        /// is registered in the MyPodFactory group. WifiAPMode_Any_0000 links its enabled state to
        /// this field.
        /// </summary>
        public static BooleanDynamicSettingInfo WifiEnabled_Any_0000 = new BooleanDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.WifiEnabled_Any_0000_Key,
            dataType: typeof(bool),
            localizedNameKey: nameof(Resources.A_WifiEnabled_255),
            localizedTooltipKey: nameof(Resources.A_WifiEnabledToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.Factory,
            tags: new string[]
            {
                "Factory",
            });

        /// <summary>
        /// The link lambda reads WifiEnabled_Any_0000 when invoked, not when this initializer runs.
        /// WifiEnabled is declared above and so is already built here. If the declaration order
        /// were reversed, a plain field reference would capture null, while the lambda would still
        /// return the later value. SSid_Any_0000 and Password_Any_0000 in turn link to this field.
        /// </summary>
        public static BooleanDynamicSettingInfo WifiAPMode_Any_0000 = new BooleanDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.WifiAPMode_Any_0000_Key,
            dataType: typeof(bool),
            localizedNameKey: nameof(Resources.A_WifiAPMode_30),
            localizedTooltipKey: nameof(Resources.A_WifiAPModeTooltip_255),
            isEnabledInfo: new LinkedIsEnabled(() => WifiEnabled_Any_0000),
            isInertInfo: null,
            category: SettingCategory.General,
            tags: new string[]
            {
                "Wifi"
            });

        /// <summary>
        /// Text setting of at most 24 characters, stored as a character array. Its enabled state
        /// links to WifiAPMode_Any_0000 with isInverse set to true, whereas WifiAPMode's own link
        /// to WifiEnabled leaves it unset. Password_Any_0000 repeats the same link and limit, so
        /// editing one without the other makes the two Wi-Fi fields behave differently.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo SSid_Any_0000 = new CharacterLimitedDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.SSid_Any_0000_Key,
            dataType: DataTypeEnum.ToType(DataType.Array_Character),
            localizedNameKey: nameof(Resources.A_SSIDSettingName_255),
            localizedTooltipKey: nameof(Resources.A_SSIDSettingToolTip_255),
            isEnabled: new LinkedIsEnabled(() => WifiAPMode_Any_0000, isInverse: true),
            isInert: null,
            category: SettingCategory.General,
            maxCharacters: 24,
            tags: new string[]
            {
                "Wifi"
            });

        /// <summary>
        /// Mirrors SSid_Any_0000 in data type, link, category, tag and 24-character limit; it
        /// differs only in key, resource names and its place in the registration list.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Password_Any_0000 = new CharacterLimitedDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.Password_Any_0000_Key,
            dataType: DataTypeEnum.ToType(DataType.Array_Character),
            localizedNameKey: nameof(Resources.A_PasswordSettingName_255),
            localizedTooltipKey: nameof(Resources.A_PasswordSettingToolTip_255),
            isEnabled: new LinkedIsEnabled(() => WifiAPMode_Any_0000, isInverse: true),
            isInert: null,
            category: SettingCategory.General,
            maxCharacters: 24,
            tags: new string[]
            {
                "Wifi"
            });
        /// <summary>
        /// Serial number stored as UInt16 with bounds 0 through 65535, exactly the full UInt16
        /// range, so every value the type can hold is accepted. It is a Factory setting registered
        /// in MyPodFactory with 8.
        /// </summary>
        public static NumericDynamicSettingInfo SerialNumber_Any_0008 = new NumericDynamicSettingInfo(
           uniqueKey: DynamicSettingRecognition.SerialNumber_Any_0008_Key,
           dataType: DataTypeEnum.ToType(DataType.DB_Number_UInt16),
           localizedNameKey: nameof(Resources.A_SerialNumber_255),
           localizedTooltipKey: nameof(Resources.A_SerialNumberToolTip_255),
           isEnabledInfo: null,
           isInertInfo: null,
           category: SettingCategory.Factory,
           minValue: 0,
           maxValue: 65535,
           allowDecimal: false,
           incrementValue: 1,
           tags: new string[]
           {
                "Factory",
           });

        #endregion

        #region Factory
        /// <summary>
        /// Factory flag that SaveMeasurementsCSV_Any_0022 depends on for both its enabled and its
        /// inert link. It is registered in MyPodFactory with 8, while the dependent setting goes to
        /// MyPod with 22.
        /// </summary>
        public static BooleanDynamicSettingInfo CSVModuleEnabled_Any_0008 = new BooleanDynamicSettingInfo(
           uniqueKey: DynamicSettingRecognition.CSVModuleEnabled_Any_0008_Key,
           dataType: typeof(bool),
           localizedNameKey: nameof(Resources.A_CSVModuleEnabled_255),
           localizedTooltipKey: nameof(Resources.A_CSVModuleEnabledToolTip_255),
           isEnabledInfo: null,
           isInertInfo: null,
           category: SettingCategory.Factory,
           tags: new string[]
           {
                "CSV",
                "Factory",
           });

        /// <summary>
        /// Factory setting stored as UInt32 with decimal bounds starting at 0 and allowDecimal
        /// false, registered in MyPodFactory with 8 under a key of its own, separate from
        /// ManualRecordBuffer_Any_0018.
        /// </summary>
        public static NumericDynamicSettingInfo ManualRecordBufferSize_Any_0008 = new NumericDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.ManualRecordBufferSize_Any_0008_Key,
            dataType: DataTypeEnum.ToType(DataType.DB_Number_UInt32),
            localizedNameKey: nameof(Resources.A_DownloadBufferSize_255),
            localizedTooltipKey: nameof(Resources.A_DownloadBufferSizeToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.Factory,
            minValue: 0.0M,
            maxValue: decimal.MaxValue,
            allowDecimal: false,
            incrementValue: decimal.MaxValue,
            tags: new string[]
            {
                "Factory",
            });

        /// <summary>
        /// Enum over three MeasurementMessageMode values. Although it is declared in the Factory
        /// region, its category is General and it is registered in the MyPod group with 0.
        /// </summary>
        public static EnumerationDynamicSettingInfo MessageMode_Any_0000 = new EnumerationDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.MessageMode_Any_0000_Key,
            dataType: DataTypeEnum.ToType(DataType.DB_Enum),
            enumType: typeof(MeasurementMessageMode),
            localizedNameKey: nameof(Resources.A_MessageMode_255),
            localizedTooltipKey: nameof(Resources.A_MessageModeToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            localizedKeyMap: new Dictionary<Enum, string>
            {
                { MeasurementMessageMode.FinalMessage, nameof(Resources.A_MessageModeFinalMessageLabel_255) },
                { MeasurementMessageMode.AllMessages, nameof(Resources.A_MessageModeAllMessagesLabel_255) },
                { MeasurementMessageMode.GapMessages, nameof(Resources.A_MessageModeGapMessagesLabel_255) },
            },
            tags: new string[]
            {
                "Software",
            });

        /// <summary>
        /// Both links take a lambda over CSVModuleEnabled_Any_0008, so this setting's enabled and
        /// inert state follow the same source. That source is a Factory setting in MyPodFactory
        /// while this one is General in MyPod, so the link crosses groups.
        /// </summary>
        public static BooleanDynamicSettingInfo SaveMeasurementsCSV_Any_0022 = new BooleanDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.SaveMeasurementsCSV_Any_0022_Key,
            dataType: typeof(bool),
            localizedNameKey: nameof(Resources.A_SaveMeasurementsCSV_255),
            localizedTooltipKey: nameof(Resources.A_SaveMeasurementsCSVToolTip_255),
            isEnabledInfo: new LinkedIsEnabled(() => CSVModuleEnabled_Any_0008),
            isInertInfo: new LinkedIsInert(() => CSVModuleEnabled_Any_0008, false, false),
            category: SettingCategory.General,
            tags: new string[]
            {
                "Measurement",
                "CSV",
                "Save",
                "SD",
            });

        #endregion

        #region Units
        #region Acceleration
        /// <summary>
        /// Unit choice over three AccelerationUnitsOfMeasurement values, each paired with a
        /// resource key and a decimal-place count of 3. The conversion delegate takes a value, a
        /// radius and the source and target units, and returns a decimal.
        /// </summary>
        public static UnitEnumerationDynamicSettingInfo AccelerationUnit_Any_0000 = new UnitEnumerationDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.AccelerationUnit_Any_0000_Key,
            dataType: DataTypeEnum.ToType(DataType.DB_Enum),
            enumType: typeof(AccelerationUnitsOfMeasurement),
            localizedNameKey: nameof(Resources.A_AccelerationUnitsSettingName_255),
            localizedTooltipKey: nameof(Resources.A_AccelerationUnitsTooltip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            enumValues: new Dictionary<Enum, (string key, int decimalPlace)>
            {
                { AccelerationUnitsOfMeasurement.MilliG, (nameof(Resources.A_MilliG_20), 3) },
                { AccelerationUnitsOfMeasurement.G, (nameof(Resources.A_GUnits_20), 3) },
                { AccelerationUnitsOfMeasurement.MilliMetersPerSecond, (nameof(Resources.A_MMPerSecond_20), 3) },
            },
            conversion: (value, radius, fromUnit, toUnit) =>
            {
                // The unit arguments reach the delegate in the general form the setting info
                // passes, so both are cast to AccelerationUnitsOfMeasurement before being handed
                // to Converter.
                AccelerationUnitsOfMeasurement from = (AccelerationUnitsOfMeasurement)fromUnit;

                AccelerationUnitsOfMeasurement to = (AccelerationUnitsOfMeasurement)toUnit;

                double convert = Converter.ConvertAccelerationUnitsToBase(Convert.ToDouble(value), from);

                // Convert.ToDecimal on a double throws OverflowException for NaN, infinity or a
                // result outside the decimal range. Such a result therefore surfaces as an
                // exception from this delegate rather than as a clamped value.
                return Convert.ToDecimal(Converter.ConvertAccelerationUnits(convert, to));
            },
            tags: new string[]
            {
                "Units",
                "Acceleration",
            });
        #endregion

        #endregion

        #region Accelerometer
        /// <summary>
        /// UInt8 count bounded 1 through 255: 255 is the type's maximum and the lower bound 1
        /// excludes zero. It is registered with 14, together with MinimumNoOfSamples_Any_0014 and
        /// OperationMode_Any_0014.
        /// </summary>
        public static NumericDynamicSettingInfo MaximumNoOfSamples_Any_0014 = new NumericDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.MaximumNoOfSamples_Any_0014_Key,
            dataType: DataTypeEnum.ToType(DataType.DB_Number_UInt8),
            localizedNameKey: nameof(Resources.A_MaximumNoOfSamples_255),
            localizedTooltipKey: nameof(Resources.A_MaximumNoOfSamplesToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            minValue: 1,
            maxValue: 255,
            allowDecimal: false,
            incrementValue: 1,
            tags: new string[]
            {
                "General",
            });

        /// <summary>
        /// Same type, bounds and increment as MaximumNoOfSamples_Any_0014. The two definitions are
        /// independent, and each bounds only its own value to 1 through 255.
        /// </summary>
        public static NumericDynamicSettingInfo MinimumNoOfSamples_Any_0014 = new NumericDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.MinimumNoOfSamples_Any_0014_Key,
            dataType: DataTypeEnum.ToType(DataType.DB_Number_UInt8),
            localizedNameKey: nameof(Resources.A_MinimumNoOfSamples_255),
            localizedTooltipKey: nameof(Resources.A_MinimumNoOfSamplesToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            minValue: 1,  
            maxValue: 255,
            allowDecimal: false,
            incrementValue: 1,
            tags: new string[]
            {
                "General",
            });

        /// <summary>
        /// Built with the parameterless constructor, so nothing in this file supplies its key,
        /// type, labels or links. It is registered in MyPod with 14, like the sample-count
        /// settings.
        /// </summary>
        public static OperationModeSettingInfo OperationMode_Any_0014 = new OperationModeSettingInfo();
        #endregion

        #region Measurement
        /// <summary>
        /// Enum with Off, SaveToPC and SaveToSD. Its key differs from the Boolean
        /// ManualRecordMode_Any_0000 and it is registered with 21 instead of 0, so the two coexist
        /// as separate registered settings despite the shared name.
        /// </summary>
        public static EnumerationDynamicSettingInfo ManualRecordMode_Any_0021 = new EnumerationDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.ManualRecordMode_Any_0021_Key,
            dataType: DataTypeEnum.ToType(DataType.DB_Enum),
            enumType: typeof(ManualMode),
            localizedNameKey: nameof(Resources.A_ManualRecordMode_255),
            localizedTooltipKey: nameof(Resources.A_ManualRecordModeTooltip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            localizedKeyMap: new Dictionary<Enum, string>
            {
                { ManualMode.Off, nameof(Resources.A_ManualModeOff_20) },
                { ManualMode.SaveToPC, nameof(Resources.A_SaveToPC_20) },
                { ManualMode.SaveToSD, nameof(Resources.A_SaveToSD_20) },
            },
            tags: new string[]
            {
                "Manual Recording Mode",
                 "General",
            });

        /// <summary>
        /// UInt32 setting whose decimal bounds run from decimal.MinValue to decimal.MaxValue. It is
        /// registered in MyPod with 18, apart from the Factory ManualRecordBufferSize_Any_0008.
        /// </summary>
        public static NumericDynamicSettingInfo ManualRecordBuffer_Any_0018 = new NumericDynamicSettingInfo(
           uniqueKey: DynamicSettingRecognition.ManualRecordBuffer_Any_0018_Key,
           dataType: DataTypeEnum.ToType(DataType.DB_Number_UInt32),
           localizedNameKey: nameof(Resources.A_ManualRecordBuffer_255),
           localizedTooltipKey: nameof(Resources.A_ManualRecordBufferToolTip_255),
           isEnabledInfo: null,
           isInertInfo: null,
           category: SettingCategory.General,
           minValue: decimal.MinValue,
           maxValue: decimal.MaxValue,
           allowDecimal: false,
           incrementValue: 1,
           tags: new string[]
           {
                "Manual Record"
           });

        /// <summary>
        /// Boolean registered in MyPod with 19. Unlike SaveMeasurementsCSV_Any_0022, it passes no
        /// link to CSVModuleEnabled_Any_0008.
        /// </summary>
        public static BooleanDynamicSettingInfo CSVSaveAlgoBuffer_Any_0019 = new BooleanDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.CSVSaveAlgoBuffer_Any_0019_Key,
            dataType: typeof(bool),
            localizedNameKey: nameof(Resources.A_SaveAlgoBufferToSD_255),
            localizedTooltipKey: nameof(Resources.A_SaveAlgoBufferToSDTooltip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            tags: new string[]
            {
                "Save Algo Buffer"
            });
        #endregion

        #region Profile
        /// <summary>
        /// Boolean in the General category, registered in the MyPod group with 39.
        /// </summary>
        public static BooleanDynamicSettingInfo ProfileLock_Any_0039 = new BooleanDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.ProfileLock_Any_0039_Key,
            dataType: typeof(bool),
            localizedNameKey: nameof(Resources.A_ProfileLock_255),
            localizedTooltipKey: nameof(Resources.A_ProfileLockToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.General,
            tags: new string[]
            {
                "Profile",
            });
        #endregion

        #region Version Information

        /// <summary>
        /// Factory date typed as UnixTime32 like SynchronizeCurrentTime_Any_0000, registered in
        /// MyPodFactory with 36.
        /// </summary>
        public static DateTimeDynamicSettingInfo CalibrationDate_Any_0036 = new DateTimeDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.CalibrationDate_Any_0036_Key,
            dataType: typeof(UnixTime32),
            localizedNameKey: nameof(Resources.A_CalibrationDate_255),
            localizedTooltipKey: nameof(Resources.A_CalibrationDateToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.Factory,
            tags: new string[]
            {
                "Factory",
            });

        /// <summary>
        /// Unlike the other enum settings in this file, which pass
        /// DataTypeEnum.ToType(DataType.DB_Enum), its data type is typeof(UEnum8). Its label map
        /// covers AutoDetect, New and Old.
        /// </summary>
        public static EnumerationDynamicSettingInfo IOExpanderVersion_Any_0023 = new EnumerationDynamicSettingInfo(
            uniqueKey: DynamicSettingRecognition.IOExpanderVersion_Any_0023_Key,
            dataType: typeof(UEnum8),
            enumType: typeof(IOExpanderVersion),
            localizedNameKey: nameof(Resources.A_IOExpanderVersion_255),
            localizedTooltipKey: nameof(Resources.A_IOExpanderVersionToolTip_255),
            isEnabledInfo: null,
            isInertInfo: null,
            category: SettingCategory.Factory,
            localizedKeyMap: new Dictionary<Enum, string>
            {
                { IOExpanderVersion.AutoDetect, nameof(Resources.A_IOExpanderVersionAutoDetect_255) },
                { IOExpanderVersion.New, nameof(Resources.A_IOExpanderVersionNew_255) },
                { IOExpanderVersion.Old, nameof(Resources.A_IOExpanderVersionOld_255) }
            },
            tags: new string[]
            {
                "Factory",
                "IO Expander",
            });

        #endregion

        /// <summary>
        /// Uses the constructor that takes a KnownInfo and an EnumerationInfo object instead of
        /// named arguments. Its resource keys are string literals rather than nameof(Resources...),
        /// so the compiler does not check that they exist, and a renamed resource would not break
        /// the build here. No enabled or inert info is set, and it registers with 40.
        /// </summary>
        public static EnumerationDynamicSettingInfo WifiHubMode_Any_0040 = new EnumerationDynamicSettingInfo
        (
            new KnownInfo
            {
                UniqueKey = DynamicSettingRecognition.WifiHubMode_Any_0040_Key,
                DataType = DataTypeEnum.ToType(DataType.DB_Enum),
                LocalizedNameKey = "A_WifiHubMode_255",
                LocalizedTooltipKey = "A_WifiHubModeToolTip_255",
                Category = SettingCategory.General,
                Tags = new string[]{ "General", "Wi-Fi"}
            },
            new EnumerationInfo
            {
                Type = typeof(WifiHubMode),
                LocalizedKeyMap = new Dictionary<Enum, string>
                {
                    { WifiHubMode.AccessPoint, "A_AccessPoint_20" },
                    { WifiHubMode.Station, "A_Station_20" }
                }
            }
        );

        /// <summary>
        /// Hands all 27 settings to DefinedDynamicSettings.Register, each exactly once, passing a
        /// group, null and a number. The six Factory-category settings go to MyPodFactory and the
        /// other fields to MyPod. The last argument always equals the field's suffix, for example
        /// _0014 registers with 14 and _0000 with 0. The call order differs from declaration order.
        /// </summary>
        public void RegisterDefinedSets()
        {
            DefinedDynamicSettings.Register(ActivaDoor_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(ManualRecordMode_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(DeviceSleepTimer_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(SynchronizeCurrentTime_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(DeepSleepMode_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(LogToSD_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(SSid_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            // WifiAPMode is registered before WifiEnabled, the setting it links to; because that
            // link is a lambda, this order does not change what the lambda returns when called.
            DefinedDynamicSettings.Register(WifiAPMode_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(Password_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(MessageMode_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            DefinedDynamicSettings.Register(AccelerationUnit_Any_0000, DynamicSettingGroup.MyPod, null, 0);
            // The three calls registered with 14 are the two sample-count settings and the
            // operation-mode setting declared together under the Accelerometer region.
            DefinedDynamicSettings.Register(MaximumNoOfSamples_Any_0014, DynamicSettingGroup.MyPod, null, 14);
            DefinedDynamicSettings.Register(MinimumNoOfSamples_Any_0014, DynamicSettingGroup.MyPod, null, 14);
            DefinedDynamicSettings.Register(OperationMode_Any_0014, DynamicSettingGroup.MyPod, null, 14);
            DefinedDynamicSettings.Register(WifiEnabled_Any_0000, DynamicSettingGroup.MyPodFactory, null, 0);
            DefinedDynamicSettings.Register(ProfileDisplayName_Any_0005, DynamicSettingGroup.MyPod, null, 5);
            // CSVModuleEnabled and the SaveMeasurementsCSV setting that links to it sit in
            // different groups, MyPodFactory here and MyPod at 22.
            DefinedDynamicSettings.Register(CSVModuleEnabled_Any_0008, DynamicSettingGroup.MyPodFactory, null, 8);
            DefinedDynamicSettings.Register(SerialNumber_Any_0008, DynamicSettingGroup.MyPodFactory, null, 8);
            DefinedDynamicSettings.Register(ManualRecordBufferSize_Any_0008, DynamicSettingGroup.MyPodFactory, null, 8);
            DefinedDynamicSettings.Register(ManualRecordBuffer_Any_0018, DynamicSettingGroup.MyPod, null, 18);
            DefinedDynamicSettings.Register(CSVSaveAlgoBuffer_Any_0019, DynamicSettingGroup.MyPod, null, 19);
            DefinedDynamicSettings.Register(ManualRecordMode_Any_0021, DynamicSettingGroup.MyPod, null, 21);
            DefinedDynamicSettings.Register(SaveMeasurementsCSV_Any_0022, DynamicSettingGroup.MyPod, null, 22);
            DefinedDynamicSettings.Register(IOExpanderVersion_Any_0023, DynamicSettingGroup.MyPodFactory, null, 23);
            DefinedDynamicSettings.Register(CalibrationDate_Any_0036, DynamicSettingGroup.MyPodFactory, null, 36);
            DefinedDynamicSettings.Register(ProfileLock_Any_0039, DynamicSettingGroup.MyPod, null, 39);
            DefinedDynamicSettings.Register(WifiHubMode_Any_0040, DynamicSettingGroup.MyPod, null, 40);
        }
    }  
}
