// Stand-in for the maker's library (EZMetrology): enumerations the program names, written from its callers.
// Where the files spell one value two ways, both names are members with the same value.
namespace EZMetrology.EZAnything.Data.Models.EZDevice
{
	public enum DynamicSettingGroup
	{
		General = 0,
		Factory = 1,
		Basic = 2,
		Configurable = 3,
		Device = 4,
		Settings = 5,
		Setup = 6,
		Parameters = 7,
		TEDS = 8,
		MyPod = 9,
		MyPodFactory = 10,
		MyPodSpeedPod_58 = 11,
		MyPodSpeedPod_59 = 12,
		Group58 = 13,
		Group59 = 14,
		EnergyPod_0030 = 15,
		EnergyPod_0030_Sensor = 16,
		EMPLibrary = 17,
		PrimaryAndOffStaff = 18,
		ReadWrite_Config_Normal = 19,
		ReadWrite_Config_Advanced = 20,
		Sealscan = 21,
		Sealscan_Calibration = 22,
		SubUnitFactory = 23,
		SubUnitSession = 24,
		Test = 25,
		EquipmentLock = 26,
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
