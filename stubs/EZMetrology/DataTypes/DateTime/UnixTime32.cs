// Stand-in for the maker's library (EZMetrology): a point in time stored as a 32-bit count of seconds since
// 1970-01-01 UTC, written from the program's callers. It converts as IConvertible to its local date and time
// (Convert.ToDateTime) and to its text; other conversions throw InvalidCastException.
namespace EZMetrology.DataTypes.DateTime
{
	public readonly struct UnixTime32 : IEquatable<UnixTime32>, IConvertible
	{
		public int Seconds { get; }

		public UnixTime32(int seconds) { Seconds = seconds; }

		public static explicit operator UnixTime32(DateTimeOffset value) => new UnixTime32(checked((int)value.ToUnixTimeSeconds()));
		public static implicit operator DateTimeOffset(UnixTime32 value) => DateTimeOffset.FromUnixTimeSeconds(value.Seconds);
		public static explicit operator UnixTime32(System.DateTime value) => (UnixTime32)new DateTimeOffset(value);
		public static explicit operator System.DateTime(UnixTime32 value) => ((DateTimeOffset)value).UtcDateTime;

		public bool Equals(UnixTime32 other) => Seconds == other.Seconds;
		public override bool Equals(object obj) => obj is UnixTime32 other && Equals(other);
		public override int GetHashCode() => Seconds;
		public static bool operator ==(UnixTime32 a, UnixTime32 b) => a.Seconds == b.Seconds;
		public static bool operator !=(UnixTime32 a, UnixTime32 b) => a.Seconds != b.Seconds;
		public override string ToString() => ((DateTimeOffset)this).ToString("u");

		public TypeCode GetTypeCode() => TypeCode.Object;
		public System.DateTime ToDateTime(IFormatProvider provider) => ((DateTimeOffset)this).LocalDateTime;
		public string ToString(IFormatProvider provider) => ToString();
		public object ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(UnixTime32) || conversionType == typeof(object)) return this;
			if (conversionType == typeof(System.DateTime)) return ToDateTime(provider);
			if (conversionType == typeof(DateTimeOffset)) return (DateTimeOffset)this;
			if (conversionType == typeof(string)) return ToString();
			throw NoConversion(conversionType.Name);
		}
		private static InvalidCastException NoConversion(string type) => new InvalidCastException($"A UnixTime32 does not convert to {type}.");
		public bool ToBoolean(IFormatProvider provider) => throw NoConversion(nameof(Boolean));
		public char ToChar(IFormatProvider provider) => throw NoConversion(nameof(Char));
		public sbyte ToSByte(IFormatProvider provider) => throw NoConversion(nameof(SByte));
		public byte ToByte(IFormatProvider provider) => throw NoConversion(nameof(Byte));
		public short ToInt16(IFormatProvider provider) => throw NoConversion(nameof(Int16));
		public ushort ToUInt16(IFormatProvider provider) => throw NoConversion(nameof(UInt16));
		public int ToInt32(IFormatProvider provider) => throw NoConversion(nameof(Int32));
		public uint ToUInt32(IFormatProvider provider) => throw NoConversion(nameof(UInt32));
		public long ToInt64(IFormatProvider provider) => throw NoConversion(nameof(Int64));
		public ulong ToUInt64(IFormatProvider provider) => throw NoConversion(nameof(UInt64));
		public float ToSingle(IFormatProvider provider) => throw NoConversion(nameof(Single));
		public double ToDouble(IFormatProvider provider) => throw NoConversion(nameof(Double));
		public decimal ToDecimal(IFormatProvider provider) => throw NoConversion(nameof(Decimal));
	}
}
