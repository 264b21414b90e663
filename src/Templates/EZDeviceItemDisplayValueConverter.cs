/*
 * Formats a device reading for display from a multi-binding of three values: the selected unit,
 * the device type and the raw reading. The reading is parsed as a double and converted into the
 * chosen unit by the Converter helper that matches the device type. It is then printed with a
 * number of decimals chosen from the unit's abbreviation. The binding parameters "Two" and "Three"
 * change the result. Input of any other shape gives an empty string.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;

namespace MyPod.Templates
{
	public class EZDeviceItemDisplayValueConverter : IMultiValueConverter
	{
		public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
		{
			// Requires exactly three values, with the first two of exactly these runtime types.
			// Anything else falls through to the empty string.
			if (values != null	&&	values.Count() == 3 &&
				values[0].GetType() == typeof(UnitsOfMeasurement_Legacy) &&
				values[1].GetType() == typeof(DeviceType) )
			{
				UnitsOfMeasurement_Legacy u = (UnitsOfMeasurement_Legacy)values[0];
				DeviceType deviceType = (DeviceType)values[1];
				string unitAbbreviation = EZMetrology.EZAnything.Utils.Utility.GetUnitAbbreviation( u );
				// A reading that does not parse leaves deviceValue at 0, so it is shown as zero
				// rather than hidden.
				Double.TryParse(values[ 2 ].ToString(), out double deviceValue);

				if (parameter != null)
				{
					// With parameter "Three", a pressure reading still goes through the pressure
					// conversion below, but it is labelled ms and formatted with no decimals.
					if (parameter.ToString() == "Three")
					{
						if (deviceType == DeviceType.EZPressure)
						{
							unitAbbreviation = "ms";
						}
					}
				}

				// Convert to specific units
				if (deviceType == DeviceType.EZPressure)
				{
					// Device types other than the three handled here keep the parsed value
					// unconverted.
					deviceValue = Converter.ConvertPressureUnits( deviceValue, u );
				}
				else if (deviceType == DeviceType.EZ)
				{
					deviceValue = Converter.ConvertLinearSpeedUnits( deviceValue, u );
				}
				else if (deviceType == DeviceType.EZAngle)
				{
					// For parameters "Two" and "Three", angle readings return null instead of a
					// formatted string.
					if (parameter != null)
					{
						if (parameter.ToString() == "Two" ||
							parameter.ToString() == "Three")
						{
							return null;
						}
					}

					deviceValue = Converter.ConvertAngularSpeedUnits( deviceValue, u );
				}

				// Format the output
				if (unitAbbreviation == "J")
				{
					// Interpolation formats with the thread's current culture, not the culture
					// argument. Under en-US, 1234.567 in J gives "1,234.57 J".
					return $"{deviceValue:n2} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "deg")
				{
					return $"{deviceValue:n1} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "deg/s")
				{
					return $"{deviceValue:n1} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "ms")
				{
					// n0 rounds to a whole number, so 12.6 becomes "13 ms".
					return $"{deviceValue:n0} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "mm/s")
				{
					return $"{deviceValue:n0} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "ft/s")
				{
					return $"{deviceValue:n3} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "m/s")
				{
					return $"{deviceValue:n3} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "N")
				{
					return $"{deviceValue:n0} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "lbs")
				{
					return $"{deviceValue:n2} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "kgs")
				{
					return $"{deviceValue:n2} {unitAbbreviation}";
				}
				else if( unitAbbreviation == "Pa" )
				{
					return $"{deviceValue:n0} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "mbar")
				{
					return $"{deviceValue:n2} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "mmHg")
				{
					return $"{deviceValue:n2} {unitAbbreviation}";
				}
				else if (unitAbbreviation == "mmH2O")
				{
					return $"{deviceValue:n1} {unitAbbreviation}";
				}
				else
					return $"{deviceValue:n2} {unitAbbreviation}";
			}

			return string.Empty;
		}

		public object[] ConvertBack(
			Object value,
			Type[] targetTypes,
			Object parameter,
			System.Globalization.CultureInfo culture )
		{
			// Returns null, so bindings through this converter carry values only toward the
			// target.
			return null;
		}
	}
}
