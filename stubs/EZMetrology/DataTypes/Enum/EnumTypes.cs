// Stand-in for the maker's library (EZMetrology): the enumeration value types a setting stores. Each is an enumeration of
// fixed width without named values, as the program casts enumeration values to them and reads them back with Enum.ToObject.
namespace EZMetrology.DataTypes.Enum
{
	public enum UEnum8 : byte { }

	public enum Enum8 : sbyte { }

	public enum UEnum16 : ushort { }

	public enum Enum16 : short { }

	public enum UEnum32 : uint { }

	public enum Enum32 : int { }

	public enum UEnum64 : ulong { }

	public enum Enum64 : long { }
}
