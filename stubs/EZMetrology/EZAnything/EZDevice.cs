// Stand-in for the maker's library (EZMetrology): a device as the library's device model names it.
using EZMetrology.EZAnything.Data;

namespace EZMetrology.EZAnything
{
	public class EZDevice
	{
		public EZDevice(DeviceType type) => Type = type;

		public DeviceType Type { get; }
	}
}
