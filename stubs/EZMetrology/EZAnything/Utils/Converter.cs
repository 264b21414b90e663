// Stand-in for the maker's library (EZMetrology): unit conversion. Each quantity has a base unit (metre, metre per
// second, newton, pascal, joule, kelvin, volt, metre per second squared, degree); ...ToBase converts a value in a unit to
// the base unit and Convert...Units converts a base value to a unit.
using EZMetrology.EZAnything.Data;

namespace EZMetrology.EZAnything.Utils
{
	public static class Converter
	{
		const double StandardGravity = 9.80665;
		const double Inch = 0.0254;
		const double Foot = 0.3048;

		// ---- displacement and length (base: metre) ----

		static double Metres(DisplacementUnitsOfMeasurement unit) => unit switch
		{
			DisplacementUnitsOfMeasurement.Millimeters => 0.001,
			DisplacementUnitsOfMeasurement.Meters => 1.0,
			DisplacementUnitsOfMeasurement.Inches => Inch,
			_ => throw new ArgumentOutOfRangeException(nameof(unit), unit, null),
		};

		public static double ConvertDisplacementUnitsToBase(double value, DisplacementUnitsOfMeasurement fromUnit) => value * Metres(fromUnit);
		public static double ConvertDisplacementUnits(double baseValue, DisplacementUnitsOfMeasurement toUnit) => baseValue / Metres(toUnit);

		static double Metres(LengthUnitsOfMeasurement unit) => unit switch
		{
			LengthUnitsOfMeasurement.Millimeters => 0.001,
			LengthUnitsOfMeasurement.Meter => 1.0,
			LengthUnitsOfMeasurement.I => Inch,
			_ => throw new ArgumentOutOfRangeException(nameof(unit), unit, null),
		};

		public static double ConvertLengthUnitsToBase(double value, LengthUnitsOfMeasurement fromUnit) => value * Metres(fromUnit);
		public static double ConvertLengthUnits(double baseValue, LengthUnitsOfMeasurement toUnit) => baseValue / Metres(toUnit);

		// ---- speed (base: metre per second) ----

		static double MetresPerSecond(SpeedUnitsOfMeasurement unit) => unit switch
		{
			SpeedUnitsOfMeasurement.MillimetersPerSecond => 0.001,
			SpeedUnitsOfMeasurement.MetersPerSecond => 1.0,
			SpeedUnitsOfMeasurement.FeetPerSecond => Foot,
			SpeedUnitsOfMeasurement.InchesPerMinute => Inch / 60.0,
			_ => throw new ArgumentOutOfRangeException(nameof(unit), unit, "Not a linear speed; an angular speed needs a radius."),
		};

		public static double ConvertLinearSpeedUnitsToBase(double value, SpeedUnitsOfMeasurement fromUnit) => value * MetresPerSecond(fromUnit);
		public static double ConvertLinearSpeedUnits(double baseValue, SpeedUnitsOfMeasurement toUnit) => baseValue / MetresPerSecond(toUnit);

		/// <summary>Converts a speed to metres per second; degrees per second become the speed of a point at
		/// <paramref name="radiusM"/> metres from the axis.</summary>
		public static double ConvertAngularSpeedUnitsToBase(double value, SpeedUnitsOfMeasurement fromUnit, double pi, double radiusM) =>
			fromUnit == SpeedUnitsOfMeasurement.DegreesPerSecond ? value * pi / 180.0 * radiusM : ConvertLinearSpeedUnitsToBase(value, fromUnit);

		/// <summary>Converts metres per second to a speed unit; to degrees per second at <paramref name="radiusM"/> metres from the axis.</summary>
		public static double ConvertAngularSpeedUnits(double baseValue, SpeedUnitsOfMeasurement toUnit, double pi, double radiusM) =>
			toUnit == SpeedUnitsOfMeasurement.DegreesPerSecond ? baseValue / radiusM * 180.0 / pi : ConvertLinearSpeedUnits(baseValue, toUnit);

		// ---- angle (base: degree) ----

		public static double ConvertAngleUnitsToBase(double value, AngleUnitsOfMeasurement fromUnit) => fromUnit == AngleUnitsOfMeasurement.Degrees
			? value : throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, null);
		public static double ConvertAngleUnits(double baseValue, AngleUnitsOfMeasurement toUnit) => toUnit == AngleUnitsOfMeasurement.Degrees
			? baseValue : throw new ArgumentOutOfRangeException(nameof(toUnit), toUnit, null);

		// ---- force (base: newton) ----

		static double Newtons(ForceUnitsOfMeasurement unit) => unit switch
		{
			ForceUnitsOfMeasurement.Newtons => 1.0,
			ForceUnitsOfMeasurement.KilogramForce => StandardGravity,
			ForceUnitsOfMeasurement.Pounds => 4.4482216152605,
			_ => throw new ArgumentOutOfRangeException(nameof(unit), unit, null),
		};

		public static double ConvertForceUnitsToBase(double value, ForceUnitsOfMeasurement fromUnit) => value * Newtons(fromUnit);
		public static double ConvertForceUnits(double baseValue, ForceUnitsOfMeasurement toUnit) => baseValue / Newtons(toUnit);

		// ---- pressure (base: pascal) ----

		static double Pascals(PressureUnitsOfMeasurement unit) => unit switch
		{
			PressureUnitsOfMeasurement.Pascal => 1.0,
			PressureUnitsOfMeasurement.millibar => 100.0,
			PressureUnitsOfMeasurement.mmHg => 133.322387415,
			PressureUnitsOfMeasurement.mmH2O => 9.80665,
			PressureUnitsOfMeasurement.psi => 6894.757293168,
			_ => throw new ArgumentOutOfRangeException(nameof(unit), unit, null),
		};

		public static double ConvertPressureUnitsToBase(double value, PressureUnitsOfMeasurement fromUnit) => value * Pascals(fromUnit);
		public static double ConvertPressureUnits(double baseValue, PressureUnitsOfMeasurement toUnit) => baseValue / Pascals(toUnit);

		// ---- energy (base: joule) ----

		public static double ConvertEnergyUnitsToBase(double value, EnergyUnitsOfMeasurement fromUnit) => fromUnit == EnergyUnitsOfMeasurement.Joules
			? value : throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, null);
		public static double ConvertEnergyUnits(double baseValue, EnergyUnitsOfMeasurement toUnit) => toUnit == EnergyUnitsOfMeasurement.Joules
			? baseValue : throw new ArgumentOutOfRangeException(nameof(toUnit), toUnit, null);

		// ---- temperature (base: kelvin) ----

		public static double ConvertTemperatureUnitsToBase(double value, TemperatureUnitsOfMeasurement fromUnit) => fromUnit switch
		{
			TemperatureUnitsOfMeasurement.Kelvin => value,
			TemperatureUnitsOfMeasurement.Celsius => value + 273.15,
			TemperatureUnitsOfMeasurement.Fahrenheit => (value - 32.0) * 5.0 / 9.0 + 273.15,
			_ => throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, null),
		};

		public static double ConvertTemperatureUnits(double baseValue, TemperatureUnitsOfMeasurement toUnit) => toUnit switch
		{
			TemperatureUnitsOfMeasurement.Kelvin => baseValue,
			TemperatureUnitsOfMeasurement.Celsius => baseValue - 273.15,
			TemperatureUnitsOfMeasurement.Fahrenheit => (baseValue - 273.15) * 9.0 / 5.0 + 32.0,
			_ => throw new ArgumentOutOfRangeException(nameof(toUnit), toUnit, null),
		};

		// ---- electricity (base: volt) ----

		static double Volts(ElectricityUnitsOfMeasurement unit) => unit switch
		{
			ElectricityUnitsOfMeasurement.Volts => 1.0,
			ElectricityUnitsOfMeasurement.Millivolts => 0.001,
			_ => throw new ArgumentOutOfRangeException(nameof(unit), unit, null),
		};

		public static double ConvertElectricityUnitsToBase(double value, ElectricityUnitsOfMeasurement fromUnit) => value * Volts(fromUnit);
		public static double ConvertElectricityUnits(double baseValue, ElectricityUnitsOfMeasurement toUnit) => baseValue / Volts(toUnit);

		// ---- acceleration (base: metre per second squared) ----

		static double MetresPerSecondSquared(AccelerationUnitsOfMeasurement unit) => unit switch
		{
			AccelerationUnitsOfMeasurement.MetersPerSecondsSquared => 1.0,
			AccelerationUnitsOfMeasurement.MilliMetersPerSecond => 0.001,
			AccelerationUnitsOfMeasurement.G => StandardGravity,
			AccelerationUnitsOfMeasurement.MilliG => StandardGravity / 1000.0,
			_ => throw new ArgumentOutOfRangeException(nameof(unit), unit, null),
		};

		public static double ConvertAccelerationUnitsToBase(double value, AccelerationUnitsOfMeasurement fromUnit) => value * MetresPerSecondSquared(fromUnit);
		public static double ConvertAccelerationUnits(double baseValue, AccelerationUnitsOfMeasurement toUnit) => baseValue / MetresPerSecondSquared(toUnit);

		// ---- the older single unit list: a base value (pascal, metre per second, degree per second) to the unit ----

		public static double ConvertPressureUnits(double baseValue, UnitsOfMeasurement_Legacy toUnit) => toUnit switch
		{
			UnitsOfMeasurement_Legacy.Pascal => baseValue,
			UnitsOfMeasurement_Legacy.Millibar => baseValue / 100.0,
			UnitsOfMeasurement_Legacy.MmHg => baseValue / 133.322387415,
			UnitsOfMeasurement_Legacy.MmH2O => baseValue / 9.80665,
			_ => baseValue,
		};

		public static double ConvertLinearSpeedUnits(double baseValue, UnitsOfMeasurement_Legacy toUnit) => toUnit switch
		{
			UnitsOfMeasurement_Legacy.MetersPerSecond => baseValue,
			UnitsOfMeasurement_Legacy.MillimetersPerSecond => baseValue * 1000.0,
			UnitsOfMeasurement_Legacy.FeetPerSecond => baseValue / Foot,
			_ => baseValue,
		};

		public static double ConvertAngularSpeedUnits(double baseValue, UnitsOfMeasurement_Legacy toUnit) => baseValue;
	}

	/// <summary>The older single list of units, one value per unit the older device views show.</summary>
	public enum UnitsOfMeasurement_Legacy
	{
		None,
		MillimetersPerSecond,
		MetersPerSecond,
		FeetPerSecond,
		DegreesPerSecond,
		Degrees,
		Newtons,
		Pounds,
		Kilograms,
		Pascal,
		Millibar,
		MmHg,
		MmH2O,
		Joules,
		Milliseconds,
	}

	public static class Utility
	{
		/// <summary>The abbreviation shown after a value in the given unit.</summary>
		public static string GetUnitAbbreviation(UnitsOfMeasurement_Legacy unit) => unit switch
		{
			UnitsOfMeasurement_Legacy.MillimetersPerSecond => "mm/s",
			UnitsOfMeasurement_Legacy.MetersPerSecond => "m/s",
			UnitsOfMeasurement_Legacy.FeetPerSecond => "ft/s",
			UnitsOfMeasurement_Legacy.DegreesPerSecond => "deg/s",
			UnitsOfMeasurement_Legacy.Degrees => "deg",
			UnitsOfMeasurement_Legacy.Newtons => "N",
			UnitsOfMeasurement_Legacy.Pounds => "lbs",
			UnitsOfMeasurement_Legacy.Kilograms => "kgs",
			UnitsOfMeasurement_Legacy.Pascal => "Pa",
			UnitsOfMeasurement_Legacy.Millibar => "mbar",
			UnitsOfMeasurement_Legacy.MmHg => "mmHg",
			UnitsOfMeasurement_Legacy.MmH2O => "mmH2O",
			UnitsOfMeasurement_Legacy.Joules => "J",
			UnitsOfMeasurement_Legacy.Milliseconds => "ms",
			_ => string.Empty,
		};
	}
}
