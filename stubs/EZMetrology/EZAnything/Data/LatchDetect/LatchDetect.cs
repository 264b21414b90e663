// Stand-in for the maker's library (EZMetrology): latch-detect sessions. The latch analysis itself is not rebuilt: a
// session takes the measurements the device raises (values a caller handed in), the user's latch verdict turns each into a
// record, and the records are kept, exported and imported as CSV lines. Settings hold the records they were made from.
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.EZAnything.Data.SettingProfiles;

namespace EZMetrology.EZAnything.Data.LatchDetect
{
	/// <summary>A measurement received during a latch-detect session.</summary>
	public readonly struct LatchDetectMeasurement
	{
		public LatchDetectMeasurement(Measurement measurement)
		{
			Measurement = measurement ?? throw new ArgumentNullException(nameof(measurement));
		}

		public Measurement Measurement { get; }
		public DateTime TimeStamp => Measurement.TimeStamp;
		public double Speed => Measurement.RawValue;
		public double Gap => Measurement.RawLowestClosedValue;
		public bool? IsLatched => Measurement.IsLatched;
	}

	/// <summary>A latch-detect measurement with the user's verdict.</summary>
	public sealed class LatchDetectRecord
	{
		public LatchDetectRecord(LatchDetectMeasurement measurement, LatchState userInput)
		{
			Measurement = measurement;
			UserInput = userInput;
		}

		public LatchDetectMeasurement Measurement { get; }
		public LatchState UserInput { get; }

		/// <summary>Time stamp, speed, gap, device's latch reading and user verdict, comma separated.</summary>
		public static string ToCsvLine(LatchDetectRecord record)
		{
			if (record == null) throw new ArgumentNullException(nameof(record));
			var m = record.Measurement;
			return string.Join(",",
				m.TimeStamp.ToString("o", CultureInfo.InvariantCulture),
				m.Speed.ToString("R", CultureInfo.InvariantCulture),
				m.Gap.ToString("R", CultureInfo.InvariantCulture),
				m.IsLatched?.ToString() ?? string.Empty,
				record.UserInput.ToString());
		}

		/// <summary>Reads a line written by <see cref="ToCsvLine"/>.</summary>
		public static LatchDetectRecord FromCsvLine(string line)
		{
			var parts = (line ?? throw new ArgumentNullException(nameof(line))).Split(',');
			if (parts.Length != 5) throw new FileFormatException($"Not a latch record: \"{line}\".");
			try
			{
				var measurement = new Measurement
				{
					TimeStamp = DateTime.Parse(parts[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
					RawValue = double.Parse(parts[1], CultureInfo.InvariantCulture),
					RawLowestClosedValue = double.Parse(parts[2], CultureInfo.InvariantCulture),
					IsLatched = parts[3].Length == 0 ? (bool?)null : bool.Parse(parts[3]),
				};
				return new LatchDetectRecord(new LatchDetectMeasurement(measurement), (LatchState)Enum.Parse(typeof(LatchState), parts[4]));
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
			{
				throw new FileFormatException($"Not a latch record: \"{line}\".", ex);
			}
		}
	}

	/// <summary>The latch settings made from a set of records.</summary>
	public class LatchDetectSettings
	{
		public enum OptimalityCases
		{
			Invalid,
			Indeterminate,
			Approximation,
			Imperfect = Approximation,
			Optimum,
			Ideal = Optimum
		}

		public LatchDetectSettings(IReadOnlyList<LatchDetectRecord> sourceMeasurements)
		{
			SourceMeasurements = sourceMeasurements;
		}

		public IReadOnlyList<LatchDetectRecord> SourceMeasurements { get; }

		/// <summary>Indeterminate without records; otherwise an approximation, as the stand-in does no latch analysis.</summary>
		public OptimalityCases Optimality => (SourceMeasurements?.Count ?? 0) == 0 ? OptimalityCases.Indeterminate : OptimalityCases.Approximation;
	}

	/// <summary>The records of a latch-detect manager, with a report over them.</summary>
	public class LatchDetectAudit : IEnumerable<LatchDetectRecord>, INotifyPropertyChanged
	{
		private readonly List<LatchDetectRecord> _records = new List<LatchDetectRecord>();

		public int Count => _records.Count;

		public Report CurrentReport => new Report(_records);

		public void Add(LatchDetectRecord record)
		{
			_records.Add(record ?? throw new ArgumentNullException(nameof(record)));
			Changed();
		}

		public void Remove(IEnumerable<LatchDetectRecord> records)
		{
			foreach (var record in records.ToList())
				_records.Remove(record);
			Changed();
		}

		public void Clear()
		{
			_records.Clear();
			Changed();
		}

		private void Changed()
		{
			OnPropertyChanged(nameof(Count));
			OnPropertyChanged(nameof(CurrentReport));
		}

		public IEnumerator<LatchDetectRecord> GetEnumerator() => _records.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		/// <summary>
		/// What the records cover. The stand-in knows no required counts: a kind of record is "enough" once there is one.
		/// </summary>
		public readonly struct Report
		{
			internal Report(IReadOnlyCollection<LatchDetectRecord> records)
			{
				var latched = records.Where(r => r.UserInput == LatchState.PASS).ToList();
				var notLatched = records.Where(r => r.UserInput == LatchState.FAIL).ToList();
				EnoughLatched = latched.Count > 0;
				EnoughNotLatched = notLatched.Count > 0;
				EnoughLatchedWithinGapTolerance = latched.Any(r => !double.IsNaN(r.Measurement.Gap));
				EnoughNotLatchedWithinGapTolerance = notLatched.Any(r => !double.IsNaN(r.Measurement.Gap));
				EnoughLatchedOutsideGapTolerance = latched.Any(r => double.IsNaN(r.Measurement.Gap));
				EnoughNotLatchedOutsideGapTolerance = notLatched.Any(r => double.IsNaN(r.Measurement.Gap));
				var speeds = records.Select(r => r.Measurement.Speed).Where(s => !double.IsNaN(s)).ToList();
				EnoughClosingSpeedRange = speeds.Distinct().Count() > 1;
				AllLatchStateMatches = records.All(r => r.Measurement.IsLatched == null || r.Measurement.IsLatched == (r.UserInput == LatchState.PASS));
				GapAverageSpeed = speeds.Count == 0 ? 0f : (float)speeds.Average();
			}

			public bool EnoughLatched { get; }
			public bool EnoughNotLatched { get; }
			public bool EnoughLatchedWithinGapTolerance { get; }
			public bool EnoughNotLatchedWithinGapTolerance { get; }
			public bool EnoughLatchedOutsideGapTolerance { get; }
			public bool EnoughNotLatchedOutsideGapTolerance { get; }
			public bool EnoughClosingSpeedRange { get; }
			public bool AllLatchStateMatches { get; }
			public float GapAverageSpeed { get; }
			public bool IsValid => EnoughLatched && EnoughNotLatched && EnoughClosingSpeedRange && AllLatchStateMatches;
		}
	}

	/// <summary>What has been applied to the device: the records of the settings last applied.</summary>
	public class LatchDetectStatus : INotifyPropertyChanged
	{
		private IReadOnlyList<LatchDetectRecord> _recordReport = new LatchDetectRecord[0];

		internal LatchDetectStatus(EZSimpleDevice device) => Device = device;

		public EZSimpleDevice Device { get; }

		/// <summary>The records of the settings last applied to the device or a profile.</summary>
		public IReadOnlyList<LatchDetectRecord> RecordReport
		{
			get => _recordReport;
			private set { _recordReport = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RecordReport))); }
		}

		/// <summary>Keeps the settings' records as applied; the latch settings of the device are left as they are (no latch analysis).</summary>
		public void ApplySettings(LatchDetectSettings settings)
		{
			if (settings == null) throw new ArgumentNullException(nameof(settings));
			RecordReport = (settings.SourceMeasurements ?? new LatchDetectRecord[0]).ToList();
		}

		public void ApplySettingsToProfile(LatchDetectSettings settings, SettingProfile profile)
		{
			if (profile == null) throw new ArgumentNullException(nameof(profile));
			ApplySettings(settings);
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	public class LatchDetectReceivedEventArgs : EventArgs
	{
		public LatchDetectReceivedEventArgs(LatchDetectMeasurement measurement) => Measurement = measurement;

		public LatchDetectMeasurement Measurement { get; }
	}

	/// <summary>Collects the measurements the device raises and turns each, with the user's verdict, into a record.</summary>
	public class LatchDetectSession : INotifyPropertyChanged
	{
		private readonly Connect _connect;
		private readonly LatchDetectManager _manager;
		private LatchDetectMeasurement? _currentMeasurement;
		private bool _ended;

		internal LatchDetectSession(Connect connect, LatchDetectManager manager)
		{
			_connect = connect;
			_manager = manager;
			_connect.Measurement += Connect_Measurement;
		}

		public LatchDetectMeasurement? CurrentMeasurement
		{
			get => _currentMeasurement;
			private set { _currentMeasurement = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentMeasurement))); }
		}

		public LatchDetectSettings CurrentSettings => _manager.CurrentSettings;

		public LatchDetectAudit Records => _manager.Records;

		public event EventHandler<LatchDetectReceivedEventArgs> LatchDetectReceived;

		public LatchDetectRecord GiveUserInput(LatchState userInput)
		{
			var measurement = CurrentMeasurement ?? throw new InvalidOperationException("No measurement to acknowledge.");
			CurrentMeasurement = null;
			return new LatchDetectRecord(measurement, userInput);
		}

		public void DiscardMeasurement() => CurrentMeasurement = null;

		public void EndSession()
		{
			if (_ended) return;
			_ended = true;
			_connect.Measurement -= Connect_Measurement;
			CurrentMeasurement = null;
		}

		private void Connect_Measurement(object sender, MeasurementEventArgs e)
		{
			if (e.Device != _manager.Device) return;
			var measurement = new LatchDetectMeasurement(e.Measurement);
			CurrentMeasurement = measurement;
			LatchDetectReceived?.Invoke(this, new LatchDetectReceivedEventArgs(measurement));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	public class LatchDetectManager : INotifyPropertyChanged, IDisposable
	{
		private readonly Connect _connect;
		private LatchDetectSession _session;

		internal LatchDetectManager(Connect connect, EZSimpleDevice device)
		{
			_connect = connect;
			Device = device;
			Status = new LatchDetectStatus(device);
			Records.PropertyChanged += (s, e) => OnPropertyChanged(nameof(CurrentSettings));
		}

		public EZSimpleDevice Device { get; }
		public LatchDetectAudit Records { get; } = new LatchDetectAudit();
		public LatchDetectStatus Status { get; }
		public LatchDetectSettings CurrentSettings => new LatchDetectSettings(Records.ToList());

		public LatchDetectSession StartSession()
		{
			_session?.EndSession();
			return _session = new LatchDetectSession(_connect, this);
		}

		public void AddRecord(LatchDetectRecord record) => Records.Add(record);

		/// <summary>Takes back the records of the settings last applied.</summary>
		public void RestoreMeasurements()
		{
			Records.Clear();
			foreach (var record in Status.RecordReport)
				Records.Add(record);
		}

		public void ExportMeasurements(string filePath) => File.WriteAllLines(filePath, Records.Select(LatchDetectRecord.ToCsvLine));

		/// <summary>Adds the records of a file written by <see cref="ExportMeasurements"/>; throws FileFormatException for a file that is not one.</summary>
		public void ImportMeasurements(string filePath)
		{
			if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentException("No file given.", nameof(filePath));
			var records = File.ReadAllLines(filePath).Where(l => l.Length > 0).Select(LatchDetectRecord.FromCsvLine).ToList();
			foreach (var record in records)
				Records.Add(record);
		}

		public void Dispose() => _session?.EndSession();

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
