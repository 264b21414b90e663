// Stand-in for the maker's library (EZMetrology): enumerations the program names, written from its callers.
// Where the files spell one value two ways, both names are members with the same value.
namespace EZMetrology.EZAnything.Data.Models.AutomationSetting
{
	public enum CalibrationRunType
	{
		Static = 0,
		Slow = 1,
		Medium = 2,
		Fast = 3,
	}

	public enum StrikerPodPowerMode
	{
		Adaptive = 0,
		Performance = 1,
	}

	public enum StrikerPodTransmissionFrequency
	{
		Hz5 = 0,
		Hz25 = 1,
		Hz50 = 2,
		Hz100 = 3,
		Hz200 = 4,
		Hz300 = 5,
	}
}
