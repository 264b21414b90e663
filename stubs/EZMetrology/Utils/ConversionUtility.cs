// Stand-in for the maker's library (EZMetrology): reads a boxed value as a number.
using System.Globalization;

namespace EZMetrology.Utils
{
	public static class ConversionUtility
	{
		/// <summary>True with the value as a double when it is a number (or text or an enumeration value that is one).</summary>
		public static bool TryConvertToDouble(object value, out double result)
		{
			switch (value)
			{
				case null:
					result = 0;
					return false;
				case string text:
					return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out result)
						|| double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
				case Enum enumValue:
					result = Convert.ToDouble(Convert.ChangeType(enumValue, Enum.GetUnderlyingType(enumValue.GetType()), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
					return true;
				case IConvertible convertible when convertible.GetTypeCode() != TypeCode.DateTime && convertible.GetTypeCode() != TypeCode.Boolean:
					try
					{
						result = convertible.ToDouble(CultureInfo.InvariantCulture);
						return true;
					}
					catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
					{
						result = 0;
						return false;
					}
				default:
					result = 0;
					return false;
			}
		}
	}
}
