// Stand-in for the maker's library (EZMetrology): text value types a setting stores, written from the program's callers.
namespace EZMetrology.DataTypes.String
{
	/// <summary>One ASCII character.</summary>
	public readonly struct CharASCII
	{
		public byte Value { get; }
		public CharASCII(byte value) { Value = value; }
		public override string ToString() => ((char)Value).ToString();
	}

	/// <summary>ASCII text that a device stores ending in a zero byte.</summary>
	public sealed class NullTerminatedStringASCII
	{
		public string Value { get; }
		public NullTerminatedStringASCII(string value) { Value = value ?? string.Empty; }
		public override string ToString() => Value;
	}
}
