// Stand-in for the maker's library (EZMetrology): the device API the program calls. No device is rebuilt: devices exist
// because a caller registered them (Register) or the saved-devices file lists them; connect/disconnect change their state
// and raise the events the program listens to. Its logging folder exists once an instance is made.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using EZMetrology.DRM;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Configuration;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Interfaces;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.DynamicSettings.Persistence;
using EZMetrology.EZAnything.Data.MessageBuilders;
using EZMetrology.EZAnything.Data.SettingProfiles;

namespace EZMetrology.EZAnything
{
	public class Connect : INotifyPropertyChanged
	{
		private readonly object _gate = new object();
		private ReadOnlyCollection<EZSimpleDevice> _devices = Array.AsReadOnly(new EZSimpleDevice[0]);
		private readonly List<EZSimpleDevice> _present = new List<EZSimpleDevice>();
		private string _savedDevicesPath;

		public Connect(bool searchUsb, bool searchNetwork, bool searchBluetooth, ProductChecker productChecker, bool autoConnect)
		{
			ProductChecker = productChecker ?? throw new ArgumentNullException(nameof(productChecker));
			Profiles = new ProfileStore();
			// The library keeps its logs (communication, console, device print) in its logging folder from its start on.
			_ = EZMetrology.Data.Settings.EzMetrologyLoggingPath;
		}

		public ProductChecker ProductChecker { get; }

		/// <summary>The devices known to this instance: registered by a caller or listed in the saved-devices file.</summary>
		public ReadOnlyCollection<EZSimpleDevice> Devices => _devices;

		/// <summary>The setting profiles kept as files, per device type.</summary>
		public ProfileStore Profiles { get; }

		public event PropertyChangedEventHandler PropertyChanged;
		public event EventHandler<ReadyEventArgs> Ready;
		public event EventHandler<SessionEndEventArgs> SessionEnd;
		public event EventHandler<ErrorEventArgs> Error;
		public event EventHandler<DisconnectedEventArgs> Disconnected;
		public event EventHandler<ReconnectEventArgs> ReconnectRequested;
		public event EventHandler<MeasurementEventArgs> Measurement;
		public event EventHandler<SaveToFlashReceivedEventArgs> SaveToFlashReceived;
		public event EventHandler<ICalibratorMessageEventArgs> ReceivedCalibratorMessage;
		public event EventHandler<DownloadDataEventArgs> DataDownloaded;
		public event EventHandler<DownloadDataReadyArgs> DataDownloadedReady;
		public event EventHandler<DownloadDataErrorEventArgs> DataDownloadedError;
		public event EventHandler<DownloadDataEventArgs> DataDownloadedZero;
		public event EventHandler<ImageEventArgs> ImageReceived;

		#region devices

		/// <summary>
		/// Makes a device known to this instance (as a search would find it). Once connected it is kept in the saved-devices
		/// file. Returns the known device with the same serial number and type if there is one already.
		/// </summary>
		public EZSimpleDevice Register(EZSimpleDevice device)
		{
			if (device == null) throw new ArgumentNullException(nameof(device));
			EZSimpleDevice known;
			lock (_gate)
			{
				known = _present.FirstOrDefault(d => d.Type == device.Type && d.SerialNumber == device.SerialNumber);
				if (known == null)
				{
					device.Owner = this;
					_present.Add(device);
					_devices = Array.AsReadOnly(_devices.Append(device).ToArray());
				}
			}
			if (known != null) return known;
			OnPropertyChanged(nameof(Devices));
			return device;
		}

		private void Unregister(IEnumerable<EZSimpleDevice> devices)
		{
			var removed = devices.ToArray();
			lock (_gate)
				_devices = Array.AsReadOnly(_devices.Except(removed).ToArray());
			OnPropertyChanged(nameof(Devices));
		}

		/// <summary>Reads the saved-devices file (the default one under the application folder when <paramref name="path"/> is empty) and registers each device in it.</summary>
		public void SavedDevicesLoad(string path)
		{
			_savedDevicesPath = string.IsNullOrEmpty(path) ? Path.Combine(EZMetrology.Data.Settings.AppFullPath, "SavedDevices.xml") : path;
			if (!File.Exists(_savedDevicesPath)) return;
			foreach (var device in SavedDevicesFile.Read(_savedDevicesPath))
				Register(device);
		}

		/// <summary>Drops the device from <see cref="Devices"/> and the saved-devices file; a later search finds it again.</summary>
		public void SavedDevicesRemove(EZSimpleDevice device)
		{
			if (device == null) throw new ArgumentNullException(nameof(device));
			Unregister(new[] { device });
			SavedDevicesSave();
		}

		internal void SavedDevicesSave()
		{
			if (_savedDevicesPath == null) return;
			SavedDevicesFile.Write(_savedDevicesPath, _devices);
		}

		/// <summary>
		/// A search finds every registered device (nothing else is there to be found), also those removed from the saved
		/// devices since, and tells the listeners of <see cref="Devices"/>.
		/// </summary>
		public Task SearchForBluetoothDevices()
		{
			lock (_gate)
				_devices = Array.AsReadOnly(_present.ToArray());
			OnPropertyChanged(nameof(Devices));
			return Task.CompletedTask;
		}

		public void UnpairBluetoothDeviceFromWIndows(EZSimpleDevice device)
		{
			if (device == null) throw new ArgumentNullException(nameof(device));
			if (device.ConnectionStatus == ConnectionStatuses.Connected) Disconnect(device, DisconnectType.Soft);
		}

		public DeviceSelection Select(EZSimpleDevice device) => new DeviceSelection(this, device ?? throw new ArgumentNullException(nameof(device)));

		public DevicesSelection Select(IEnumerable<EZSimpleDevice> devices) => new DevicesSelection(this, devices?.ToArray() ?? throw new ArgumentNullException(nameof(devices)));

		private EZSimpleDevice Known(EZSimpleDevice device)
		{
			if (device == null) throw new ArgumentNullException(nameof(device));
			if (!_devices.Contains(device)) throw new ArgumentException("Device is not known to this Connect.", nameof(device));
			return device;
		}

		#endregion

		#region connect / disconnect

		/// <summary>Connects over one of the given kinds of link the device offers (the one it is on, if that is one of them).</summary>
		public Task ConnectToDeviceAsync(EZSimpleDevice device, ConnectionTypes connectionTypes)
		{
			Known(device);
			var usable = device.ConnectionTypesOffered().Where(t => (connectionTypes & ToFlag(t)) != 0).ToList();
			if (usable.Count == 0)
				return Task.FromException(new InvalidOperationException($"{device} offers none of {connectionTypes}."));
			return ConnectAsync(device, usable.Contains(device.ConnectionType) ? device.ConnectionType : usable[0], null);
		}

		public Task ConnectToDeviceAsync(EZSimpleDevice device, ConnectionType connectionType) => ConnectToDeviceAsync(device, connectionType, null);

		public Task ConnectToDeviceAsync(EZSimpleDevice device, ConnectionType connectionType, string address)
		{
			Known(device);
			if (connectionType != ConnectionType.Any && !device.ConnectionTypesOffered().Contains(connectionType))
				return Task.FromException(new InvalidOperationException($"{device} is not reachable over {connectionType}."));
			return ConnectAsync(device, connectionType == ConnectionType.Any ? device.ConnectionType : connectionType, address);
		}

		/// <summary>Connects to the registered device found at the address (COM port, IP or Bluetooth address).</summary>
		public Task<EZSimpleDevice> ConnectToAddressAsync(string address, ConnectionType connectionType)
		{
			var device = _devices.FirstOrDefault(d => d.COMPortAddress == address || d.IpAddress == address || d.BluetoothAddress == address);
			if (device == null)
				return Task.FromException<EZSimpleDevice>(new IOException($"No device found at {address}."));
			if (connectionType != ConnectionType.Any && !device.ConnectionTypesOffered().Contains(connectionType))
				return Task.FromException<EZSimpleDevice>(new IOException($"{device} at {address} is not reachable over {connectionType}."));
			return ConnectAsync(device, connectionType == ConnectionType.Any ? device.ConnectionType : connectionType, address)
				.ContinueWith(t => { t.GetAwaiter().GetResult(); return device; }, TaskScheduler.Default);
		}

		private Task ConnectAsync(EZSimpleDevice device, ConnectionType connectionType, string address)
		{
			device.SetConnection(ConnectionStatuses.Connecting, connectionType);
			if (address != null) device.SetAddress(connectionType, address);
			device.SetConnection(ConnectionStatuses.Connected, connectionType);
			device.PreviouslyConnected = true;
			// A connected device tells which of its settings a profile holds.
			foreach (var setting in device.ProfileSettings)
				DefinedSettings.SpeedPodSettings.ProfileSet[setting.UniqueKey] = setting;
			SavedDevicesSave();
			Ready?.Invoke(this, new ReadyEventArgs(device));
			return Task.CompletedTask;
		}

		/// <summary>Marks the device initialized for the connection it is on.</summary>
		public Task ConfigureDeviceAsync(EZSimpleDevice device)
		{
			Known(device);
			if (device.ConnectionStatus != ConnectionStatuses.Connected)
				return Task.FromException(new InvalidOperationException($"{device} is not connected."));
			device.Status = InitializationStatus.Initialized;
			return Task.CompletedTask;
		}

		public Task EnableConnectionTypeAsync(EZSimpleDevice device, ConnectionType connectionType)
		{
			Known(device).EnableConnectionType(connectionType);
			return Task.CompletedTask;
		}

		public Task DisconnectAsync(EZSimpleDevice device, bool hard)
		{
			Disconnect(Known(device), hard ? DisconnectType.Hard : DisconnectType.Soft);
			return Task.CompletedTask;
		}

		internal void Disconnect(EZSimpleDevice device, DisconnectType type)
		{
			if (device.ConnectionStatus == ConnectionStatuses.Offline) return;
			device.SetConnection(ConnectionStatuses.Disconnecting, device.ConnectionType);
			device.SetConnection(ConnectionStatuses.Offline, device.ConnectionType);
			device.Status = InitializationStatus.Uninitialized;
			Disconnected?.Invoke(this, new DisconnectedEventArgs(device, type));
		}

		/// <summary>Drops the connection as a lost link would (a cable pulled, the device switched off).</summary>
		public void LoseConnection(EZSimpleDevice device) => Disconnect(Known(device), DisconnectType.Hard);

		#endregion

		#region device commands

		public Task RebootDeviceAsync(EZSimpleDevice device, IProgress<ProgressEventArgs> progress)
		{
			Known(device);
			if (device.ConnectionStatus != ConnectionStatuses.Connected)
				return Task.FromException(new InvalidOperationException($"{device} is not connected."));
			progress?.Report(new ProgressEventArgs(device, ProgressEventArgs.ProgressState.Init, 0, 1));
			Disconnect(device, DisconnectType.Soft);
			progress?.Report(new ProgressEventArgs(device, ProgressEventArgs.ProgressState.DoingWork, 0, 1));
			device.RebootCount++;
			progress?.Report(new ProgressEventArgs(device, ProgressEventArgs.ProgressState.Finished, 1, 1));
			return Task.CompletedTask;
		}

		/// <summary>Keeps the written setting values as the device's stored ones and tells the listeners.</summary>
		public Task SaveToFlashAsync(EZSimpleDevice device, SaveToFlashOption option)
		{
			Known(device);
			if (device.ConnectionStatus != ConnectionStatuses.Connected)
				return Task.FromException(new InvalidOperationException($"{device} is not connected."));
			device.SaveToFlash(option);
			SavedDevicesSave();
			SaveToFlashReceived?.Invoke(this, new SaveToFlashReceivedEventArgs(device));
			return Task.CompletedTask;
		}

		/// <summary>Accepts the firmware image and records it in the device (the image carries no version; the package's metadata does).</summary>
		public Task UpdateFirmwareAsync(EZSimpleDevice device, byte[] image, IProgress<ProgressEventArgs> progress)
		{
			Known(device);
			if (image == null) throw new ArgumentNullException(nameof(image));
			if (device.ConnectionStatus != ConnectionStatuses.Connected)
				return Task.FromException(new InvalidOperationException($"{device} is not connected."));
			progress?.Report(new ProgressEventArgs(device, ProgressEventArgs.ProgressState.Initializing, 0, (ulong)image.Length));
			progress?.Report(new ProgressEventArgs(device, ProgressEventArgs.ProgressState.Writing, 0, (ulong)image.Length));
			device.InstallFirmware(image);
			progress?.Report(new ProgressEventArgs(device, ProgressEventArgs.ProgressState.Success, (ulong)image.Length, (ulong)image.Length));
			SavedDevicesSave();
			return Task.CompletedTask;
		}

		#endregion

		#region raising events for a device

		internal void RaiseMeasurement(MeasurementEventArgs e) => Measurement?.Invoke(this, e);
		internal void RaiseError(ErrorEventArgs e) => Error?.Invoke(this, e);
		internal void RaiseReconnectRequested(ReconnectEventArgs e) => ReconnectRequested?.Invoke(this, e);
		internal void RaiseCalibratorMessage(ICalibratorMessageEventArgs e) => ReceivedCalibratorMessage?.Invoke(this, e);
		internal void RaiseImage(ImageEventArgs e) => ImageReceived?.Invoke(this, e);
		internal void RaiseDataDownloadedReady(DownloadDataReadyArgs e) => DataDownloadedReady?.Invoke(this, e);
		internal void RaiseDataDownloaded(DownloadDataEventArgs e) => (e.Data.Count == 0 ? DataDownloadedZero : DataDownloaded)?.Invoke(this, e);

		#endregion

		private static ConnectionTypes ToFlag(ConnectionType type)
		{
			switch (type)
			{
				case ConnectionType.USB:
				case ConnectionType.UART:
					return ConnectionTypes.COMPort;
				case ConnectionType.Bluetooth:
					return ConnectionTypes.Bluetooth;
				case ConnectionType.Wifi:
					return ConnectionTypes.WIFI;
				default:
					return 0;
			}
		}

		protected void OnPropertyChanged(string propertyName) => EZMetrology.MVVM.BindableBase.Deliver(this, () => PropertyChanged, propertyName);
	}
}
