// Stand-in for the maker's library (EZMetrology): the saved-devices file. It lists the devices registered with Connect
// (identity, connections, and the settings a caller gave them) so that SavedDevicesLoad finds them again.
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using EZMetrology.Enums;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.DynamicSettings.Persistence;

namespace EZMetrology.EZAnything
{
	internal static class SavedDevicesFile
	{
		public static IEnumerable<EZSimpleDevice> Read(string path)
		{
			var root = XDocument.Load(path).Root;
			foreach (var element in root?.Elements("Device") ?? Enumerable.Empty<XElement>())
			{
				var connectionTypes = ((string)element.Attribute("ConnectionTypes") ?? string.Empty)
					.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(t => (ConnectionType)Enum.Parse(typeof(ConnectionType), t.Trim()))
					.ToArray();
				var device = new EZSimpleDevice(
					(DeviceType)Enum.Parse(typeof(DeviceType), (string)element.Attribute("Type")),
					(string)element.Attribute("SerialNumber"),
					(string)element.Attribute("Name"),
					connectionTypes)
				{
					COMPortAddress = (string)element.Attribute("COMPortAddress"),
					IpAddress = (string)element.Attribute("IpAddress"),
					BluetoothAddress = (string)element.Attribute("BluetoothAddress"),
					FirmwareNum = (int?)element.Attribute("FirmwareNum") ?? 0,
					FirmwareVersion = (string)element.Attribute("FirmwareVersion"),
					PreviouslyConnected = (bool?)element.Attribute("PreviouslyConnected") ?? false,
					IsPod = (bool?)element.Attribute("IsPod") ?? false,
					CanStreamMeasurements = (bool?)element.Attribute("CanStreamMeasurements") ?? false,
					CanSendDiagnosticJson = (bool?)element.Attribute("CanSendDiagnosticJson") ?? false,
				};
				ReadSettings(element.Element("GeneralSettings"), device.GeneralSettings);
				ReadSettings(element.Element("FactorySettings"), device.FactorySettings);
				ReadSettings(element.Element("ProfileSettings"), device.ProfileSettings);
				yield return device;
			}
		}

		public static void Write(string path, IEnumerable<EZSimpleDevice> devices)
		{
			var root = new XElement("Devices", devices.Select(d => new XElement("Device",
				new XAttribute("Type", d.Type.ToString()),
				new XAttribute("SerialNumber", d.SerialNumber),
				new XAttribute("Name", d.Name),
				new XAttribute("ConnectionTypes", string.Join(",", d.ConnectionTypesOffered())),
				d.COMPortAddress == null ? null : new XAttribute("COMPortAddress", d.COMPortAddress),
				d.IpAddress == null ? null : new XAttribute("IpAddress", d.IpAddress),
				d.BluetoothAddress == null ? null : new XAttribute("BluetoothAddress", d.BluetoothAddress),
				new XAttribute("FirmwareNum", d.FirmwareNum),
				d.FirmwareVersion == null ? null : new XAttribute("FirmwareVersion", d.FirmwareVersion),
				new XAttribute("PreviouslyConnected", d.PreviouslyConnected),
				new XAttribute("IsPod", d.IsPod),
				new XAttribute("CanStreamMeasurements", d.CanStreamMeasurements),
				new XAttribute("CanSendDiagnosticJson", d.CanSendDiagnosticJson),
				WriteSettings("GeneralSettings", d.GeneralSettings),
				WriteSettings("FactorySettings", d.FactorySettings),
				WriteSettings("ProfileSettings", d.ProfileSettings))));
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			new XDocument(root).Save(path);
		}

		private static XElement WriteSettings(string name, DynamicSettingCollection settings) => new XElement(name, settings.Select(s => new XElement("Setting",
			new XAttribute("Key", s.UniqueKey.ToString()),
			new XAttribute("DataType", s.DataType.ToString()),
			new XAttribute("Default", DataTypeValue.ToText(s.Default)),
			DataTypeValue.ToText(s.Value))));

		private static void ReadSettings(XElement element, DynamicSettingCollection settings)
		{
			foreach (var setting in element?.Elements("Setting") ?? Enumerable.Empty<XElement>())
			{
				var key = (DynamicSettingInfo.Key)Enum.Parse(typeof(DynamicSettingInfo.Key), (string)setting.Attribute("Key"));
				var dataType = (DataType)Enum.Parse(typeof(DataType), (string)setting.Attribute("DataType"));
				var info = new DynamicSettingInfo(key, new DataTypeValue(dataType, DataTypeValue.FromText(dataType, (string)setting.Attribute("Default"))));
				settings.Add(new DynamicSetting(info, new DataTypeValue(dataType, DataTypeValue.FromText(dataType, setting.Value))));
			}
		}
	}
}
