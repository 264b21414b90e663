// Stand-in for the maker's library (EZMetrology): measurement streams. The device declares the measurements it streams
// (EZSimpleDevice.StreamDefinitions) and a caller hands in their samples (EZSimpleDevice.ReceiveStreamSample); an open
// stream passes them on until it is stopped.
using System.Reactive.Subjects;

namespace EZMetrology.EZAnything.Data.MeasurementStreams
{
	/// <summary>A point in stream time.</summary>
	public readonly struct Timestamp : IEquatable<Timestamp>
	{
		private readonly TimeSpan _time;

		public Timestamp(TimeSpan time) => _time = time;

		public static Timestamp Zero => default;

		public TimeSpan ToTimeSpan() => _time;

		public bool Equals(Timestamp other) => _time == other._time;
		public override bool Equals(object obj) => obj is Timestamp other && Equals(other);
		public override int GetHashCode() => _time.GetHashCode();
		public static bool operator ==(Timestamp a, Timestamp b) => a.Equals(b);
		public static bool operator !=(Timestamp a, Timestamp b) => !a.Equals(b);
		public override string ToString() => _time.ToString();
	}

	/// <summary>One sampled number.</summary>
	public readonly struct Reading
	{
		private readonly double _value;

		public Reading(double value) => _value = value;

		public double ToDouble() => _value;

		public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	/// <summary>A measurement a device streams and its dimensions.</summary>
	public class StreamDefinition
	{
		public StreamDefinition(Measurement.Set.Key key, string name, params (Dimension.Set.Key Key, string Name, string Units)[] dimensions)
		{
			Key = key;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Dimensions = dimensions ?? throw new ArgumentNullException(nameof(dimensions));
		}

		public Measurement.Set.Key Key { get; }
		public string Name { get; }
		public IReadOnlyList<(Dimension.Set.Key Key, string Name, string Units)> Dimensions { get; }
	}

	public static class Stream
	{
		/// <summary>Which measurements a configured stream carries; none given means all.</summary>
		public class Configuration
		{
			public Configuration(params Measurement.Set.Key[] measurements) => Measurements = measurements ?? new Measurement.Set.Key[0];

			public IReadOnlyList<Measurement.Set.Key> Measurements { get; }
		}

		public abstract class Base : IDisposable
		{
			private readonly EZSimpleDevice _device;
			private readonly TaskCompletionSource<object> _stopped = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
			private readonly Dictionary<Measurement.Set.Key, Subject<Measurement.Sample>> _subjects;

			protected Base(EZSimpleDevice device, Func<StreamDefinition, bool> carries)
			{
				_device = device;
				Definitions = device.StreamDefinitions.Where(carries).ToList();
				_subjects = Definitions.ToDictionary(d => d.Key, d => new Subject<Measurement.Sample>());
				device.OpenStream(this);
			}

			internal IReadOnlyList<StreamDefinition> Definitions { get; }

			/// <summary>Completes when the stream is stopped.</summary>
			public Task Stopped => _stopped.Task;

			internal IObservable<Measurement.Sample> SamplesOf(Measurement.Set.Key key) => _subjects[key];

			internal void Receive(Measurement.Set.Key key, Measurement.Sample sample)
			{
				if (_subjects.TryGetValue(key, out var subject)) subject.OnNext(sample);
			}

			public void Stop()
			{
				if (!_stopped.TrySetResult(null)) return;
				_device.CloseStream(this);
				foreach (var subject in _subjects.Values)
					subject.OnCompleted();
			}

			public void Dispose() => Stop();
		}

		/// <summary>A stream of every measurement the device declares.</summary>
		public class Full : Base
		{
			internal Full(EZSimpleDevice device) : base(device, d => true) { }
		}

		/// <summary>A stream of the measurements a configuration names.</summary>
		public class Configured : Base
		{
			internal Configured(EZSimpleDevice device, Configuration configuration)
				: base(device, d => configuration == null || configuration.Measurements.Count == 0 || configuration.Measurements.Contains(d.Key))
			{
				Configuration = configuration;
			}

			public Configuration Configuration { get; }
		}
	}

	/// <summary>A streamed measurement: its samples carry a value per dimension.</summary>
	public class Measurement
	{
		private Measurement(Stream.Base stream, StreamDefinition definition)
		{
			Definition = definition;
			Values = stream.SamplesOf(definition.Key);
		}

		internal StreamDefinition Definition { get; }
		public Set.Key Key => Definition.Key;
		public string Name => Definition.Name;
		public IObservable<Sample> Values { get; }

		public static IEnumerable<Measurement> CreateAll(Stream.Base stream) => stream.Definitions.Select(d => new Measurement(stream, d)).ToList();

		public static Measurement TryCreate(Stream.Base stream, Set.Key key)
		{
			var definition = stream.Definitions.FirstOrDefault(d => d.Key == key);
			return definition == null ? null : new Measurement(stream, definition);
		}

		public override string ToString() => Name;

		public static class Set
		{
			public readonly struct Key : IEquatable<Key>
			{
				private readonly int _value;

				public Key(int value) => _value = value;

				public bool Equals(Key other) => _value == other._value;
				public override bool Equals(object obj) => obj is Key other && Equals(other);
				public override int GetHashCode() => _value;
				public static bool operator ==(Key a, Key b) => a.Equals(b);
				public static bool operator !=(Key a, Key b) => !a.Equals(b);
				public override string ToString() => _value.ToString();
			}
		}

		public class Sample
		{
			public Sample(Timestamp timestamp, IReadOnlyDictionary<Dimension.Set.Key, Reading> samples)
			{
				Timestamp = timestamp;
				Samples = samples ?? throw new ArgumentNullException(nameof(samples));
			}

			public Timestamp Timestamp { get; }
			public IReadOnlyDictionary<Dimension.Set.Key, Reading> Samples { get; }
		}
	}

	/// <summary>One dimension of a streamed measurement.</summary>
	public class Dimension
	{
		private Dimension(Measurement measurement, (Set.Key Key, string Name, string Units) definition)
		{
			Key = definition.Key;
			Name = definition.Name;
			Units = definition.Units;
			Values = System.Reactive.Linq.Observable.Select(
				System.Reactive.Linq.Observable.Where(measurement.Values, s => s.Samples.ContainsKey(definition.Key)),
				s => new Value(s.Timestamp, s.Samples[definition.Key]));
		}

		public Set.Key Key { get; }
		public string Name { get; }
		public string Units { get; }
		public IObservable<Value> Values { get; }

		public static IEnumerable<Dimension> CreateAll(Measurement measurement) => measurement.Definition.Dimensions.Select(d => new Dimension(measurement, d)).ToList();

		public static Dimension TryCreate(Measurement measurement, Set.Key key)
		{
			var found = measurement.Definition.Dimensions.Where(d => d.Key == key).ToList();
			return found.Count == 0 ? null : new Dimension(measurement, found[0]);
		}

		public override string ToString() => Name;

		public static class Set
		{
			public readonly struct Key : IEquatable<Key>
			{
				private readonly int _value;

				public Key(int value) => _value = value;

				public bool Equals(Key other) => _value == other._value;
				public override bool Equals(object obj) => obj is Key other && Equals(other);
				public override int GetHashCode() => _value;
				public static bool operator ==(Key a, Key b) => a.Equals(b);
				public static bool operator !=(Key a, Key b) => !a.Equals(b);
				public override string ToString() => _value.ToString();
			}
		}

		public readonly struct Value
		{
			public Value(Timestamp timestamp, Reading sample)
			{
				Timestamp = timestamp;
				Sample = sample;
			}

			public Timestamp Timestamp { get; }
			public Reading Sample { get; }
		}

		/// <summary>Names a dimension of a measurement.</summary>
		public class Specifier
		{
			public Specifier(Measurement.Set.Key measurement, Set.Key dimension)
			{
				Measurement = measurement;
				Dimension = dimension;
			}

			public Measurement.Set.Key Measurement { get; }
			public Set.Key Dimension { get; }
		}
	}
}
