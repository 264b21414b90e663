// Stand-in for the maker's library (EZMetrology): the serial ports of this machine that are not Bluetooth links.
using System.IO.Ports;
using Microsoft.Win32;

namespace EZMetrology.EZAnything.Utils
{
	public static class SerialPortService
	{
		/// <summary>The serial port names of this machine, without the ports Windows made for Bluetooth links.</summary>
		public static IEnumerable<string> GetNonBluetoothPorts() => GetNonBluetoothPortNames();

		public static string[] GetNonBluetoothPortNames()
		{
			var ports = SerialPort.GetPortNames();
			if (!OperatingSystem.IsWindows()) return ports;
			// Windows lists each serial port with the device that made it; Bluetooth ones come from a Bluetooth modem.
			using var serialComm = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
			if (serialComm == null) return ports;
			var bluetooth = serialComm.GetValueNames()
				.Where(name => name.IndexOf("Bth", StringComparison.OrdinalIgnoreCase) >= 0)
				.Select(name => serialComm.GetValue(name) as string)
				.Where(port => port != null)
				.ToHashSet(StringComparer.OrdinalIgnoreCase);
			return ports.Where(port => !bluetooth.Contains(port)).ToArray();
		}
	}
}
