// Stand-in for the maker's library (EZMetrology): reads a boxed setting value as a number or a date.
using EZMetrology.DataTypes.DateTime;

namespace EZMetrology.Extensions
{
	public static class ObjectExtensions
	{
		/// <summary>The value as a double, or null when it is not a number.</summary>
		public static double? TryConvertToDouble(this object value) =>
			EZMetrology.Utils.ConversionUtility.TryConvertToDouble(value, out double result) ? result : (double?)null;

		/// <summary>The value as a local date and time, or null when it is no date.</summary>
		public static DateTime? TryConvertToDateTime(this object value)
		{
			switch (value)
			{
				case DateTime dateTime: return dateTime;
				case DateTimeOffset offset: return offset.LocalDateTime;
				case UnixTime32 unixTime: return unixTime.ToDateTime(null);
				case string text when DateTime.TryParse(text, out var parsed): return parsed;
				default: return null;
			}
		}
	}
}
