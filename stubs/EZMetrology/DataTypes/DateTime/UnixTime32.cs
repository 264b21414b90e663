// Stand-in for the maker's library (EZMetrology): a point in time stored as a 32-bit count of seconds since
// 1970-01-01 UTC, written from the program's callers.
namespace EZMetrology.DataTypes.DateTime
{
	public readonly struct UnixTime32 : IEquatable<UnixTime32>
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
	}
}
