/*
 * View model for a CAN pod settings tab: it builds ten send-channel and ten pack-channel settings
 * objects through the base class indexer, and tracks the selected channel and the byte display
 * mode. Selecting a channel rebuilds that channel's two objects and reapplies the display mode. An
 * indexer change raised from either builder rebuilds all ten channels. LoadCanImportResult steps
 * the selection through every channel, writes imported values into each channel, composes the
 * request bytes and then restores the selection. EnumerateAllSettings yields every channel's
 * settings plus the three bus-level settings.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MyPod.ViewModel.Tabs
{
	public class CANPodTabViewModel : GeneralSettingsViewModelBase
	{
		/// <summary>
		/// Bus-level settings are read through the base indexer by these fixed keys, while
		/// per-channel keys come from the DynamicSettingKeys tables.
		/// </summary>
		private const DynamicSettingInfo.Key CanOperatingBitRateKey = (DynamicSettingInfo.Key)852;
		private const DynamicSettingInfo.Key CanBusTerminationSwitchKey = (DynamicSettingInfo.Key)853;
		private const DynamicSettingInfo.Key CanHighLowSelectKey = (DynamicSettingInfo.Key)855;

		/// <summary>
		/// Position i in this list is the same index i into both channel arrays and corresponds to
		/// channel number i + 1.
		/// </summary>
		public string[] CANPodSendChannelOptions { get; } =
		{
			"Channel 1",
			"Channel 2",
			"Channel 3",
			"Channel 4",
			"Channel 5",
			"Channel 6",
			"Channel 7",
			"Channel 8",
			"Channel 9",
			"Channel 10"
		};

		private int _selectedSendChannelIndex;
		/// <summary>
		/// Pushed onto every ByteDynamicSetting of a channel whenever that channel is rebuilt or
		/// this mode changes.
		/// </summary>
		private ByteDisplayMode _displayMode = ByteDisplayMode.Hex;

		/// <summary>
		/// Both arrays hold ten entries, and entries are replaced with newly built objects rather
		/// than updated in place.
		/// </summary>
		private readonly CANPodSendChannelSettingsViewModel[] _sendChannelSettings;
		private readonly CanPackChannelSettingsViewModel[] _channelSettings;

		public RelayCommand ShowCanFileImportDialogCommand { get; }

		public int SelectedSendChannelIndex
		{
			get => _selectedSendChannelIndex;
			set
			{
				// Reselecting the current index returns early, so it neither rebuilds the channel
				// nor raises notifications.
				if (_selectedSendChannelIndex == value)
					return;

				_selectedSendChannelIndex = value;
				OnPropertyChanged();
				RefreshCurrentSendChannel();
			}
		}

		public ByteDisplayMode DisplayMode
		{
			get => _displayMode;
			set
			{
				if (_displayMode == value)
					return;

				_displayMode = value;
				OnPropertyChanged();
				// Only the selected channel is updated here; other channels take the mode when
				// they are rebuilt, because every rebuild path calls ApplyDisplayModeToChannel.
				ApplyDisplayModeToChannel(SelectedSendChannelIndex);
			}
		}

		public IEnumerable<ByteDisplayMode> ByteDisplayModes => Enum.GetValues(typeof(ByteDisplayMode)).Cast<ByteDisplayMode>();

		public CANPodSendChannelSettingsViewModel SelectedCanSendChannelSettings
		{
			get
			{
				// An out-of-range index such as -1 falls back to channel 1, so the binding still
				// gets an object.
				if (SelectedSendChannelIndex < 0 || SelectedSendChannelIndex >= _sendChannelSettings.Length)
					return _sendChannelSettings[0];
				return _sendChannelSettings[SelectedSendChannelIndex];
			}
		}

		public CanPackChannelSettingsViewModel SelectedChannelSettings
		{
			get
			{
				if (SelectedSendChannelIndex < 0 || SelectedSendChannelIndex >= _channelSettings.Length)
					return _channelSettings[0];
				return _channelSettings[SelectedSendChannelIndex];
			}
		}

		public CANPodTabViewModel(MyPodApp model, RelayCommand showCanFileImportDialogCommand)
			: base(model)
		{
			// Range(1, 10) supplies 1-based channel numbers; each builder subtracts 1 to index its
			// key table.
			_sendChannelSettings = Enumerable.Range(1, 10).Select(CreateSendChannelSettings).ToArray();
			_channelSettings = Enumerable.Range(1, 10).Select(CreateChannelSettings).ToArray();
			ShowCanFileImportDialogCommand = showCanFileImportDialogCommand;
		}

		private CANPodSendChannelSettingsViewModel CreateSendChannelSettings(int channel)
		{
			// Each setting is cast with as, so a key that resolves to another setting type leaves
			// that property null.
			var keys = DynamicSettingKeys.CanSendChannels[channel - 1];
			return new CANPodSendChannelSettingsViewModel
			{
				EnabledSetting = this[keys.Enabled] as BooleanDynamicSetting,
				IdSetting = this[keys.Id] as ByteDynamicSetting,
				BytesSetting = this[keys.Bytes] as ByteDynamicSetting,
				FrequencySetting = this[keys.Frequency] as EnumerationDynamicSetting,
				ResponseServiceIdSetting = this[keys.ResponseServiceId] as ByteDynamicSetting,
				DataIdSetting = this[keys.DataId] as ByteDynamicSetting,
				TextTableDataTypeSetting = this[keys.TextTableDataType] as MultiDimensionArrayDynamicSetting,
				TextTableModeEnabledSetting = this[keys.TextTableModeEnabled] as BooleanDynamicSetting,
			};
		}

		private CanPackChannelSettingsViewModel CreateChannelSettings(int channel)
		{
			var keys = DynamicSettingKeys.CanPackChannels[channel - 1];
			return new CanPackChannelSettingsViewModel
			{
				EnabledSetting = this[keys.Enabled] as BooleanDynamicSetting,
				CanIdSetting = this[keys.CanId] as ByteDynamicSetting,
				DataLengthCodeSetting = this[keys.DataLengthCode] as NumericDynamicSetting,
				SignalNameSetting = this[keys.SignalName] as CharacterLimitedDynamicSetting,
				BitStartSetting = this[keys.BitStart] as NumericDynamicSetting,
				BitLengthSetting = this[keys.BitLength] as NumericDynamicSetting,
				IsLittleEndianSetting = this[keys.IsLittleEndian] as BooleanDynamicSetting,
				ValueTypeSetting = this[keys.ValueType] as EnumerationDynamicSetting,
				ScaleSetting = this[keys.Scale] as NumericDynamicSetting,
				OffsetSetting = this[keys.Offset] as NumericDynamicSetting,
				MinimumSetting = this[keys.Minimum] as NumericDynamicSetting,
				MaximumSetting = this[keys.Maximum] as NumericDynamicSetting,
				UnitsSetting = this[keys.Units] as CharacterLimitedDynamicSetting,
			};
		}

		/// <summary>
		/// Rebuilds the selected channel from the indexer's current settings, then notifies both
		/// selected-channel properties so the view rebinds to the new objects.
		/// </summary>
		private void RefreshCurrentSendChannel()
		{
			var channel = SelectedSendChannelIndex + 1;
			_sendChannelSettings[SelectedSendChannelIndex] = CreateSendChannelSettings(channel);
			_channelSettings[SelectedSendChannelIndex] = CreateChannelSettings(channel);
			ApplyDisplayModeToChannel(_selectedSendChannelIndex);
			OnPropertyChanged(nameof(SelectedCanSendChannelSettings));
			OnPropertyChanged(nameof(SelectedChannelSettings));
		}

		private void ApplyDisplayModeToChannel(int index)
		{
			// Both channel view models are enumerated as settings, and only their byte settings
			// take a display mode.
			var byteSettings = _sendChannelSettings[index].Concat(_channelSettings[index]).OfType<ByteDynamicSetting>();
			foreach (var setting in byteSettings)
			{
				setting.DisplayMode = _displayMode;
			}
		}

		/// <summary>
		/// A setting that was resolved while a channel was being built triggers a rebuild of all
		/// ten channels.
		/// </summary>
		protected override void OnIndexerSettingChanged(string callerName)
		{
			base.OnIndexerSettingChanged(callerName);
			if (callerName == nameof(CreateSendChannelSettings) || callerName == nameof(CreateChannelSettings))
			{
				// Every channel is rebuilt and its display mode reapplied, not only the selected
				// one, so all twenty objects reflect the indexer.
				for (int i = 0; i < _sendChannelSettings.Length; i++)
				{
					_sendChannelSettings[i] = CreateSendChannelSettings(i + 1);
					_channelSettings[i] = CreateChannelSettings(i + 1);
					ApplyDisplayModeToChannel(i);
				}
				OnPropertyChanged(nameof(SelectedCanSendChannelSettings));
				OnPropertyChanged(nameof(SelectedChannelSettings));
			}
		}

		public EnumerationDynamicSetting CanHighLowSelectSetting => this[CanHighLowSelectKey] as EnumerationDynamicSetting;

		public EnumerationDynamicSetting OperatingBitRateSetting => this[CanOperatingBitRateKey] as EnumerationDynamicSetting;

		public EnumerationDynamicSetting BusTerminationSwitchSetting => this[CanBusTerminationSwitchKey] as EnumerationDynamicSetting;

		public void LoadCanImportResult(IEnumerable<CanChannelInfoViewModel> result)
		{
			// A null or empty import returns before anything changes, including the selection.
			if (result == null) return;

			var list = result.ToList();

			if (list.Count == 0) return;

			int originalIndex = SelectedSendChannelIndex;

			// Each assignment runs the setter, which rebuilds that channel, so every entry is
			// freshly built before import values are written. The starting index is skipped
			// because the setter ignores an unchanged value.
			for (int i = 0; i < _sendChannelSettings.Length; i++)
			{
				SelectedSendChannelIndex = i;
			}

			// Entries beyond the tenth are ignored, and channels past the end of a shorter list
			// keep their values.
			for (int i = 0; i < _sendChannelSettings.Length && i < list.Count; i++)
			{
				var entry = list[i];
				var sendChannel = _sendChannelSettings[i];
				var channel = _channelSettings[i];

				// Bit rate and termination are bus-wide, so only the first entry sets them.
				if (i == 0)
				{
					OperatingBitRateSetting.Value = MapBitRate(entry.BaudRate);
					// Only the exact text "120 Ohm termination" enables termination; any other
					// value, including null, disables it.
					BusTerminationSwitchSetting.Value = entry.TerminationResistor == "120 Ohm termination"
						? CanBusTermination.Enabled120Ohm
						: CanBusTermination.Disabled;
				}

				sendChannel.IdSetting.UserValue = Convert.ToDecimal(entry.RequestID);
				// The IDs are stored as minimal big-endian byte arrays, e.g. 61840 becomes {0xF1,
				// 0x90}.
				sendChannel.ResponseServiceIdSetting.UserValue = DecimalToByteArray(Convert.ToDecimal(entry.ResponseServiceID));
				sendChannel.DataIdSetting.UserValue = DecimalToByteArray(Convert.ToDecimal(entry.DataID));

				sendChannel.TextTableModeEnabledSetting.IsTrue = entry.DataType == "TEXTTABLE";   
				// Called after the response service and data IDs are written, because it builds
				// the request bytes from those two values.
				BuildRequestBytes(sendChannel);

				if (entry.DataType == "TEXTTABLE" && entry.TextTable != null)
				{
					var table = sendChannel.TextTableDataTypeSetting;
					if (table != null)
					{
						// The table is resized to the imported array's dimensions before copying
						// it cell by cell.
						table.RowCount = entry.TextTable.GetLength(0);
						table.ColumnCount = entry.TextTable.GetLength(1);

						for (int r = 0; r < table.RowCount; r++)
							for (int c = 0; c < table.ColumnCount; c++)
								table.Rows[r][c].Value = entry.TextTable[r, c];
					}
				}

				channel.CanIdSetting.UserValue = Convert.ToDecimal(entry.ResponseID);
				channel.DataLengthCodeSetting.UserValue = entry.DataLengthCode;
				channel.SignalNameSetting.UserValue = entry.ShortName;
				channel.BitStartSetting.UserValue = entry.BitStart;
				channel.BitLengthSetting.UserValue = entry.BitLength;
				channel.ScaleSetting.UserValue = (decimal)entry.Scale;
				channel.OffsetSetting.UserValue = (decimal)entry.Offset;
				// A zero minimum or maximum is widened to -100000 or 100000, so an entry with Min
				// = 0 and Max = 0 gets the range -100000 to 100000.
				channel.MinimumSetting.UserValue = (decimal)entry.Min == 0 ? -100000m : (decimal)entry.Min;
				channel.MaximumSetting.UserValue = (decimal)entry.Max == 0 ? 100000m : (decimal)entry.Max;
				channel.UnitsSetting.Value = entry.Unit;

			}

			// Restoring through the setter rebuilds the original channel again unless it was
			// channel 10, which is already selected.
			SelectedSendChannelIndex = originalIndex;
		}
		/// <summary>
		/// Builds an 8-byte request: byte 0 holds the combined length, then the response service ID
		/// bytes, then the data ID bytes, with zero padding. For example, {0x22} and {0xF1, 0x90}
		/// give {3, 0x22, 0xF1, 0x90, 0, 0, 0, 0}. The method returns without writing if either
		/// value is null, and a value that isn't a byte array counts as empty.
		/// </summary>
		private void BuildRequestBytes(CANPodSendChannelSettingsViewModel sendChannel)
		{
			if (sendChannel == null) return;
			if (sendChannel.ResponseServiceIdSetting?.UserValue == null) return;
			if (sendChannel.DataIdSetting?.UserValue == null) return;

			byte[] respBytes = sendChannel.ResponseServiceIdSetting.UserValue as byte[] ?? Array.Empty<byte>();
			byte[] dataIdBytes = sendChannel.DataIdSetting.UserValue as byte[] ?? Array.Empty<byte>();

			int totalLength = respBytes.Length + dataIdBytes.Length;

			byte[] bytes = new byte[8];
			bytes[0] = (byte)totalLength;

			Array.Copy(respBytes, 0, bytes, 1, respBytes.Length);
			Array.Copy(dataIdBytes, 0, bytes, 1 + respBytes.Length, dataIdBytes.Length);


			sendChannel.BytesSetting.UserValue = bytes;
		}
		/// <summary>
		/// Truncates the fraction and emits the fewest big-endian bytes. Zero yields {0}, a
		/// negative value throws, and a value beyond the long range makes the cast throw
		/// OverflowException.
		/// </summary>
		private byte[] DecimalToByteArray(decimal value)
		{
			if (value < 0)
				throw new OverflowException("Value cannot be negative.");

			long longVal = (long)value;
			var bytes = new List<byte>();

			while (longVal > 0)
			{
				bytes.Insert(0, (byte)(longVal & 0xFF));
				longVal >>= 8;
			}

			if (bytes.Count == 0)
				bytes.Add(0); // ensure at least one byte

			return bytes.ToArray();
		}

		/// <summary>
		/// Only these exact bit-per-second values map to a rate; any other value selects 500 kHz.
		/// </summary>
		private CanOperatingBitRate MapBitRate(int bitRate)
		{
			switch (bitRate)
			{
				case 25000: return CanOperatingBitRate.Rate_25kHz;
				case 50000: return CanOperatingBitRate.Rate_50kHz;
				case 100000: return CanOperatingBitRate.Rate_100kHz;
				case 125000: return CanOperatingBitRate.Rate_125kHz;
				case 250000: return CanOperatingBitRate.Rate_250kHz;
				case 500000: return CanOperatingBitRate.Rate_500kHz;
				case 800000: return CanOperatingBitRate.Rate_800kHz;
				case 1000000: return CanOperatingBitRate.Rate_1MHz;
				default: return CanOperatingBitRate.Rate_500kHz; // fallback
			}
		}




		protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
		{
			// While an array is still null, for example before the constructor assigns it, that
			// array is skipped and only the remaining settings are yielded.
			if (_sendChannelSettings != null)
			{ 
				foreach (CANPodSendChannelSettingsViewModel channelVm in _sendChannelSettings)
				{
					foreach (DeviceSetting setting in channelVm)
						yield return setting;
				}
			}

			if (_channelSettings != null)
			{ 
				foreach (CanPackChannelSettingsViewModel channelVm in _channelSettings)
				{
					foreach (DeviceSetting setting in channelVm)
						yield return setting;
				}
			}

			yield return CanHighLowSelectSetting;
			yield return OperatingBitRateSetting;
			yield return BusTerminationSwitchSetting;

		}
	}
}
