// Stand-in for the maker's library (EZMetrology): enumerations the program names, written from its callers.
// Where the files spell one value two ways, both names are members with the same value.
namespace EZMetrology.EZAnything.Data.DynamicSettings
{
	public enum ForceInputChannels
	{
		X = 0,
		OneAxis = X,
		XYZ = 1,
		ThreeAxis = XYZ,
	}

	public enum FramelessWindowSensitivity
	{
		Off = 0,
		Low = 1,
		Less = Low,
		High = 2,
		More = High,
	}

	public enum IOExpanderVersion
	{
		AutoDetect = 0,
		Old = 1,
		New = 2,
	}

	public enum WifiHubMode
	{
		AccessPoint = 0,
		Station = 1,
	}

	public enum LowTransmissionFrequency
	{
		_0Point1Hz = 0,
		_0Point5Hz = 1,
		_1Hz = 2,
		_5Hz = 3,
		_10Hz = 4,
		_20Hz = 5,
	}

	public enum HighTransmissionFrequency
	{
		_5Hz = 0,
		_10Hz = 1,
		_20Hz = 2,
		_50Hz = 3,
		_100Hz = 4,
		_200Hz = 5,
	}

	public enum JerkUnitsOfMeasurement
	{
		MetersPerSecondCubed = 0,
	}

	public enum Precision
	{
		Unit = 0,
		OneTenth = 1,
		OneHundredth = 2,
		Precise = 3,
	}

	public enum ReadyType
	{
		Initialized = 0,
		Configured = 1,
	}
}
