// Stand-in for the maker's library (EZMetrology): the enumeration value types a setting stores, each a plain integer of
// fixed width, written from the program's callers.
namespace EZMetrology.DataTypes.Enum
{
	public readonly struct UEnum8 : IEquatable<UEnum8>, IConvertible
	{
		public byte Value { get; }
		public UEnum8(byte value) { Value = value; }
		public static explicit operator UEnum8(System.Enum value) => new UEnum8(System.Convert.ToByte(value));
		public static implicit operator UEnum8(byte value) => new UEnum8(value);
		public static explicit operator UEnum8(int value) => new UEnum8(checked((byte)value));
		public static implicit operator byte(UEnum8 value) => value.Value;
		public static implicit operator int(UEnum8 value) => value.Value;
		public bool Equals(UEnum8 other) => Value == other.Value;
		public override bool Equals(object obj) => obj is UEnum8 other && Equals(other);
		public override int GetHashCode() => Value.GetHashCode();
		public static bool operator ==(UEnum8 a, UEnum8 b) => a.Value == b.Value;
		public static bool operator !=(UEnum8 a, UEnum8 b) => a.Value != b.Value;
		public override string ToString() => Value.ToString();
		TypeCode IConvertible.GetTypeCode() => TypeCode.Byte;
		bool IConvertible.ToBoolean(IFormatProvider p) => Value != 0;
		byte IConvertible.ToByte(IFormatProvider p) => Value;
		char IConvertible.ToChar(IFormatProvider p) => (char)Value;
		System.DateTime IConvertible.ToDateTime(IFormatProvider p) => throw new InvalidCastException();
		decimal IConvertible.ToDecimal(IFormatProvider p) => Value;
		double IConvertible.ToDouble(IFormatProvider p) => Value;
		short IConvertible.ToInt16(IFormatProvider p) => Value;
		int IConvertible.ToInt32(IFormatProvider p) => Value;
		long IConvertible.ToInt64(IFormatProvider p) => Value;
		sbyte IConvertible.ToSByte(IFormatProvider p) => checked((sbyte)Value);
		float IConvertible.ToSingle(IFormatProvider p) => Value;
		string IConvertible.ToString(IFormatProvider p) => Value.ToString(p);
		object IConvertible.ToType(Type t, IFormatProvider p) => System.Convert.ChangeType(Value, t, p);
		ushort IConvertible.ToUInt16(IFormatProvider p) => Value;
		uint IConvertible.ToUInt32(IFormatProvider p) => Value;
		ulong IConvertible.ToUInt64(IFormatProvider p) => Value;
	}

	public readonly struct UEnum32 : IEquatable<UEnum32>, IConvertible
	{
		public uint Value { get; }
		public UEnum32(uint value) { Value = value; }
		public static explicit operator UEnum32(System.Enum value) => new UEnum32(System.Convert.ToUInt32(value));
		public static implicit operator UEnum32(uint value) => new UEnum32(value);
		public static explicit operator UEnum32(int value) => new UEnum32(checked((uint)value));
		public static implicit operator uint(UEnum32 value) => value.Value;
		public static explicit operator int(UEnum32 value) => checked((int)value.Value);
		public bool Equals(UEnum32 other) => Value == other.Value;
		public override bool Equals(object obj) => obj is UEnum32 other && Equals(other);
		public override int GetHashCode() => Value.GetHashCode();
		public static bool operator ==(UEnum32 a, UEnum32 b) => a.Value == b.Value;
		public static bool operator !=(UEnum32 a, UEnum32 b) => a.Value != b.Value;
		public override string ToString() => Value.ToString();
		TypeCode IConvertible.GetTypeCode() => TypeCode.UInt32;
		bool IConvertible.ToBoolean(IFormatProvider p) => Value != 0;
		byte IConvertible.ToByte(IFormatProvider p) => checked((byte)Value);
		char IConvertible.ToChar(IFormatProvider p) => checked((char)Value);
		System.DateTime IConvertible.ToDateTime(IFormatProvider p) => throw new InvalidCastException();
		decimal IConvertible.ToDecimal(IFormatProvider p) => Value;
		double IConvertible.ToDouble(IFormatProvider p) => Value;
		short IConvertible.ToInt16(IFormatProvider p) => checked((short)Value);
		int IConvertible.ToInt32(IFormatProvider p) => checked((int)Value);
		long IConvertible.ToInt64(IFormatProvider p) => Value;
		sbyte IConvertible.ToSByte(IFormatProvider p) => checked((sbyte)Value);
		float IConvertible.ToSingle(IFormatProvider p) => Value;
		string IConvertible.ToString(IFormatProvider p) => Value.ToString(p);
		object IConvertible.ToType(Type t, IFormatProvider p) => System.Convert.ChangeType(Value, t, p);
		ushort IConvertible.ToUInt16(IFormatProvider p) => checked((ushort)Value);
		uint IConvertible.ToUInt32(IFormatProvider p) => Value;
		ulong IConvertible.ToUInt64(IFormatProvider p) => Value;
	}

	/// <summary>A signed 8-bit enumeration value.</summary>
	public readonly struct Enum8
	{
		public sbyte Value { get; }
		public Enum8(sbyte value) { Value = value; }
		public override string ToString() => Value.ToString();
	}

	/// <summary>A signed 16-bit enumeration value.</summary>
	public readonly struct Enum16
	{
		public short Value { get; }
		public Enum16(short value) { Value = value; }
		public override string ToString() => Value.ToString();
	}

	/// <summary>An unsigned 16-bit enumeration value.</summary>
	public readonly struct UEnum16
	{
		public ushort Value { get; }
		public UEnum16(ushort value) { Value = value; }
		public override string ToString() => Value.ToString();
	}

	/// <summary>A signed 32-bit enumeration value.</summary>
	public readonly struct Enum32
	{
		public int Value { get; }
		public Enum32(int value) { Value = value; }
		public override string ToString() => Value.ToString();
	}

	/// <summary>A signed 64-bit enumeration value.</summary>
	public readonly struct Enum64
	{
		public long Value { get; }
		public Enum64(long value) { Value = value; }
		public override string ToString() => Value.ToString();
	}

	/// <summary>An unsigned 64-bit enumeration value.</summary>
	public readonly struct UEnum64
	{
		public ulong Value { get; }
		public UEnum64(ulong value) { Value = value; }
		public override string ToString() => Value.ToString();
	}
}
