// Stand-in for the maker's library (EZMetrology): a measurement as a device reports it. The stand-in device raises the
// measurements a caller hands in (EZSimpleDevice.ReceiveMeasurement); the values are the caller's.
namespace EZMetrology.EZAnything.Data.Models
{
	public class Measurement
	{
		/// <summary>True when a value was not measured (absent or NaN).</summary>
		public static bool IsMissing(double? value) => !value.HasValue || double.IsNaN(value.Value);

		public static bool IsMissing(float? value) => !value.HasValue || float.IsNaN(value.Value);

		public static bool IsMissing(object value) => value == null || (value is double d && double.IsNaN(d)) || (value is float f && float.IsNaN(f));

		public MeasurementType Type { get; set; }
		public DateTime TimeStamp { get; set; } = DateTime.Now;
		public DeviceType EZDevice_Type { get; set; }
		public string EZDevice_Serial { get; set; }
		public bool IsManualModeMeasurement { get; set; }

		public Evaluation Evaluation { get; set; }
		public Verdict Verdict { get; set; }
		public LedState Leds { get; set; }
		public OperationMode OperationMode { get; set; }
		public bool? IsLatched { get; set; }

		public double RawValue { get; set; } = double.NaN;
		public double RawAverageValue { get; set; } = double.NaN;
		public double RawHighestUnclosedValue { get; set; } = double.NaN;
		public double RawLowestClosedValue { get; set; } = double.NaN;
		public double HighestUnclosedValue { get; set; } = double.NaN;
		public double DisplayValue { get; set; } = double.NaN;
		public double Nominal { get; set; } = double.NaN;
		public double? Radius { get; set; }

		public double DoorOpeningSpeed { get; set; } = double.NaN;
		public double WindowDisplacement { get; set; } = double.NaN;
		public double WindowRadius { get; set; } = double.NaN;
		public double HighestMultiGapValue { get; set; } = double.NaN;
		public double LowestMultiGapValue { get; set; } = double.NaN;

		public TEDSFormat ForceFormat { get; set; }
		public ForceMetric ForceMetric { get; set; }
		public ForceMode ForceMode { get; set; }
		public double MinimumForce { get; set; } = double.NaN;
		public double MaximumForce { get; set; } = double.NaN;
		public double AverageForce { get; set; } = double.NaN;
		public double MedianForce { get; set; } = double.NaN;
		public double RelevantForce { get; set; } = double.NaN;
		public double CurrentForce { get; set; } = double.NaN;
		public double ForceX { get; set; } = double.NaN;
		public double ForceY { get; set; } = double.NaN;
		public double ForceZ { get; set; } = double.NaN;

		public double CurrentFriction { get; set; } = double.NaN;
		public double CurrentNormalizedFriction { get; set; } = double.NaN;
		public double FinalFriction { get; set; } = double.NaN;
		public double CurrentHighPoint { get; set; } = double.NaN;
		public double CurrentLowPoint { get; set; } = double.NaN;
		public double CurrentSlope { get; set; } = double.NaN;
		public double CurrentSpeed { get; set; } = double.NaN;

		public double CurrentMaximumPressure { get; set; } = double.NaN;
		public double CurrentMinimumPressure { get; set; } = double.NaN;
		public double CurrentPressureCurveArea { get; set; } = double.NaN;
		public double AverageMaximumPressure { get; set; } = double.NaN;
		public double AverageMinimumPressure { get; set; } = double.NaN;
		public double AveragePressureCurveArea { get; set; } = double.NaN;
		public double NormalizedMaximumPressure { get; set; } = double.NaN;
		public double NormalizedMinimumPressure { get; set; } = double.NaN;
		public double NormalizedPressureCurveArea { get; set; } = double.NaN;
	}
}
