// Stand-in for the maker's library (EZMetrology): holders that name single setting keys, and the SealScan formula
// variables (each the key the program's SealScan setting table gives that setting).
using Key = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo.Key;

namespace EZMetrology.EZAnything.Data.DynamicSettings
{
	public static class DynamicSpeedUnit { public const Key Key = DynamicSettingInfo.KEY_SPEED_UNIT; }
	public static class DynamicDisplacementUnit { public const Key Key = DynamicSettingInfo.KEY_DISPLACEMENT_UNIT; }
	public static class DynamicPressureUnit { public const Key Key = DynamicSettingInfo.KEY_PRESSURE_UNIT; }
	public static class DynamicForceUnit { public const Key Key = DynamicSettingInfo.Key.ForceUnit; }
	public static class DynamicCSVModuleEnabled { public const Key Key = DynamicSettingInfo.KEY_CSV_MODULE_ENABLED; }

	public static class DynamicSettingInfoConstants
	{
		public static class FormulaVariables
		{
			public const Key S_ObjectType = Key.MeasurementObject;
			public const Key S_Averaging = Key.AveragingMethod;
			public const Key S_SampleRate = Key.SensorPodFrequency;
			public const Key S_MaxAllowableSpeed = Key.MaximumSpeed;
			public const Key D_CalibrationDate = Key.CalibrationDate;
			public const Key D_D0 = Key.CalibrationSettingD0;
			public const Key D_D1 = Key.CalibrationSettingD1;
			public const Key D_D2 = Key.CalibrationSettingD2;
			public const Key D_DL1 = Key.CalibrationSettingDL1;
			public const Key D_DL2 = Key.CalibrationSettingDL2;
			public const Key D_DT1 = Key.CalibrationSettingDT1;
			public const Key D_DT2 = Key.CalibrationSettingDT2;
			public const Key D_O1 = Key.CalibrationSettingO1;
			public const Key D_O2 = Key.CalibrationSettingO2;
			public const Key D_O3 = Key.CalibrationSettingO3;
			public const Key D_O3T = Key.CalibrationSettingO3T;
			public const Key D_B0 = Key.CalibrationSettingB0;
		}
	}

	public static class DefinedSettings
	{
		public static class SpeedPodSettings
		{
			/// <summary>The settings that belong to a profile, by key: the profile settings of the devices connected so far.</summary>
			public static IDictionary<Key, DynamicSettingInfo> ProfileSet { get; } = new System.Collections.Concurrent.ConcurrentDictionary<Key, DynamicSettingInfo>();
		}
	}
}
