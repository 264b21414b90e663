// Stand-in for the maker's library (EZMetrology): the per-device commands Connect.Select(device) gives. Each command
// changes the plain device's state or raises what the program listens to; nothing is made up.
using System.Text.Json;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Configuration;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.EZAnything.Data.MeasurementStreams;
using EZMetrology.EZAnything.Data.MessageBuilders;
using EZMetrology.EZAnything.Data.SettingProfiles;

namespace EZMetrology.EZAnything
{
	public class DeviceSelection
	{
		private readonly Connect _connect;
		private readonly EZSimpleDevice _device;

		internal DeviceSelection(Connect connect, EZSimpleDevice device)
		{
			_connect = connect;
			_device = device;
		}

		private EZSimpleDevice Connected()
		{
			if (_device.ConnectionStatus != ConnectionStatuses.Connected)
				throw new InvalidOperationException($"{_device} is not connected.");
			return _device;
		}

		public void Disconnect() => _connect.Disconnect(_device, DisconnectType.Soft);

		public void DisconnectFromDevice() => Disconnect();

		public void InquireDeviceInfo() => Connected();

		public void EnterDeepSleep() => Connected().EnterDeepSleep();

		/// <summary>
		/// Puts the profile on the device (a copy, or the device's profile with its id takes its name and settings), writes
		/// its setting values to the device's general settings it has, and makes it the active profile.
		/// </summary>
		public Task<SettingProfile> ActivateProfile(SettingProfile profile)
		{
			if (profile == null) throw new ArgumentNullException(nameof(profile));
			Connected();
			if (!_device.Profiles.TryGetProfile(profile.UniqueID, out var onDevice))
			{
				onDevice = new SettingProfile(profile.UniqueID, profile.Date, profile.Name, profile.Settings.Select(s => s.Clone()));
				_device.Profiles.Add(onDevice);
			}
			else if (!ReferenceEquals(onDevice, profile))
			{
				onDevice.Restore(profile);
			}
			using (_device.GeneralSettings.DeferSettingsChanged())
				foreach (var setting in onDevice.Settings)
					if (_device.GeneralSettings.TryGetValue(setting.UniqueKey, out var general))
						general.Value = setting.Value;
			_device.ActiveProfile = onDevice;
			return Task.FromResult(onDevice);
		}

		public Task DeactivateProfile()
		{
			Connected();
			_device.ActiveProfile = null;
			return Task.CompletedTask;
		}

		/// <summary>
		/// The latch-detect manager of the device (one per device). Throws KeyNotFoundException when the device's general
		/// settings lack the latch settings.
		/// </summary>
		public LatchDetectManager GetLatchDetectManager() => _device.LatchDetectManager ??= new LatchDetectManager(_connect, _device);

		public void SetRadiusofCurvature(float radius) => _device.RadiusOfCurvature = radius;

		public void TriggerManualMode(bool enable) => Connected().TriggerManualMode(enable);

		/// <summary>Sends the points recorded in manual mode.</summary>
		public void DownloadManualData()
		{
			var data = Connected().ManualData.ToList();
			_connect.RaiseDataDownloaded(new DownloadDataEventArgs(_device, data));
		}

		/// <summary>The device keeps the file name it was asked to save the measurement under.</summary>
		public void SendSaveMeasurement(SaveMeasurementHolder holder, out IEnumerable<Task<bool>> tasks)
		{
			if (holder == null) throw new ArgumentNullException(nameof(holder));
			var saved = _device.ConnectionStatus == ConnectionStatuses.Connected && SaveMeasurementHolder.FilePathValid(holder.FileName);
			if (saved) _device.SavedMeasurements.Add(holder.FileName);
			tasks = new[] { Task.FromResult(saved) };
		}

		public void DisplayVin(string vin, out IEnumerable<Task> tasks)
		{
			if (string.IsNullOrWhiteSpace(vin)) throw new ArgumentException(nameof(vin));
			Connected().DisplayedVins.Add(vin);
			tasks = new[] { Task.CompletedTask };
		}

		public void EraseVin() => Connected().DisplayedVins.Clear();

		public void ActivateDoor(DoorLocation location, out IEnumerable<Task> tasks)
		{
			Connected().CurrentDoorLocation = location;
			tasks = new[] { Task.CompletedTask };
		}

		/// <summary>The device's identity, connection and setting values as JSON.</summary>
		public void GetDiagnosticJson(out Task<string>[] tasks)
		{
			var device = Connected();
			var json = JsonSerializer.Serialize(new
			{
				Type = device.Type.ToString(),
				device.SerialNumber,
				device.Name,
				device.FirmwareNum,
				device.FirmwareVersion,
				ConnectionType = device.ConnectionType.ToString(),
				GeneralSettings = device.GeneralSettings.ToDictionary(s => s.UniqueKey.ToString(), s => s.Value?.ToString()),
				FactorySettings = device.FactorySettings.ToDictionary(s => s.UniqueKey.ToString(), s => s.Value?.ToString()),
			}, new JsonSerializerOptions { WriteIndented = true });
			tasks = new[] { Task.FromResult(json) };
		}

		/// <summary>Opens a stream of the measurements the device declares in <see cref="EZSimpleDevice.StreamDefinition"/>.</summary>
		public void StreamMeasurements(out IEnumerable<Task<Stream.Full>> streamTasks, out IEnumerable<Task> stopStreamTasks, CancellationToken? cancellation)
		{
			var stream = new Stream.Full(Connected());
			streamTasks = new[] { Task.FromResult(stream) };
			stopStreamTasks = new[] { stream.Stopped };
			cancellation?.Register(stream.Stop);
		}

		public void StreamMeasurements(out IEnumerable<Task<Stream.Configured>> streamTasks, out IEnumerable<Task> stopStreamTasks, Stream.Configuration configuration, CancellationToken? cancellation)
		{
			var stream = new Stream.Configured(Connected(), configuration);
			streamTasks = new[] { Task.FromResult(stream) };
			stopStreamTasks = new[] { stream.Stopped };
			cancellation?.Register(stream.Stop);
		}

		#region calibration bay

		public void SetCalibratorVerificationTest(VerificationTest test) => Connected().CalibratorTest = test;

		public void StartCalibratorTest() => Connected().CalibratorTestRunning = true;

		public void StopCalibratorTest() => Connected().CalibratorTestRunning = false;

		public void SetCalibratorHomePosition() => Connected().CalibratorHomeRequests++;

		#endregion
	}

	public class DevicesSelection
	{
		private readonly Connect _connect;
		private readonly EZSimpleDevice[] _devices;

		internal DevicesSelection(Connect connect, EZSimpleDevice[] devices)
		{
			_connect = connect;
			_devices = devices;
		}

		public DevicesSelection UnpairBluetoothDeviceFromWIndows()
		{
			foreach (var device in _devices)
				_connect.UnpairBluetoothDeviceFromWIndows(device);
			return this;
		}

		public DevicesSelection SavedDevicesRemove()
		{
			foreach (var device in _devices)
				_connect.SavedDevicesRemove(device);
			return this;
		}
	}
}
