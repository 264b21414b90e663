// Stand-in for the maker's library (EZMetrology): enumerations the program names, written from its callers.
// Where the files spell one value two ways, both names are members with the same value.
namespace EZMetrology.EZAnything.Data.Calibration.Messaging.Configuration
{
	public enum DisconnectType
	{
		Soft = 0,
		Hard = 1,
		UsbPowerLost = 2,
	}
}
