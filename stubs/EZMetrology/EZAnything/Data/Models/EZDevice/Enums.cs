// Stand-in for the maker's library (EZMetrology): enumerations the program names, written from its callers.
// Where the files spell one value two ways, both names are members with the same value.
namespace EZMetrology.EZAnything.Data.Models.EZDevice
{
	// A device has two groups of settings, its general and its factory ones: every other group a setting table names is one
	// of them, Factory where the program reads its settings from the factory ones, else General. Setup and
	// ReadWrite_Config_* stay apart: MyPodSensorPodSettings and MyPodGenericSettings register under them the settings
	// (key, device, firmware) that SensorPodSettings and GenericSettings register under General, MyPod and MyPodFactory.
	public enum DynamicSettingGroup
	{
		General = 0,
		Factory = 1,
		Basic = General,
		Configurable = General,
		Device = General,
		Settings = Factory,
		Setup = 6,
		Parameters = General,
		TEDS = Factory,
		MyPod = General,
		MyPodFactory = Factory,
		MyPodSpeedPod_58 = General,
		MyPodSpeedPod_59 = General,
		Group58 = General,
		Group59 = General,
		EnergyPod_0030 = General,
		EnergyPod_0030_Sensor = General,
		EMPLibrary = General,
		PrimaryAndOffStaff = General,
		ReadWrite_Config_Normal = 19,
		ReadWrite_Config_Advanced = 20,
		Sealscan = General,
		Sealscan_Calibration = Factory,
		SubUnitFactory = Factory,
		SubUnitSession = General,
		Test = General,
		EquipmentLock = General,
	}

	public enum CanPackTransmissionFrequency
	{
		_1Hz = 0,
		_5Hz = 1,
		_10Hz = 2,
		_20Hz = 3,
		_50Hz = 4,
		_100Hz = 5,
		_200Hz = 6,
		MaxHz = 7,
	}

	public enum CANPodTransmissionFrequency
	{
		_1Hz = 0,
		_10Hz = 1,
		_20Hz = 2,
		_50Hz = 3,
		_100Hz = 4,
		_500Hz = 5,
		_1000Hz = 6,
	}

	public enum CanValueType
	{
		Unsigned = 0,
		Signed = 1,
	}

	public enum CANPinoutSwitch
	{
		CANHighLow35 = 0,
		CANHighLow72 = 1,
	}

	public enum PressurePodValveState
	{
		Auto = 0,
		Open = 1,
		Close = 2,
	}

	public enum PressurePodTriggerMoment
	{
		AtPeakPressure = 0,
		AtVacuum = 1,
		Both = 2,
	}

	public enum PressurePodValveType
	{
		Latching = 0,
		Spring = 1,
	}
}
