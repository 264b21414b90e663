/*
 * Declares the device's configurable settings as static descriptor objects and hands them to a
 * shared registry. Each descriptor is built once in a static field initializer from a number cast
 * to DynamicSettingInfo.Key, a value type (mostly from DataTypeEnum.ToType), localization keys for
 * its name and tooltip, a category, search tags and type-specific limits such as ranges, enum
 * label maps or character limits. A few descriptors consult other descriptors through lambdas to
 * decide whether they are enabled or inert. RegisterDefinedSets passes every field to
 * DefinedDynamicSettings.Register with a group and an integer that matches the four-digit suffix
 * of the field's name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using MyPod.Enums;
using EZMetrology.EZAnything.Data;
using MyPod.Model.DeviceSettings.SettingInfos;
using EZMetrology.Enums;
using EZMetrology.EZAnything.Utils;
using EZMetrology.DataTypes.DateTime;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// All descriptors are static, so one set exists per process however many instances are made.
    /// The instance only serves as the IDefineDynamicSettings entry point for RegisterDefinedSets,
    /// and calling that method twice passes the same objects to Register again.
    /// </summary>
    internal class MyPodGenericSettings : IDefineDynamicSettings
    {
		#region Setting Variables

		//************************************************************************ Enumerable ************************************************************************//
		public static EnumerationDynamicSettingInfo ActivaDoor_Any_0000 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)62, DataTypeEnum.ToType(DataType.AssetTracking_DoorEnum), typeof(DoorLocation), 
			"A_DoorSelectSettingName_255", "A_DoorSelectSettingTooltip_255", category: SettingCategory.General, 
			localizedKeyMap: new Dictionary<Enum, string> { {DoorLocation.HoodDoor, "A_HoodLabel_255" }, { DoorLocation.LeftFrontDoor, "A_LeftFrontLabel_20" }, { DoorLocation.LeftRearDoor, "A_LeftRearLabel_20" },
			{ DoorLocation.NoDoor, "A_NoneLabel_20" }, { DoorLocation.RightFrontDoor, "A_RightFrontLabel_20" }, { DoorLocation.RightRearDoor, "A_RightRearLabel_20" }, {DoorLocation.TrunkDoor, "A_TrunkLabel_20" } }, 
			tags: new string[] { "Door" });

		/// <summary>
		/// This is a different setting from the boolean ManualRecordMode_Any_0000 further down. It
		/// uses key 114 and picks one of three ManualMode values, each mapped to its own label key,
		/// so only those three values get localized text.
		/// </summary>
		public static EnumerationDynamicSettingInfo ManualRecordMode_Any_0021 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)114, DataTypeEnum.ToType(DataType.ManualRecordMode),
			typeof(ManualMode), "A_ManualRecordMode_255", "A_ManualRecordModeTooltip_255", category: SettingCategory.General, 
			localizedKeyMap: new Dictionary<Enum, string> { { ManualMode.Disabled, "A_ManualModeOff_20" }, { ManualMode.Send_to_PC, "A_SaveToPC_20" }, { ManualMode.Save_to_SD, "A_SaveToSD_20" } }, 
			tags: new string[] { "Manual Recording Mode", "General" });

		// General
		public static EnumerationDynamicSettingInfo MessageMode_Any_0000 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)69, DataTypeEnum.ToType(DataType.SoftwareManager_MeasurementMessageMode),
			typeof(MeasurementMessageMode), "A_MessageMode_255", "A_MessageModeToolTip_255", category: SettingCategory.General,
			localizedKeyMap: new Dictionary<Enum, string> { { MeasurementMessageMode.FinalMessageOnly, "A_MessageModeFinalMessageLabel_255" },
			{ MeasurementMessageMode.AllMessages, "A_MessageModeAllMessagesLabel_255" }, { MeasurementMessageMode.GapRemovedMessages, "A_MessageModeGapMessagesLabel_255" } },
			tags: new string[] { "Software" });
		//************************************************************************ !Enumerable ************************************************************************//




		public static UnitEnumerationDynamicSettingInfo AccelerationUnit_Any_0000 = new UnitEnumerationDynamicSettingInfo((DynamicSettingInfo.Key)0, DataTypeEnum.ToType(DataType.SystemAcceleratorUnits), typeof(AccelerationUnitsOfMeasurement), "A_AccelerationUnitsSettingName_255", "A_AccelerationUnitsTooltip_255",
			category: SettingCategory.General, enumValues: new Dictionary<Enum, (string Name, int DecimalPlaces)>
			{
				{ AccelerationUnitsOfMeasurement.milliG, ("A_MilliG_20" , 3) },
				{ AccelerationUnitsOfMeasurement.gUnit, ("A_GUnits_20", 3) },
				{ AccelerationUnitsOfMeasurement.meterPerSecond2, ("A_MMPerSecond_20", 3) }
			}, conversion: (value, radius, fromUnit, toUnit) => {
				// Converts in two steps. The value is turned into a double and brought from
				// fromUnit to the base acceleration unit, then taken from the base to toUnit and
				// returned as decimal. Routing through the base lets any pair of the three listed
				// units convert, for example milliG to meterPerSecond2, without a formula for each
				// pair. Convert.ToDecimal throws OverflowException if the double result is NaN,
				// infinite or outside decimal's range.
				return Convert.ToDecimal(Converter.ConvertAccelerationUnits(Converter.ConvertAccelerationUnitsToBase(Convert.ToDouble(value),(AccelerationUnitsOfMeasurement)fromUnit), (AccelerationUnitsOfMeasurement)toUnit)); }, tags: new string[] { "Units", "Acceleration" });




		/// <summary>
		/// The bounds 1 to 255 fit the 8-bit value type and exclude zero.
		/// </summary>
		public static NumericDynamicSettingInfo MaximumNoOfSamples_Any_0014 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)97, DataTypeEnum.ToType(DataType.Value_8bit), "A_MaximumNoOfSamples_255", "A_MaximumNoOfSamplesToolTip_255",
			category: SettingCategory.General, minValue: 1, maxValue: 255, tags: new string[] { "General" });

		/// <summary>
		/// Has the same 1 to 255 bounds as MaximumNoOfSamples_Any_0014. Each setting has its own
		/// bounds, and nothing in this file relates the minimum to the maximum.
		/// </summary>
		public static NumericDynamicSettingInfo MinimumNoOfSamples_Any_0014 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)98, DataTypeEnum.ToType(DataType.Value_8bit), "A_MinimumNoOfSamples_255", "A_MinimumNoOfSamplesToolTip_255",
			category: SettingCategory.General, minValue: 1, maxValue: 255, tags: new string[] { "General" });

		/// <summary>
		/// Built with its parameterless constructor, so no key, type or labels are passed here as
		/// they are for the other fields.
		/// </summary>
		public static OperationModeSettingInfo OperationMode_Any_0014 = new OperationModeSettingInfo();

		/// <summary>
		/// Key 1111 falls in the same thousands range as the other Factory-category keys (1008,
		/// 1012, 1026, 1033). The bounds 0 to 65535 cover the whole unsigned 16-bit range.
		/// </summary>
		public static NumericDynamicSettingInfo SerialNumber_Any_0008 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)1111, DataTypeEnum.ToType(DataType.Value_16bit_FactoryUE), "A_SerialNumber_255", "A_SerialNumberToolTip_255",
			category: SettingCategory.Factory, minValue: 0, maxValue: 65535, tags: new string[] { "Factory" });


		// Manual Record
		public static BooleanDynamicSettingInfo ManualRecordMode_Any_0000 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)63, typeof(bool), "A_ManualRecordModeEnabled_255", "A_ManualRecordModeEnabledToolTip_255",
			category: SettingCategory.General, tags: new string[] { "Manual Record", "Speed", "Mode" });

		/// <summary>
		/// decimal.MinValue and decimal.MaxValue as bounds mean this descriptor places no practical
		/// range limit on the value.
		/// </summary>
		public static NumericDynamicSettingInfo ManualRecordBuffer_Any_0018 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)111, DataTypeEnum.ToType(DataType.Lite_Timer), "A_ManualRecordBuffer_255", "A_ManualRecordBufferToolTip_255",
			category: SettingCategory.General, minValue: decimal.MinValue, maxValue: decimal.MaxValue, tags: new string[] { "Manual Record" });

		// Logging
		public static BooleanDynamicSettingInfo LogToSD_Any_0000 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)60, typeof(bool), "A_LogToSDSettingName_255", "A_LogToSDTooltip_255",
			category: SettingCategory.General, tags: new string[] { "Logging" });

		// Sleep
		public static BooleanDynamicSettingInfo DeepSleepMode_Any_0000 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)59, typeof(bool), "A_DeepSleepSettingName_255", "A_DeepSleepTooltip_255",
			category: SettingCategory.General, tags: new string[] { "Sleep" });

		/// <summary>
		/// The minimum is 5. The maximum, uint.MaxValue (4294967295), is implicitly widened to
		/// decimal.
		/// </summary>
		public static NumericDynamicSettingInfo DeviceSleepTimer_Any_0000 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)67, DataTypeEnum.ToType(DataType.Lite_Timer), "A_SleepTimerSettingName_255", "A_SleepTimerTooltip_255",
			category: SettingCategory.General, minValue: 5, maxValue: uint.MaxValue, tags: new string[] { "Sleep", "Timer" });

		// Time Synchronization
		public static DateTimeDynamicSettingInfo SynchronizeCurrentTime_Any_0000 = new DateTimeDynamicSettingInfo((DynamicSettingInfo.Key)58, typeof(UnixTime32), "A_TimeSetting_255", "A_TimeSettingToolTip_255",
			category: SettingCategory.General, tags: new string[] { "Time" });

		// CSV
		public static BooleanDynamicSettingInfo CSVModuleEnabled_Any_0008 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)1033, typeof(bool), "A_CSVModuleEnabled_255", 
			"A_CSVModuleEnabledToolTip_255", category: SettingCategory.Factory, tags: new string[] { "CSV", "Factory"});

		/// <summary>
		/// Both the enabled state and the inert state follow CSVModuleEnabled_Any_0008. The lambdas
		/// read that field only when evaluated, so declaration order between the two static fields
		/// does not matter.
		/// </summary>
		public static BooleanDynamicSettingInfo SaveMeasurementsCSV_Any_0022 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)78, typeof(bool), "A_SaveMeasurementsCSV_255", "A_SaveMeasurementsCSVToolTip_255",
			category: SettingCategory.General, tags: new string[] { "Measurement", "CSV", "Save", "SD" }, isEnabledInfo: new LinkedIsEnabled(() => CSVModuleEnabled_Any_0008, false),
			isInertInfo: new LinkedIsInert(() => CSVModuleEnabled_Any_0008, false, false));

		/// <summary>
		/// Unlike SaveMeasurementsCSV_Any_0022, this setting has no link to
		/// CSVModuleEnabled_Any_0008, so its enabled state does not follow that switch through this
		/// descriptor.
		/// </summary>
		public static BooleanDynamicSettingInfo CSVSaveAlgoBuffer_Any_0019 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)77, typeof(bool), "A_SaveAlgoBufferToSD_255", "A_SaveAlgoBufferToSDTooltip_255",
			category: SettingCategory.General, tags: new string[] { "Save Algo Buffer" });

		// Wifi
		public static BooleanDynamicSettingInfo WifiEnabled_Any_0000 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)1008, typeof(bool), "A_WifiEnabled_255", "A_WifiEnabledToolTip_255",
			category: SettingCategory.Factory, tags: new string[] { "Factory" });

		// General
		public static BooleanDynamicSettingInfo WifiAPMode_Any_0000 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)70, typeof(bool), "A_WifiAPMode_30", "A_WifiAPModeTooltip_255",
			category: SettingCategory.General, tags: new string[] { "Wifi" }, isEnabledInfo: new LinkedIsEnabled(() => WifiEnabled_Any_0000, false));

		// Wifi
		public static CharacterLimitedDynamicSettingInfo SSid_Any_0000 = new CharacterLimitedDynamicSettingInfo((DynamicSettingInfo.Key)52, DataTypeEnum.ToType(DataType.EzString),
			"A_SSIDSettingName_255", "A_SSIDSettingToolTip_255", category: SettingCategory.General, maxCharacters: 24, tags: new string[] { "Wifi" },
			isEnabled: new LinkedIsEnabled(() => WifiAPMode_Any_0000, true));

		// Wifi
		public static CharacterLimitedDynamicSettingInfo Password_Any_0000 = new CharacterLimitedDynamicSettingInfo((DynamicSettingInfo.Key)53, DataTypeEnum.ToType(DataType.EzString),
			"A_PasswordSettingName_255", "A_PasswordSettingToolTip_255",
			category: SettingCategory.General, maxCharacters: 24, tags: new string[] { "Wifi" }, isEnabled: new LinkedIsEnabled(() => WifiAPMode_Any_0000, true));

		// Measurement Buffer
		public static NumericDynamicSettingInfo ManualRecordBufferSize_Any_0008 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)1026, DataTypeEnum.ToType(DataType.Lite_Timer), "A_DownloadBufferSize_255", "A_DownloadBufferSizeToolTip_255",
			null, null, null, null, SettingCategory.Factory, 0, decimal.MaxValue, false, decimal.MaxValue, tags: new string[] { "Factory" });

		// Calibration
		public static DateTimeDynamicSettingInfo CalibrationDate_Any_0036 = new DateTimeDynamicSettingInfo((DynamicSettingInfo.Key)1012, typeof(UnixTime32), "A_CalibrationDate_255", "A_CalibrationDateToolTip_255",
			category: SettingCategory.Factory, tags: new string[] { "Factory" });

		public static PixelWidthLimitedDynamicSettingInfo ProfileDisplayName_Any_0005 = new PixelWidthLimitedDynamicSettingInfo((DynamicSettingInfo.Key)75, DataTypeEnum.ToType(DataType.EzString),
			"A_ProfileDisplayName_255", "A_ProfileDisplayNameToolTip_255", null, null, category: SettingCategory.General, regexPattern: "^[A-Z_0-9]*$", pixelLimit: 160,
			pixelMap: new Dictionary<char, int>{ {'0',19 }, {'1',8 }, {'2',17}, {'3',17 }, {'4',21 }, {'5',17 }, {'6',18 }, {'7',20 }, {'8',17 }, {'9',19 }, {'A',24 }, {'B',15},
			{'C',20 }, {'D',19 }, {'E',13 }, {'F', 13}, {'G', 25 },{'H',19 },{'I',4},{'J',12},{'K',19},{'L',12},{'M',30},{'N',22},{'O',26 },{'P',15 },{'Q',26 },{'R',16 },{'S', 16},{'T', 16}, 
			{'U',19},{'V',24},{'W',35},{'X',20 },{'Y',22 },{'Z',19}}, casing: CharacterCasing.Upper,
			tags: new string[] { "Profile", "Name", "Display" });

		#endregion


		/// <summary>
		/// Registers all 24 fields declared above. The five Factory-category settings (WifiEnabled,
		/// CSVModuleEnabled, SerialNumber, ManualRecordBufferSize, CalibrationDate) go to
		/// ReadWrite_Config_Advanced, and every other setting goes to ReadWrite_Config_Normal.
		/// </summary>
		public void RegisterDefinedSets()
		{
			// Every call passes null as the third argument. The last argument repeats the field
			// name's suffix, here 0 for _0000.
			DefinedDynamicSettings.Register(ActivaDoor_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(ManualRecordMode_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(DeviceSleepTimer_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(SynchronizeCurrentTime_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(DeepSleepMode_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(LogToSD_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(SSid_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(WifiAPMode_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(Password_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(MessageMode_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			DefinedDynamicSettings.Register(AccelerationUnit_Any_0000, DynamicSettingGroup.ReadWrite_Config_Normal, null, 0);
			// 14 matches the _0014 suffix shared with MinimumNoOfSamples and OperationMode on the
			// next two lines.
			DefinedDynamicSettings.Register(MaximumNoOfSamples_Any_0014, DynamicSettingGroup.ReadWrite_Config_Normal, null, 14);
			DefinedDynamicSettings.Register(MinimumNoOfSamples_Any_0014, DynamicSettingGroup.ReadWrite_Config_Normal, null, 14);
			DefinedDynamicSettings.Register(OperationMode_Any_0014, DynamicSettingGroup.ReadWrite_Config_Normal, null, 14);
			// WifiEnabled is registered after WifiAPMode and its dependents. The LinkedIsEnabled
			// lambdas read the static fields directly, not the registry, so registration order
			// does not affect those links.
			DefinedDynamicSettings.Register(WifiEnabled_Any_0000, DynamicSettingGroup.ReadWrite_Config_Advanced, null, 0);
			// 5 matches the _0005 suffix of ProfileDisplayName. The calls are not strictly sorted
			// by this number, since the 0 registration on the line above comes after the 14s.
			DefinedDynamicSettings.Register(ProfileDisplayName_Any_0005, DynamicSettingGroup.ReadWrite_Config_Normal, null, 5);
			// CSVModuleEnabled is registered alongside SaveMeasurementsCSV_Any_0022, which links
			// to it, though the two use different groups and suffix numbers (8 and 22).
			DefinedDynamicSettings.Register(CSVModuleEnabled_Any_0008, DynamicSettingGroup.ReadWrite_Config_Advanced, null, 8);
			DefinedDynamicSettings.Register(SerialNumber_Any_0008, DynamicSettingGroup.ReadWrite_Config_Advanced, null, 8);
			DefinedDynamicSettings.Register(ManualRecordBufferSize_Any_0008, DynamicSettingGroup.ReadWrite_Config_Advanced, null, 8);
			// Shares the Lite_Timer data type with ManualRecordBufferSize_Any_0008 but has a
			// different key (111 vs 1026), group and suffix number.
			DefinedDynamicSettings.Register(ManualRecordBuffer_Any_0018, DynamicSettingGroup.ReadWrite_Config_Normal, null, 18);
			DefinedDynamicSettings.Register(CSVSaveAlgoBuffer_Any_0019, DynamicSettingGroup.ReadWrite_Config_Normal, null, 19);
			DefinedDynamicSettings.Register(ManualRecordMode_Any_0021, DynamicSettingGroup.ReadWrite_Config_Normal, null, 21);
			DefinedDynamicSettings.Register(SaveMeasurementsCSV_Any_0022, DynamicSettingGroup.ReadWrite_Config_Normal, null, 22);
			// CalibrationDate carries the largest suffix number here, 36.
			DefinedDynamicSettings.Register(CalibrationDate_Any_0036, DynamicSettingGroup.ReadWrite_Config_Advanced, null, 36);
		}
	}
}
