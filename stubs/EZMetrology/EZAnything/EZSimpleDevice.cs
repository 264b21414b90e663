// Stand-in for the maker's library (EZMetrology): a plain device. It is not rebuilt: it holds what a caller registered
// (identity, connection, settings) and what was written to it, and raises what a caller hands in.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Interfaces;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.MeasurementStreams;
using EZMetrology.EZAnything.Data.MessageBuilders;
using Measurement = EZMetrology.EZAnything.Data.Models.Measurement;
using EZMetrology.EZAnything.Data.SettingProfiles;

namespace EZMetrology.EZAnything
{
	public class EZSimpleDevice : INotifyPropertyChanged
	{
		private readonly List<ConnectionType> _connectionTypes = new List<ConnectionType>();
		private ConnectionStatuses _connectionStatus = ConnectionStatuses.Offline;
		private ConnectionType _connectionType;
		private InitializationStatus _status;
		private DeviceMode _mode;
		private SettingProfile _activeProfile;
		private bool _sendImages;
		private bool _previouslyConnected;
		private string _comPortAddress;
		private string _ipAddress;
		private string _bluetoothAddress;
		private int _firmwareNum;
		private string _firmwareVersion;
		private DoorLocation _currentDoorLocation;
		private int _batteryLevel;
		private int _battery1Level;
		private int _battery2Level;
		private int _sDCardCapacity;
		private int _measurementFrequency;
		private bool _canStreamMeasurements;
		private bool _canSendDiagnosticJson;
		private bool _isPod;
		private bool _manualRecording;
		private readonly List<CurveData> _manualData = new List<CurveData>();

		/// <summary>
		/// A device of the given type and serial number, reachable over the given connection types (the first is the one it
		/// is on). Its settings are what the caller adds to <see cref="GeneralSettings"/>, <see cref="FactorySettings"/> and
		/// <see cref="ProfileSettings"/>.
		/// </summary>
		public EZSimpleDevice(DeviceType type, string serialNumber, string name, params ConnectionType[] connectionTypes)
		{
			if (string.IsNullOrWhiteSpace(serialNumber)) throw new ArgumentNullException(nameof(serialNumber));
			Type = type;
			SerialNumber = serialNumber;
			Name = string.IsNullOrWhiteSpace(name) ? $"{type} {serialNumber}" : name;
			_connectionTypes.AddRange(connectionTypes ?? new ConnectionType[0]);
			_connectionType = _connectionTypes.FirstOrDefault();
			GeneralSettings = new DynamicSettingCollection();
			FactorySettings = new DynamicSettingCollection();
			ProfileSettings = new DynamicSettingCollection();
			Profiles = new DeviceProfileCollection(this);
			CurSessionMeasurements = new ObservableCollection<Measurement>();
			SavedMeasurements = new ObservableCollection<string>();
			DisplayedVins = new ObservableCollection<string>();
		}

		internal Connect Owner { get; set; }

		public DeviceType Type { get; }
		public string SerialNumber { get; }
		public string Name { get; }

		public bool HasDynamicSettings => Type.HasDynamicSettings();
		public bool HasSettingProfiles => Type.HasSettingProfiles();
		public bool CanStreamMeasurements { get => _canStreamMeasurements; set => Set(ref _canStreamMeasurements, value); }
		public bool CanSendDiagnosticJson { get => _canSendDiagnosticJson; set => Set(ref _canSendDiagnosticJson, value); }
		public bool IsPack => Type.IsPack();
		public bool IsPod { get => _isPod; set => Set(ref _isPod, value); }

		public ConnectionStatuses ConnectionStatus { get => _connectionStatus; private set => Set(ref _connectionStatus, value); }
		public ConnectionType ConnectionType { get => _connectionType; private set => Set(ref _connectionType, value); }
		public InitializationStatus Status { get => _status; internal set { if (Set(ref _status, value)) OnPropertyChanged(nameof(DeviceReady)); } }
		public DeviceReadyStatus DeviceReady => Status == InitializationStatus.Initialized ? DeviceReadyStatus.Ready : default(DeviceReadyStatus);
		public DeviceMode Mode { get => _mode; set => Set(ref _mode, value); }
		public bool PreviouslyConnected { get => _previouslyConnected; set => Set(ref _previouslyConnected, value); }

		public string COMPortAddress { get => _comPortAddress; set => Set(ref _comPortAddress, value); }
		public string IpAddress { get => _ipAddress; set => Set(ref _ipAddress, value); }
		public string BluetoothAddress { get => _bluetoothAddress; set => Set(ref _bluetoothAddress, value); }
		public bool IsBluetoothEnabled => _connectionTypes.Contains(ConnectionType.Bluetooth);
		public bool IsWifiEnabled => _connectionTypes.Contains(ConnectionType.Wifi);
		public bool IsUARTEnabled => _connectionTypes.Contains(ConnectionType.Uart);

		public int FirmwareNum { get => _firmwareNum; set => Set(ref _firmwareNum, value); }
		public string FirmwareVersion { get => _firmwareVersion; set => Set(ref _firmwareVersion, value); }
		/// <summary>
		/// The last firmware image the device accepted, and how many it accepted. The image carries no version (the package's
		/// metadata does), so FirmwareNum and FirmwareVersion stay what the caller gave.
		/// </summary>
		public byte[] FirmwareImage { get; private set; }
		public int FirmwareUpdates { get; private set; }
		public int RebootCount { get; internal set; }
		public bool IsInDeepSleep { get; private set; }

		public int BatteryLevel { get => _batteryLevel; set => Set(ref _batteryLevel, value); }
		public int Battery1Level { get => _battery1Level; set => Set(ref _battery1Level, value); }
		public int Battery2Level { get => _battery2Level; set => Set(ref _battery2Level, value); }
		public int SDCardCapacity { get => _sDCardCapacity; set => Set(ref _sDCardCapacity, value); }
		public int MeasurementFrequency { get => _measurementFrequency; set => Set(ref _measurementFrequency, value); }
		public DoorLocation CurrentDoorLocation { get => _currentDoorLocation; set => Set(ref _currentDoorLocation, value); }
		public float RadiusOfCurvature { get; internal set; }

		/// <summary>Calibration bay: the verification test set, whether it runs, and how often home was asked for.</summary>
		public VerificationTest CalibratorTest { get; internal set; }
		public bool CalibratorTestRunning { get; internal set; }
		public int CalibratorHomeRequests { get; internal set; }

		public DynamicSettingCollection GeneralSettings { get; }
		public DynamicSettingCollection FactorySettings { get; }
		/// <summary>The settings a profile of this device may hold.</summary>
		public DynamicSettingCollection ProfileSettings { get; }
		/// <summary>The setting values as last saved to flash, by key.</summary>
		public IReadOnlyDictionary<DynamicSettingInfo.Key, object> FlashSettings { get; private set; } = new Dictionary<DynamicSettingInfo.Key, object>();
		/// <summary>Setting writes not yet sent; the stand-in sends each write at once.</summary>
		public int PendingSettingSets => 0;

		public DeviceProfileCollection Profiles { get; }
		public SettingProfile ActiveProfile { get => _activeProfile; internal set => Set(ref _activeProfile, value); }

		public bool SendImages { get => _sendImages; set => Set(ref _sendImages, value); }

		/// <summary>The measurements received since the device connected.</summary>
		public ObservableCollection<Measurement> CurSessionMeasurements { get; }
		/// <summary>File names the device was asked to save the current measurement under.</summary>
		public ObservableCollection<string> SavedMeasurements { get; }
		public ObservableCollection<string> DisplayedVins { get; }

		#region what a caller hands in

		/// <summary>Raises a measurement from this device with the values the caller gives.</summary>
		public void ReceiveMeasurement(Measurement measurement, EZDeviceSessionMeasurementReceivedEvent action = default)
		{
			if (measurement == null) throw new ArgumentNullException(nameof(measurement));
			measurement.EZDevice_Type = Type;
			measurement.EZDevice_Serial = SerialNumber;
			CurSessionMeasurements.Add(measurement);
			Owner?.RaiseMeasurement(new MeasurementEventArgs(this, measurement, action));
		}

		/// <summary>Adds a point to the manual-mode recording while the trigger is on.</summary>
		public void ReceiveManualModePoint(CurveData point)
		{
			if (point == null) throw new ArgumentNullException(nameof(point));
			if (!_manualRecording) throw new InvalidOperationException("Manual mode is not triggered.");
			_manualData.Add(point);
		}

		/// <summary>The measurements the device streams; a caller declares them.</summary>
		public List<StreamDefinition> StreamDefinitions { get; } = new List<StreamDefinition>();

		/// <summary>Passes a sample of a declared measurement to every open stream.</summary>
		public void ReceiveStreamSample(Data.MeasurementStreams.Measurement.Set.Key measurement, Timestamp timestamp, IReadOnlyDictionary<Dimension.Set.Key, double> values)
		{
			if (values == null) throw new ArgumentNullException(nameof(values));
			var sample = new Data.MeasurementStreams.Measurement.Sample(timestamp, values.ToDictionary(v => v.Key, v => new Reading(v.Value)));
			Stream.Base[] streams;
			lock (_streams) streams = _streams.ToArray();
			foreach (var stream in streams)
				stream.Receive(measurement, sample);
		}

		internal void OpenStream(Stream.Base stream) { lock (_streams) _streams.Add(stream); }

		internal void CloseStream(Stream.Base stream) { lock (_streams) _streams.Remove(stream); }

		private readonly List<Stream.Base> _streams = new List<Stream.Base>();

		/// <summary>Raises an image from this device while it sends images.</summary>
		public void ReceiveImage(System.Windows.Media.Imaging.BitmapSource bitmap)
		{
			if (bitmap == null) throw new ArgumentNullException(nameof(bitmap));
			if (!SendImages) throw new InvalidOperationException("Device is not sending images.");
			Owner?.RaiseImage(new ImageEventArgs(this, bitmap));
		}

		/// <summary>Raises an error from this device (for example a dropped latch table).</summary>
		public void ReceiveError(Exception exception) => Owner?.RaiseError(new ErrorEventArgs(this, exception));

		/// <summary>Raises a message of the calibration bay (door action, home reached, run started).</summary>
		public void ReceiveCalibratorMessage(ICalibratorMessageEventArgs message)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
			if (message.Device != this) throw new ArgumentException("Message is not of this device.", nameof(message));
			Owner?.RaiseCalibratorMessage(message);
		}

		/// <summary>Asks the listeners to reconnect to this device.</summary>
		public void RequestReconnect() => Owner?.RaiseReconnectRequested(new ReconnectEventArgs(this));

		#endregion

		#region device state changed by Connect

		internal Data.LatchDetect.LatchDetectManager LatchDetectManager { get; set; }

		internal IEnumerable<ConnectionType> ConnectionTypesOffered() => _connectionTypes;

		internal void EnableConnectionType(ConnectionType type)
		{
			if (!_connectionTypes.Contains(type)) _connectionTypes.Add(type);
			OnPropertyChanged(nameof(IsBluetoothEnabled));
			OnPropertyChanged(nameof(IsWifiEnabled));
			OnPropertyChanged(nameof(IsUARTEnabled));
		}

		internal void SetConnection(ConnectionStatuses status, ConnectionType type)
		{
			ConnectionType = type;
			ConnectionStatus = status;
			if (status == ConnectionStatuses.Connecting) CurSessionMeasurements.Clear();
		}

		internal void SetAddress(ConnectionType type, string address)
		{
			switch (type)
			{
				case ConnectionType.USB:
				case ConnectionType.Uart:
					COMPortAddress = address;
					break;
				case ConnectionType.Bluetooth:
					BluetoothAddress = address;
					break;
				default:
					IpAddress = address;
					break;
			}
		}

		internal void SaveToFlash(SaveToFlashOption option)
		{
			FlashSettings = GeneralSettings.Concat(FactorySettings).ToDictionary(s => s.UniqueKey, s => s.Value);
		}

		internal void InstallFirmware(byte[] image)
		{
			FirmwareImage = (byte[])image.Clone();
			FirmwareUpdates++;
		}

		internal void EnterDeepSleep() => IsInDeepSleep = true;

		internal void TriggerManualMode(bool enable)
		{
			if (enable)
			{
				_manualData.Clear();
				_manualRecording = true;
			}
			else if (_manualRecording)
			{
				_manualRecording = false;
				Owner?.RaiseDataDownloadedReady(new DownloadDataReadyArgs(this));
			}
		}

		internal IReadOnlyList<CurveData> ManualData => _manualData;

		#endregion

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => EZMetrology.MVVM.BindableBase.Deliver(this, () => PropertyChanged, propertyName);

		private bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}

		public override string ToString() => $"{Type} {SerialNumber}";
	}
}
