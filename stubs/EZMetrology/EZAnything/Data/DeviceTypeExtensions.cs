// Stand-in for the maker's library (EZMetrology): what each device type can do, decided from the type names and from
// the program's callers (the pods this program configures; the packs; the firmware download folders).
using System.IO;
using System.Reflection;

namespace EZMetrology.EZAnything.Data
{
	public static class DeviceTypeExtensions
	{
		/// <summary>The pods whose settings this program reads and writes (the calibration pods too: the calibrator reads
		/// their settings, EZEKIEL_WITH_GUN and EZEKIEL_VTF, are the speed and energy pods).</summary>
		public static bool HasDynamicSettings(this DeviceType type)
		{
			switch (type)
			{
				case DeviceType.SpeedPod:
				case DeviceType.SpeedPodV2:
				case DeviceType.ForcePod:
				case DeviceType.EnergyPod:
				case DeviceType.PressurePod:
				case DeviceType.SensorPod:
				case DeviceType.InertialPod:
				case DeviceType.SealScan:
				case DeviceType.ENP3:
				case DeviceType.EZGauge:
				case DeviceType.Omni:
				case DeviceType.MyPod:
				case DeviceType.MyPodAPlus:
				case DeviceType.Strober:
				case DeviceType.Autobalancer:
					return true;
				default:
					return type.IsPack();
			}
		}

		/// <summary>The data packs (brake energy and temperature packs), as opposed to pods.</summary>
		public static bool IsPack(this DeviceType type)
		{
			switch (type)
			{
				case DeviceType.BEP1:
				case DeviceType.BET4:
				case DeviceType.BET4x:
				case DeviceType.BET8:
				case DeviceType.BET8_Plus:
					return true;
				default:
					return false;
			}
		}

		/// <summary>Devices with dynamic settings keep setting profiles.</summary>
		public static bool HasSettingProfiles(this DeviceType type) => type.HasDynamicSettings();

		/// <summary>Devices with dynamic settings take firmware images, and so does the calibration bay.</summary>
		public static bool CanUpdateFirmware(this DeviceType type) => type.HasDynamicSettings() || type == DeviceType.MetrologyCalibrationBay;

		/// <summary>The packs stream images (their settings hold the image-stream switch).</summary>
		public static bool CanSendImages(this DeviceType type) => type.IsPack();

		/// <summary>The product name shown and passed on for this device type: the first name the type is declared with
		/// (where a value has two spellings, ToString may give either).</summary>
		public static string GetProductName(this DeviceType type) =>
			typeof(DeviceType).GetFields(BindingFlags.Public | BindingFlags.Static)
				.FirstOrDefault(f => (DeviceType)f.GetValue(null) == type)?.Name ?? type.ToString();

		/// <summary>The folder where firmware images for this device type are downloaded; it is created if absent.</summary>
		public static string GetFirmwareDownloadsPath(this DeviceType type) =>
			Directory.CreateDirectory(Path.Combine(EZMetrology.Data.Settings.EZMetrologyFullPath, "Downloads", type.GetProductName(), "Firmware")).FullName;
	}
}
