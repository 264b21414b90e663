/*
 * Lists serial ports by querying WMI for Plug and Play devices whose caption contains "(COM", and
 * formats each as "COMn - description". The other methods build on that list: one drops Bluetooth
 * entries, two reduce either list to bare port names, and the extraction helpers parse the name
 * back out of an entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace MyPod.Services
{
    public static class COMPortService
    {
        public static List<string> GetAvailableCOMPorts()
        {
            var ports = new List<string>();

            var searcher = new ManagementObjectSearcher("Select * From Win32_PnPEntity WHERE Caption like '%(COM%'");
            var portList = searcher.Get();

            // A device is kept only if its Name holds a parenthesised "(COMn)"; the caption filter
            // in the query is looser than this.
            var regex = new Regex(@"\((?<Port>COM\d+)\)");
            foreach (ManagementObject currentSearchCOMPort in portList)
            {
                var match = regex.Match($"{currentSearchCOMPort["Name"]}");
                if (match.Success)
                    ports.Add($"{match.Groups["Port"].Value} - {currentSearchCOMPort["Description"]}");
            }
            return ports;
        }
        
        public static List<string> GetAvailableNonBluetoothCOMPorts()
        {
            var comports = GetAvailableCOMPorts();
            // Iterates over a copy because removing items from the list while enumerating that
            // same list would throw.
            foreach (var item in comports.ToArray())
            {
                // Lower-casing makes the match case-insensitive, so "Bluetooth" in a description
                // is caught.
                if (item.ToLower().Contains("bluetooth"))
                    comports.Remove(item);
            }
            return comports;
        }

        public static List<string> GetAvailableCOMPortAddresses() =>
            GetAvailableCOMPorts()
                .Select(c => ExtractCOMPortAddress(c))
                .Where(a => !string.IsNullOrWhiteSpace(a))
                .ToList();

        public static List<string> GetAvailableNonBluetoothCOMPortAddresses() =>
            GetAvailableNonBluetoothCOMPorts()
                .Select(c => ExtractCOMPortAddress(c))
                .Where(a => !string.IsNullOrWhiteSpace(a))
                .ToList();


        public static string ExtractCOMPortAddress(string source)
        {
            // Takes the first "COM" followed by digits. For entries from GetAvailableCOMPorts that
            // is the leading port name, so "COM3 - USB Serial Device" gives "COM3". Returns null
            // when there is no match.
            var match = Regex.Match(source, @"(?<Address>COM\d+)");
            if (match.Success)
                return match.Groups["Address"].Value;


            return null;
        }

        public static bool TryExtractCOMPortAddress(string source, out string comPort)
        {
            comPort = ExtractCOMPortAddress(source);
            return comPort != null;
        }
    }
}
