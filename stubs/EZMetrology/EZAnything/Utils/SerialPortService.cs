// Stand-in for the maker's library (EZMetrology): the serial ports of this machine that are not Bluetooth links.
using System.IO.Ports;
using System.Management;

namespace EZMetrology.EZAnything.Utils
{
	public class SerialPortService
	{
		/// <summary>Names of the serial ports (COM1...) that are not Bluetooth serial links.</summary>
		public static string[] GetNonBluetoothPortNames()
		{
			var bluetooth = GetBluetoothPortNames();
			return SerialPort.GetPortNames().Where(name => !bluetooth.Contains(name)).OrderBy(name => name).ToArray();
		}

		/// <summary>The addresses of the serial ports that are not Bluetooth serial links.</summary>
		public static IEnumerable<string> GetNonBluetoothPorts() => GetNonBluetoothPortNames();

		// The ports whose Plug and Play device sits on the Bluetooth enumerator (BTHENUM); none where WMI is missing.
		static HashSet<string> GetBluetoothPortNames()
		{
			var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			if (!OperatingSystem.IsWindows()) return names;
			try
			{
				using var searcher = new ManagementObjectSearcher("SELECT Name, PNPDeviceID FROM Win32_PnPEntity WHERE Name LIKE '%(COM%'");
				foreach (ManagementObject entity in searcher.Get())
				{
					var id = entity["PNPDeviceID"] as string;
					var name = entity["Name"] as string;
					if (id == null || name == null || !id.StartsWith("BTHENUM", StringComparison.OrdinalIgnoreCase)) continue;
					int start = name.LastIndexOf("(COM", StringComparison.OrdinalIgnoreCase);
					int end = name.IndexOf(')', start + 1);
					if (start >= 0 && end > start) names.Add(name.Substring(start + 1, end - start - 1));
				}
			}
			catch (ManagementException)
			{
			}
			return names;
		}
	}
}
