// Stand-in for the maker's library (EZMetrology): a device as the library's device model names it.
namespace EZMetrology.EZAnything.Data.Models
{
	public partial class EZDevice
	{
		public EZDevice(DeviceType type) => Type = type;

		public DeviceType Type { get; }
	}
}
