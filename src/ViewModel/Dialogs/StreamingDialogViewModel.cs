using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using EZMetrology.DataTypes;
using EZMetrology.MVVM;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.MeasurementStreams;
using EZMetrology.EZAnything.Data.MessageBuilders;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.View.Dialogs; // Needed for SaveManualModeMeasurementDialog
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Dialogs
{
	/// <summary>
	/// View model for the live streaming dialog: starts the stream on open, applies sample rate and
	/// filter limit changes by restarting it, and records readings to a temporary CSV that is moved
	/// or deleted when recording stops.
	/// </summary>
	public class StreamingDialogViewModel : MyPodAppViewModelBase, IDisposable
	{
		/// <summary>
		/// Wraps a pending change so MakeFrequencyChange can tell by reference whether it is still
		/// the latest request.
		/// </summary>
		public class FrequencyChange
		{
			public Task Task;
		}

		/// <summary>
		/// Stops the selection setters from queuing a stream restart while the initial values are
		/// loaded.
		/// </summary>
		private bool _isInitializing = true;

		private FrequencyChange upcomingFrequencyChange;
		private FrequencyChange currentFrequencyChange = new FrequencyChange { Task = Task.CompletedTask };
		/// <summary>
		/// Set on Dispose so pending frequency changes stop before touching the stream and
		/// StopRecording skips the save prompt.
		/// </summary>
		public bool dialogClosed = false;

		// Backing fields for Frequency settings
		private EnumerationDynamicSetting _frequencySetting;
		private EnumerationDynamicSetting _lowFrequencySetting;
		private EnumerationDynamicSetting _highFrequencySetting;

		// Backing field for SelectedFrequencyControl
		private EnumerationValue _selectedFrequencySetting;

		// Backing field for SelectedLowFrequencyControl
		private EnumerationValue _selectedLowFrequencySetting;

		// Backing field for SelectedHighFrequencyControl
		private EnumerationValue _selectedHighFrequencySetting;

		/// <summary>
		/// Sample rate and filters are locked while recording so the CSV columns come from one
		/// stream configuration.
		/// </summary>
		public bool CanChangeFrequency => !IsRecording;
		
		public StreamingDialogViewModel(Model.Actors.MyPodApp model) : base(model)
		{
			// May be null when no device is being configured; commands and streaming check for
			// this.
			Stream = ConfiguringDevice.Stream;

			InitializeFrequencySetting(model);

			_isInitializing = false;

			StartRecordingCommand = new RelayCommand(() => StartRecording(), () => Stream != null && !IsRecording);
			StopRecordingCommand = new RelayCommand(() => StopRecording(),() => IsRecording);
		
			_stopwatch = new Stopwatch();
			_timer = new DispatcherTimer();
			_timer.Interval = TimeSpan.FromSeconds(1);
			_timer.Tick += (s, e) => UpdateTimeDisplay();

			if (Stream != null)
			{
				Stream.StartStreaming(out _);
			}
		}

		private void InitializeFrequencySetting(Model.Actors.MyPodApp model)
		{
			using (var settings = new DynamicSettingIndexer(model.Configuration.ConfiguringDevice?.Settings?.GeneralSettings))
			{
				// Takes the first sample rate setting present, trying each sensor type in turn;
				// stays null if none match.
				FrequencySetting = settings[DynamicSettingInfo.Key.ACCELEROMETER_SampleRate] as EnumerationDynamicSetting ?? settings[DynamicSettingInfo.Key.CHARGEAMPLIFIER_SampleRate] as EnumerationDynamicSetting ?? settings[DynamicSettingInfo.Key.PIEZOELECTRICFORCESENSOR_SampleRate] as EnumerationDynamicSetting ?? settings[DynamicSettingInfo.Key.PIEZOELECTRICPRESSURESENSOR_SampleRate] as EnumerationDynamicSetting ?? settings[DynamicSettingInfo.Key.THERMOCOUPLE_SampleRate] as EnumerationDynamicSetting; // DI/60P8PA Samples per seconds setting
				if (FrequencySetting != null)
					SelectedFrequencyControl = FrequencySetting.SelectedEnum; // set default value

				LowFrequencySetting = settings[DynamicSettingInfo.Key.PBLAMPLIFIER_LowFrequencyLimit] as EnumerationDynamicSetting; // Low-Frequency Limit setting
				HighFrequencySetting = settings[DynamicSettingInfo.Key.PBLAMPLIFIER_HighFrequencyLimit] as EnumerationDynamicSetting; // High-Frequency Limit setting
				if (LowFrequencySetting != null)
					SelectedLowFrequencyControl = LowFrequencySetting.SelectedEnum; // set default value
				if (HighFrequencySetting != null)
					SelectedHighFrequencyControl = HighFrequencySetting.SelectedEnum; // set default value
			}
		}

		public EnumerationDynamicSetting FrequencySetting
		{
			get => _frequencySetting;
			private set => SetValue(ref _frequencySetting, value);
		}

		public EnumerationDynamicSetting LowFrequencySetting
		{
			get => _lowFrequencySetting;
			private set => SetValue(ref _lowFrequencySetting, value);
		}

		public EnumerationDynamicSetting HighFrequencySetting
		{
			get => _highFrequencySetting;
			private set => SetValue(ref _highFrequencySetting, value);
		}

		/// <summary>
		/// Changes run one at a time: each waits for the previous one, then returns early if a
		/// newer request has replaced it, so rapid selections collapse into one restart with the
		/// latest values.
		/// </summary>
		public async Task MakeFrequencyChange(FrequencyChange self)
		{
			await currentFrequencyChange.Task;
			if (upcomingFrequencyChange != self)
				return;
			currentFrequencyChange = self;
			upcomingFrequencyChange = null;
	
			if (dialogClosed)
				return;
			// The stream is stopped before the settings are written and restarted afterwards;
			// closing the dialog during either await cancels the rest.
			await Stream.StopStreaming();

			if (dialogClosed)
				return;
		
			// All three selections are applied together, so one restart also covers changes made
			// to the other controls.
			if (FrequencySetting != null) FrequencySetting.SelectedEnum = _selectedFrequencySetting;
			if (LowFrequencySetting != null) LowFrequencySetting.SelectedEnum = _selectedLowFrequencySetting;
			if (HighFrequencySetting != null) HighFrequencySetting.SelectedEnum = _selectedHighFrequencySetting;
		
			Stream.StartStreaming(out var channelTask);
			await channelTask;
		}

		// Exposes the selected Frequency
		public EnumerationValue SelectedFrequencyControl
		{
			get => _selectedFrequencySetting;

			set
			{
				SetValue(ref _selectedFrequencySetting, value);

				// When a new value is selected, we add the object to queue for processing
				if (_isInitializing)
					return;
				// There is a bug with changing the frequency too quickly, we must clear out the last process and iterate to the one just after, which ignores the last change
				upcomingFrequencyChange = new FrequencyChange();
				// The Task is assigned after the object is stored so MakeFrequencyChange can
				// compare by reference.
				upcomingFrequencyChange.Task = MakeFrequencyChange(upcomingFrequencyChange);
			}
		}

		// Exposes the selected LowFrequency
		public EnumerationValue SelectedLowFrequencyControl
		{
			get => _selectedLowFrequencySetting;

			set
			{
				SetValue(ref _selectedLowFrequencySetting, value);

				// When a new value is selected, we might need to know about it right away. 
				if (_isInitializing)
					return;
				// There is a bug with changing the frequency too quickly, we must clear out the last process and iterate to the one just after, which ignores the last change
				upcomingFrequencyChange = new FrequencyChange();
				upcomingFrequencyChange.Task = MakeFrequencyChange(upcomingFrequencyChange);
			}
		}

		// Exposes the selected SelecteHighFrequencyControl
		public EnumerationValue SelectedHighFrequencyControl
		{
			get => _selectedHighFrequencySetting;

			set
			{
				SetValue(ref _selectedHighFrequencySetting, value);

				// When a new value is selected, we might need to do it right away
				if (_isInitializing)
					return;
				// There is a bug with changing the frequency too quickly, we must clear out the last process and iterate to the one just after, which ignores the last change
				upcomingFrequencyChange = new FrequencyChange();
				upcomingFrequencyChange.Task = MakeFrequencyChange(upcomingFrequencyChange);
			}
		}

		/// <summary>
		/// Static, so every instance writes to the same Recordings folder under the application
		/// path.
		/// </summary>
		private static string OutputDirectoryPath = Path.Combine(EZMetrology.Data.Settings.AppFullPath, OUTPUT_FOLDER);

		// Used for storing an accurate timestamp of the current stream start, allows us to make accurate timestamps even without having full access to our connection with the sensor
		private DispatcherTimer _timer;
		private Stopwatch _stopwatch;

		private string _recordingTimeDisplay = "0:00";
		public string RecordingTimeDisplay
		{
			get => _recordingTimeDisplay;
			private set => SetValue(ref _recordingTimeDisplay, value);
		}

		private bool _isRecording = false;
		public bool IsRecording
		{
			get => _isRecording;
			private set
			{
				// Command states and CanChangeFrequency are refreshed only when the value really
				// changes.
				if (SetValue(ref _isRecording, value))
				{
					StartRecordingCommand.RaiseCanExecuteChanged();
					StopRecordingCommand.RaiseCanExecuteChanged();
					OnPropertyChanged(nameof(CanChangeFrequency));
				}
			}
		}

		public RelayCommand StartRecordingCommand { get; }
		public RelayCommand StopRecordingCommand { get; }

		private string _tempRecordingFilePath;
		private StreamWriter _writer;
		private readonly CompositeDisposable _subscriptions = new CompositeDisposable();
		Timestamp initialTimestamp;

		private const string OUTPUT_FOLDER = "Recordings";
		private StreamManager _stream; 
		public StreamManager Stream { get => _stream; private set => SetValue(ref _stream, value); }

		public void StartRecording()
		{
			// Nothing is recorded when there is no stream or it has no channels.
			if (Stream?.Channels == null || !Stream.Channels.Any())
				return;
			IsRecording = true;
			var timestamp = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
			// Writes to a temporary file first; StopRecording then renames it on save or deletes
			// it.
			_tempRecordingFilePath = Path.Combine(OutputDirectoryPath, $"temp_recording_{timestamp}.csv");
			Directory.CreateDirectory(OutputDirectoryPath);

			// FileShare.Read lets other programs read the file while it is being written.
			_writer = new StreamWriter(File.Open(_tempRecordingFilePath, FileMode.Create, FileAccess.Write, FileShare.Read));
			// The first column holds milliseconds since the first sample; each later column holds
			// one channel, in channel order.
			var headers = Stream.Channels.Select(c => c.Name).Prepend("Time(ms)").ToArray();
			var headerLine = string.Join(",", headers);
			_writer.WriteLine(headerLine);
			_writer.Flush();
			
			SetupRealtimeSubscriptions(Stream.Channels);
			Application.Current.Dispatcher.Invoke(_timer.Start);
		}

		public void StopRecording()
		{
			// Runs from Dispose too, so it may run when no recording is active; the writer and
			// path can then be null.
			_timer.Stop();
			UpdateTimeDisplay();
			// Resetting the timestamp makes the next recording start again at zero milliseconds.
			initialTimestamp = Timestamp.Zero;
			// Subscriptions are removed before the writer is disposed so no sample is written to a
			// closed writer.
			_subscriptions.Clear();
			_writer?.Dispose();

			// --- Logic for saving or deleting the recording ---

			if (!dialogClosed && ShowSaveManualModeMeasurement(out string measurementFileName))
			{
				// User clicked "Save"
				// ONLY save if a filename was actually entered
				if (SaveMeasurementHolder.FilePathValid(measurementFileName) && !string.IsNullOrEmpty(_tempRecordingFilePath))
				{
					// A date prefix is added to the user's name so repeated saves with the same
					// name do not collide.
					var newFileName = Path.Combine(OutputDirectoryPath, $"{DateTime.Now:yyyy-MM-dd_HH-mm-ss}_{measurementFileName}.csv");
					try
					{
						File.Move(_tempRecordingFilePath, newFileName);
						Console.WriteLine("Recording saved to " + newFileName);
					}
					catch (Exception ex)
					{
						Console.WriteLine("Failed to save/rename: " + ex.Message);
						Console.WriteLine("Recording kept at " + _tempRecordingFilePath);
					}
				}
			}
			else
			{
				// User clicked "Cancel" or closed the dialog
				// DELETE the temporary file
				try
				{
					File.Delete(_tempRecordingFilePath);
				}
				catch (Exception deleteEx)
				{
					Console.WriteLine($"Cleanup failed for {_tempRecordingFilePath}: {deleteEx.Message}");
				}
			}

			// --- Cleanup State ---

			// File variables
			_writer = null;
			_tempRecordingFilePath = null;
			// Flags
			IsRecording = false;

			Console.WriteLine("Recording stopped");
		}

		/// <summary>
		/// Each channel gets a fixed column, starting at 1 because column 0 holds the time;
		/// channels sharing a measurement share one subscription and one CSV row per sample.
		/// </summary>
		private void SetupRealtimeSubscriptions(IList<Channel> channels)
		{
			_stopwatch.Restart();
			var channelIndexMap = channels
				.Select((c, i) => new { Channel = c, Index = i + 1 })
				.ToDictionary(x => x.Channel, x => x.Index);
			var measurementGroup = channels.GroupBy(c => c.ChannelMeasurement);
			foreach (var group in measurementGroup)
			{
				var measurement = group.Key;
				var sub = measurement.Values.Subscribe(sample =>
				{
					// The first sample seen sets time zero, e.g. samples at 5000 and 5020 ms are
					// written as 0 and 20.
					if (initialTimestamp == Timestamp.Zero) initialTimestamp = sample.Timestamp;
					var timestampMs = (sample.Timestamp.ToTimeSpan() - initialTimestamp.ToTimeSpan()).TotalMilliseconds; 
					// Only columns belonging to this measurement are filled; other channels'
					// columns stay empty in this row.
					var line = new string[channels.Count + 1];
					line[0] = timestampMs.ToString(System.Globalization.CultureInfo.InvariantCulture);

					foreach (var channel in group)
					{
						var key = channel.ChannelDimension.Key;
						var value = sample.Samples[key].ToDouble().ToString(System.Globalization.CultureInfo.InvariantCulture);
						line[channelIndexMap[channel]] = value;
					}

					// Subscriptions from different measurements may call in on different threads,
					// so writes to the file are serialised.
					lock (_writer)
					{
						_writer.WriteLine(string.Join(",", line));
					}
				});

				_subscriptions.Add(sub);
			}
		}

		// Updates the display time every second when the recording is active
		private void UpdateTimeDisplay()
		{
			TimeSpan elapsed = _stopwatch.Elapsed;
			// Minutes are not wrapped at 60, e.g. 75 min 5 s shows as 75:05.
			RecordingTimeDisplay = $"{(int)elapsed.TotalMinutes:D1}:{elapsed.Seconds:D2}"; // Format time as mm:ss
		}

		// Displays the save manual mode measurement dialog and returns the measurement file name entered by user
		private bool ShowSaveManualModeMeasurement(out string measurementFileName)
		{
			// Save dialog
			measurementFileName = null;
			var saveManualModeMeasurementDialogViewModel = new SaveManualModeMeasurementDialogViewModel(ConfiguringDevice.Device.SerialNumber);
			var saveManualModeMeasurementDialog = new SaveManualModeMeasurementDialog { ViewModel = saveManualModeMeasurementDialogViewModel, Topmost = true };
			if (saveManualModeMeasurementDialog.ShowDialog() == true)// If the user presses ok
			{
				measurementFileName = saveManualModeMeasurementDialogViewModel.MeasurementFileName; // grab the stuff it wrote
				return true; // If the dialog was ok'd to save
			}
			else
				return false; // The dialog was cancled, or exited
		}

		/// <summary>
		/// dialogClosed is set first so StopRecording skips the save prompt and pending frequency
		/// changes end early.
		/// </summary>
		public void Dispose()
		{
			dialogClosed = true;
			Stream?.StopStreaming();
			StopRecording();
			_timer?.Stop();
			_stopwatch?.Stop();
			_subscriptions.Dispose();
		}
	}
}
