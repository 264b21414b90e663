// Stand-in for the maker's library (EZMetrology): the resource keys of its setting names and tool tips that the program
// names. No texts are written here: each key gives its own name, so look-ups by key work.
namespace EZMetrology.EZAnything.Resources.Properties
{
	public static class Resources
	{
		public static string A_AccelerationUnitsSettingName_255 => nameof(A_AccelerationUnitsSettingName_255);
		public static string A_AccelerationUnitsTooltip_255 => nameof(A_AccelerationUnitsTooltip_255);
		public static string A_CSVModuleEnabledToolTip_255 => nameof(A_CSVModuleEnabledToolTip_255);
		public static string A_CSVModuleEnabled_255 => nameof(A_CSVModuleEnabled_255);
		public static string A_CalibrationDateToolTip_255 => nameof(A_CalibrationDateToolTip_255);
		public static string A_CalibrationDate_255 => nameof(A_CalibrationDate_255);
		public static string A_DeepSleepSettingName_255 => nameof(A_DeepSleepSettingName_255);
		public static string A_DeepSleepTooltip_255 => nameof(A_DeepSleepTooltip_255);
		public static string A_DoorSelectSettingName_255 => nameof(A_DoorSelectSettingName_255);
		public static string A_DoorSelectSettingTooltip_255 => nameof(A_DoorSelectSettingTooltip_255);
		public static string A_DownloadBufferSizeToolTip_255 => nameof(A_DownloadBufferSizeToolTip_255);
		public static string A_DownloadBufferSize_255 => nameof(A_DownloadBufferSize_255);
		public static string A_GUnits_20 => nameof(A_GUnits_20);
		public static string A_HoodLabel_255 => nameof(A_HoodLabel_255);
		public static string A_IOExpanderVersionAutoDetect_255 => nameof(A_IOExpanderVersionAutoDetect_255);
		public static string A_IOExpanderVersionNew_255 => nameof(A_IOExpanderVersionNew_255);
		public static string A_IOExpanderVersionOld_255 => nameof(A_IOExpanderVersionOld_255);
		public static string A_IOExpanderVersionToolTip_255 => nameof(A_IOExpanderVersionToolTip_255);
		public static string A_IOExpanderVersion_255 => nameof(A_IOExpanderVersion_255);
		public static string A_LeftFrontLabel_20 => nameof(A_LeftFrontLabel_20);
		public static string A_LeftRearLabel_20 => nameof(A_LeftRearLabel_20);
		public static string A_LogToSDSettingName_255 => nameof(A_LogToSDSettingName_255);
		public static string A_LogToSDTooltip_255 => nameof(A_LogToSDTooltip_255);
		public static string A_MMPerSecond_20 => nameof(A_MMPerSecond_20);
		public static string A_ManualModeOff_20 => nameof(A_ManualModeOff_20);
		public static string A_ManualRecordBufferToolTip_255 => nameof(A_ManualRecordBufferToolTip_255);
		public static string A_ManualRecordBuffer_255 => nameof(A_ManualRecordBuffer_255);
		public static string A_ManualRecordModeEnabledToolTip_255 => nameof(A_ManualRecordModeEnabledToolTip_255);
		public static string A_ManualRecordModeEnabled_255 => nameof(A_ManualRecordModeEnabled_255);
		public static string A_ManualRecordModeTooltip_255 => nameof(A_ManualRecordModeTooltip_255);
		public static string A_ManualRecordMode_255 => nameof(A_ManualRecordMode_255);
		public static string A_MaximumNoOfSamplesToolTip_255 => nameof(A_MaximumNoOfSamplesToolTip_255);
		public static string A_MaximumNoOfSamples_255 => nameof(A_MaximumNoOfSamples_255);
		public static string A_MessageModeAllMessagesLabel_255 => nameof(A_MessageModeAllMessagesLabel_255);
		public static string A_MessageModeFinalMessageLabel_255 => nameof(A_MessageModeFinalMessageLabel_255);
		public static string A_MessageModeGapMessagesLabel_255 => nameof(A_MessageModeGapMessagesLabel_255);
		public static string A_MessageModeToolTip_255 => nameof(A_MessageModeToolTip_255);
		public static string A_MessageMode_255 => nameof(A_MessageMode_255);
		public static string A_MilliG_20 => nameof(A_MilliG_20);
		public static string A_MinimumNoOfSamplesToolTip_255 => nameof(A_MinimumNoOfSamplesToolTip_255);
		public static string A_MinimumNoOfSamples_255 => nameof(A_MinimumNoOfSamples_255);
		public static string A_NoneLabel_20 => nameof(A_NoneLabel_20);
		public static string A_PasswordSettingName_255 => nameof(A_PasswordSettingName_255);
		public static string A_PasswordSettingToolTip_255 => nameof(A_PasswordSettingToolTip_255);
		public static string A_ProfileDisplayNameToolTip_255 => nameof(A_ProfileDisplayNameToolTip_255);
		public static string A_ProfileDisplayName_255 => nameof(A_ProfileDisplayName_255);
		public static string A_ProfileLockToolTip_255 => nameof(A_ProfileLockToolTip_255);
		public static string A_ProfileLock_255 => nameof(A_ProfileLock_255);
		public static string A_RightFrontLabel_20 => nameof(A_RightFrontLabel_20);
		public static string A_RightRearLabel_20 => nameof(A_RightRearLabel_20);
		public static string A_SSIDSettingName_255 => nameof(A_SSIDSettingName_255);
		public static string A_SSIDSettingToolTip_255 => nameof(A_SSIDSettingToolTip_255);
		public static string A_SaveAlgoBufferToSDTooltip_255 => nameof(A_SaveAlgoBufferToSDTooltip_255);
		public static string A_SaveAlgoBufferToSD_255 => nameof(A_SaveAlgoBufferToSD_255);
		public static string A_SaveMeasurementsCSVToolTip_255 => nameof(A_SaveMeasurementsCSVToolTip_255);
		public static string A_SaveMeasurementsCSV_255 => nameof(A_SaveMeasurementsCSV_255);
		public static string A_SaveToPC_20 => nameof(A_SaveToPC_20);
		public static string A_SaveToSD_20 => nameof(A_SaveToSD_20);
		public static string A_SerialNumberToolTip_255 => nameof(A_SerialNumberToolTip_255);
		public static string A_SerialNumber_255 => nameof(A_SerialNumber_255);
		public static string A_SleepTimerSettingName_255 => nameof(A_SleepTimerSettingName_255);
		public static string A_SleepTimerTooltip_255 => nameof(A_SleepTimerTooltip_255);
		public static string A_TimeSettingToolTip_255 => nameof(A_TimeSettingToolTip_255);
		public static string A_TimeSetting_255 => nameof(A_TimeSetting_255);
		public static string A_TrunkLabel_20 => nameof(A_TrunkLabel_20);
		public static string A_WifiAPModeTooltip_255 => nameof(A_WifiAPModeTooltip_255);
		public static string A_WifiAPMode_30 => nameof(A_WifiAPMode_30);
		public static string A_WifiEnabledToolTip_255 => nameof(A_WifiEnabledToolTip_255);
		public static string A_WifiEnabled_255 => nameof(A_WifiEnabled_255);
	}
}
