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

	/// <summary>The latch settings: the score tolerance and the three waves, and the records they were made from.</summary>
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

		public LatchDetectSettings(object latchScoreTolerance, Wave gWave, Wave aWave, Wave vWave, IReadOnlyList<LatchDetectRecord> sourceMeasurements = null)
		{
			LatchScoreTolerance = latchScoreTolerance;
			G_Wave = gWave ?? throw new ArgumentNullException(nameof(gWave));
			A_Wave = aWave ?? throw new ArgumentNullException(nameof(aWave));
			V_Wave = vWave ?? throw new ArgumentNullException(nameof(vWave));
			SourceMeasurements = sourceMeasurements;
		}

		public object LatchScoreTolerance { get; }
		public Wave G_Wave { get; }
		public Wave A_Wave { get; }
		public Wave V_Wave { get; }
		public IReadOnlyList<LatchDetectRecord> SourceMeasurements { get; }

		/// <summary>Indeterminate without records; otherwise an approximation, as the stand-in does no latch analysis.</summary>
		public OptimalityCases Optimality => (SourceMeasurements?.Count ?? 0) == 0 ? OptimalityCases.Indeterminate : OptimalityCases.Approximation;

		/// <summary>The settings the device's general settings hold now; throws KeyNotFoundException for a missing one.</summary>
		internal static LatchDetectSettings Read(DynamicSettingLookup settings, IReadOnlyList<LatchDetectRecord> sourceMeasurements)
		{
			Wave wave(WaveKeys keys) => new Wave(settings.Required(keys.Enabled).Value, settings.Required(keys.Inverted).Value,
				settings.Required(keys.LowerThreshold).Value, settings.Required(keys.UpperThreshold).Value, settings.Required(keys.Weighting).Value);
			return new LatchDetectSettings(settings.Required(ScoreToleranceKey).Value, wave(GKeys), wave(AKeys), wave(VKeys), sourceMeasurements);
		}

		/// <summary>The setting values by key.</summary>
		internal IEnumerable<(DynamicSettingInfo.Key Key, object Value)> Values()
		{
			yield return (ScoreToleranceKey, LatchScoreTolerance);
			foreach (var (keys, wave) in new[] { (GKeys, G_Wave), (AKeys, A_Wave), (VKeys, V_Wave) })
			{
				yield return (keys.Enabled, wave.Enabled);
				yield return (keys.Inverted, wave.Inverted);
				yield return (keys.LowerThreshold, wave.LowerThreshold);
				yield return (keys.UpperThreshold, wave.UpperThreshold);
				yield return (keys.Weighting, wave.Weighting);
			}
		}

		private const DynamicSettingInfo.Key ScoreToleranceKey = DynamicSettingInfo.Key.LatchScoreTol;
		private static readonly WaveKeys GKeys = new WaveKeys(DynamicSettingInfo.Key.GWaveEnabled, DynamicSettingInfo.Key.GWaveInverted,
			DynamicSettingInfo.Key.GWaveLowerThreshold, DynamicSettingInfo.Key.GWaveUpperThreshold, DynamicSettingInfo.Key.GWaveWeighting);
		private static readonly WaveKeys AKeys = new WaveKeys(DynamicSettingInfo.Key.AWaveEnabled, DynamicSettingInfo.Key.AWaveInverted,
			DynamicSettingInfo.Key.AWaveLowerThreshold, DynamicSettingInfo.Key.AWaveUpperThreshold, DynamicSettingInfo.Key.AWaveWeighting);
		private static readonly WaveKeys VKeys = new WaveKeys(DynamicSettingInfo.Key.VWaveEnabled, DynamicSettingInfo.Key.VWaveInverted,
			DynamicSettingInfo.Key.VWaveLowerThreshold, DynamicSettingInfo.Key.VWaveUpperThreshold, DynamicSettingInfo.Key.VWaveWeighting);

		private sealed record WaveKeys(DynamicSettingInfo.Key Enabled, DynamicSettingInfo.Key Inverted, DynamicSettingInfo.Key LowerThreshold,
			DynamicSettingInfo.Key UpperThreshold, DynamicSettingInfo.Key Weighting);

		/// <summary>The settings of one wave.</summary>
		public class Wave
		{
			public Wave(object enabled, object inverted, object lowerThreshold, object upperThreshold, object weighting)
			{
				Enabled = enabled;
				Inverted = inverted;
				LowerThreshold = lowerThreshold;
				UpperThreshold = upperThreshold;
				Weighting = weighting;
			}

			public object Enabled { get; }
			public object Inverted { get; }
			public object LowerThreshold { get; }
			public object UpperThreshold { get; }
			public object Weighting { get; }
		}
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

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => EZMetrology.MVVM.BindableBase.Deliver(this, () => PropertyChanged, propertyName);

		/// <summary>
		/// What the records cover. The stand-in knows no required counts: a kind of record is "enough" once there is one.
		/// </summary>
		public readonly struct Report : IEnumerable<Report.Item>
		{
			internal Report(IReadOnlyCollection<LatchDetectRecord> records)
			{
				Items = records.Select(r => new Item(r)).ToList();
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
			public IReadOnlyList<Item> Items { get; }

			public IEnumerator<Item> GetEnumerator() => (Items ?? new Item[0]).GetEnumerator();

			IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

			/// <summary>A record as the report lists it.</summary>
			public class Item
			{
				public Item(LatchDetectRecord record) => Record = record;

				public LatchDetectRecord Record { get; }
				public LatchDetectMeasurement Measurement => Record.Measurement;
				public LatchState UserInput => Record.UserInput;
			}
		}
	}

	public static class LatchDetectAuditExtensions
	{
		/// <summary>The records the report items list.</summary>
		public static IEnumerable<LatchDetectRecord> SelectRecords(this IEnumerable<LatchDetectAudit.Report.Item> items)
		{
			if (items == null) throw new ArgumentNullException(nameof(items));
			return items.Select(i => i.Record);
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
			private set { _recordReport = value; EZMetrology.MVVM.BindableBase.Deliver(this, () => PropertyChanged, nameof(RecordReport)); }
		}

		/// <summary>Writes the latch settings to the device's general settings and keeps their records as applied.</summary>
		public void ApplySettings(LatchDetectSettings settings)
		{
			if (settings == null) throw new ArgumentNullException(nameof(settings));
			var values = settings.Values().ToList();
			var targets = values.Select(v => Device.GeneralSettings.Required(v.Key)).ToList();
			for (int i = 0; i < values.Count; i++)
				targets[i].Value = values[i].Value;
			RecordReport = (settings.SourceMeasurements ?? new LatchDetectRecord[0]).ToList();
		}

		/// <summary>Writes the latch settings into the profile (adding the ones it lacks, described as the device describes them).</summary>
		public void ApplySettingsToProfile(LatchDetectSettings settings, SettingProfile profile)
		{
			if (settings == null) throw new ArgumentNullException(nameof(settings));
			if (profile == null) throw new ArgumentNullException(nameof(profile));
			using (profile.Settings.DeferSettingsChanged())
				foreach (var (key, value) in settings.Values())
				{
					if (profile.Settings.TryGetValue(key, out var existing))
						existing.Value = value;
					else
						profile.Settings.Add(new DynamicSetting(Device.GeneralSettings.Required(key), new EZMetrology.EZAnything.Data.DynamicSettings.Persistence.DataTypeValue(Device.GeneralSettings.Required(key).DataType, value)));
				}
			RecordReport = (settings.SourceMeasurements ?? new LatchDetectRecord[0]).ToList();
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
			private set { _currentMeasurement = value; EZMetrology.MVVM.BindableBase.Deliver(this, () => PropertyChanged, nameof(CurrentMeasurement)); }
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
			_ = LatchDetectSettings.Read(device.GeneralSettings, null);
			Records.PropertyChanged += (s, e) => OnPropertyChanged(nameof(CurrentSettings));
		}

		public EZSimpleDevice Device { get; }
		public LatchDetectAudit Records { get; } = new LatchDetectAudit();
		public LatchDetectStatus Status { get; }
		/// <summary>The latch settings the device holds now, with the records as their source (the stand-in does no latch analysis).</summary>
		public LatchDetectSettings CurrentSettings => LatchDetectSettings.Read(Device.GeneralSettings, Records.ToList());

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

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => EZMetrology.MVVM.BindableBase.Deliver(this, () => PropertyChanged, propertyName);
	}
}
