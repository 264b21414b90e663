// Stand-in for the maker's library (EZMetrology): named setting keys for the packs and the CAN channels. Each key is the
// one the program's own setting tables (DefinedSettings: PackSettings, CanSettings, InertialSettings, MyPodSpeedPodSettings)
// give that setting, so a look-up by these names finds the setting those tables register.
using Key = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo.Key;

namespace EZMetrology.EZAnything.Data.DynamicSettings
{
	public static class DynamicSettingKeys
	{
		public const Key PackNickname = (Key)2400;
		public const Key TemperatureUnits = (Key)701;
		public const Key TemperatureAmbientEnabled = (Key)702;
		public const Key TemperatureObjectEnabled = (Key)703;
		public const Key LowTransmitFreq = (Key)951;
		public const Key HighTransmitFreq = (Key)952;
		public const Key AccelerometerXEnabled = (Key)153;
		public const Key AccelerometerYEnabled = (Key)154;
		public const Key AccelerometerZEnabled = (Key)155;
		public const Key GyroscopeXEnabled = (Key)156;
		public const Key GyroscopeYEnabled = (Key)157;
		public const Key GyroscopeZEnabled = (Key)158;
		public const Key PressureUnit = (Key)1812;
		public const Key PressureEnabled1 = (Key)1813;
		public const Key PressureEnabled2 = (Key)1814;
		public const Key PressureEnabled3 = (Key)1815;
		public const Key PressureEnabled4 = (Key)1816;
		public const Key PressureEnabled5 = (Key)1817;
		public const Key PressureEnabled6 = (Key)1818;
		public const Key MagFieldXEnabled = (Key)2200;
		public const Key MagFieldYEnabled = (Key)2201;
		public const Key MagFieldZEnabled = (Key)2202;
		public const Key LatitudeEnabled = (Key)2204;
		public const Key LongitudeEnabled = (Key)2205;
		public const Key AmbientTemperatureEnabled = (Key)2100;
		public const Key TemperatureObject1Enabled = (Key)2101;
		public const Key TemperatureObject2Enabled = (Key)2102;
		public const Key TemperatureObject3Enabled = (Key)2103;
		public const Key TemperatureObject4Enabled = (Key)2104;
		public const Key TemperatureObject5Enabled = (Key)2105;
		public const Key TemperatureObject6Enabled = (Key)2106;
		public const Key TemperatureObject7Enabled = (Key)2107;
		public const Key TemperatureObject8Enabled = (Key)2108;
		public const Key TemperatureObject9Enabled = (Key)2109;
		public const Key TemperatureObject10Enabled = (Key)2110;
		public const Key LeftDeltaXEnabled = (Key)2300;
		public const Key LeftDeltaYEnabled = (Key)2301;
		public const Key LeftSurfaceQuality1Enabled = (Key)2302;
		public const Key LeftSurfaceQuality2Enabled = (Key)2303;
		public const Key SwitchStreamImageEnabled = (Key)2304;
		public const Key RightDeltaXEnabled = (Key)2305;
		public const Key RightDeltaYEnabled = (Key)2306;
		public const Key RightSurfaceQuality1Enabled = (Key)2307;
		public const Key RightSurfaceQuality2Enabled = (Key)2308;
		public const Key OperatingBitRate = (Key)852;
		public const Key BusTerminationSwitch = (Key)853;
		public const Key TransmissionFrequency = (Key)854;
		public const Key GYRO_AND_ACCEL_FREQ = (Key)112;
		public const Key WifiMode = Key.WifiMode;
		public const Key WifiSSID = Key.WifiSSID;
		public const Key WifiPassword = Key.WifiPassword;

		// Channels 1-4 and 5-10 of the send channels' first four settings lie in separate runs of keys.
		static readonly int[] SendEnabled = { 856, 857, 858, 859, 892, 893, 894, 895, 896, 897 };
		static readonly int[] SendId = { 860, 861, 862, 863, 898, 899, 900, 901, 902, 903 };
		static readonly int[] SendBytes = { 864, 865, 866, 867, 904, 905, 906, 907, 908, 909 };
		static readonly int[] SendFrequency = { 868, 869, 870, 871, 910, 911, 912, 913, 914, 915 };

		/// <summary>The keys of CAN send channels 1 to 10 (index 0 to 9).</summary>
		public static IReadOnlyList<CanSendChannelKeys> CanSendChannels { get; } = Enumerable.Range(0, 10).Select(i => new CanSendChannelKeys(
			(Key)SendEnabled[i], (Key)SendId[i], (Key)SendBytes[i], (Key)SendFrequency[i],
			(Key)(872 + i), (Key)(882 + i), (Key)(916 + i), (Key)(926 + i))).ToArray();

		/// <summary>The keys of CAN pack channels 1 to 10 (index 0 to 9): thirteen keys each, channels 1-4 from 800, 5-10 from 2500.</summary>
		public static IReadOnlyList<CanPackChannelKeys> CanPackChannels { get; } = Enumerable.Range(1, 10)
			.Select(channel => new CanPackChannelKeys(channel <= 4 ? 800 + 13 * (channel - 1) : 2500 + 13 * (channel - 5))).ToArray();

		/// <summary>True for a setting that a profile activation sets back to its default: the settings of the SpeedPod
		/// profile set (<see cref="DefinedSettings.SpeedPodSettings.ProfileSet"/>).</summary>
		public static bool IsDefaultedOnProfileActivation(ushort key) => DefinedSettings.SpeedPodSettings.ProfileSet.ContainsKey((Key)key);
	}

	/// <summary>The keys of one CAN send channel.</summary>
	public sealed class CanSendChannelKeys
	{
		internal CanSendChannelKeys(Key enabled, Key id, Key bytes, Key frequency, Key responseServiceId, Key dataId, Key textTableDataType, Key textTableModeEnabled)
		{
			Enabled = enabled; Id = id; Bytes = bytes; Frequency = frequency;
			ResponseServiceId = responseServiceId; DataId = dataId; TextTableDataType = textTableDataType; TextTableModeEnabled = textTableModeEnabled;
		}

		public Key Enabled { get; }
		public Key Id { get; }
		public Key Bytes { get; }
		public Key Frequency { get; }
		public Key ResponseServiceId { get; }
		public Key DataId { get; }
		public Key TextTableDataType { get; }
		public Key TextTableModeEnabled { get; }
	}

	/// <summary>The thirteen consecutive keys of one CAN pack channel.</summary>
	public sealed class CanPackChannelKeys
	{
		internal CanPackChannelKeys(int first)
		{
			Enabled = (Key)first; CanId = (Key)(first + 1); DataLengthCode = (Key)(first + 2); SignalName = (Key)(first + 3);
			BitStart = (Key)(first + 4); BitLength = (Key)(first + 5); IsLittleEndian = (Key)(first + 6); ValueType = (Key)(first + 7);
			Scale = (Key)(first + 8); Offset = (Key)(first + 9); Minimum = (Key)(first + 10); Maximum = (Key)(first + 11); Units = (Key)(first + 12);
		}

		public Key Enabled { get; }
		public Key CanId { get; }
		public Key DataLengthCode { get; }
		public Key SignalName { get; }
		public Key BitStart { get; }
		public Key BitLength { get; }
		public Key IsLittleEndian { get; }
		public Key ValueType { get; }
		public Key Scale { get; }
		public Key Offset { get; }
		public Key Minimum { get; }
		public Key Maximum { get; }
		public Key Units { get; }
	}
}
