// Stand-in for the maker's library (EZMetrology): the stored type behind each DataType, written from the program's callers.
using EZMetrology.DataTypes.Enum;

namespace EZMetrology.Enums
{
	public static class DataTypeEnum
	{
		/// <summary>The .NET type a setting of this data type holds.</summary>
		public static Type ToType(this DataType dataType)
		{
			switch (dataType)
			{
				case DataType.String:
				case DataType.EzString:
				case DataType._ASCIITYPE:
					return typeof(string);
				case DataType.Array_Character:
					return typeof(char[]);
				case DataType.Bool:
					return typeof(bool);
				case DataType.Byte:
				case DataType.Value_8bit:
				case DataType._UINT8TYPE:
				case DataType.DB_Number_UInt8:
					return typeof(byte);
				case DataType.UInt16:
				case DataType._UINT16TYPE:
				case DataType.DB_Number_UInt16:
				case DataType.Value_16bit_FactoryUE:
					return typeof(ushort);
				case DataType.UInt32:
				case DataType.Uinteger:
				case DataType.DB_Number_UInt32:
				case DataType.BitFlag32:
				case DataType.Lite_Timer:
					return typeof(uint);
				case DataType.Int32:
				case DataType.Integer:
					return typeof(int);
				case DataType.Float:
				case DataType.Single:
					return typeof(float);
				case DataType.Decimal:
					return typeof(decimal);
				case DataType.ENUMERATION16:
					return typeof(UEnum16);
				case DataType.SEnum16:
					return typeof(Enum16);
				case DataType.UEnum32:
				case DataType.ENUM32:
					return typeof(UEnum32);
				case DataType.SemicolonSeparatedBytes:
					return typeof(byte[]);
				case DataType.UnixTime32:
					return typeof(DataTypes.DateTime.UnixTime32);
				case DataType.Float2DArray:
					return typeof(float[,]);
				case DataType.UEnum8_2DArray:
					return typeof(UEnum8[,]);
				case DataType.Enum:
				case DataType.Enumeration:
				case DataType._ENUMTYPE:
				case DataType.DB_Enum:
				case DataType.UEnum8:
				case DataType.ENUM8:
				case DataType._NEXTGENALLOWABLEMODES:
				case DataType.OperationMode:
				case DataType.ManualRecordMode:
				case DataType.EnergyUnit:
				case DataType.SystemAcceleratorUnits:
				case DataType.SoftwareManager_MeasurementMessageMode:
				case DataType.AssetTracking_DoorEnum:
				case DataType.EZMetrologySpecialBits:
				case DataType.CanPackBasedonparvalue:
					return typeof(UEnum8);
				default:
					throw new ArgumentOutOfRangeException(nameof(dataType), dataType, null);
			}
		}
	}
}
