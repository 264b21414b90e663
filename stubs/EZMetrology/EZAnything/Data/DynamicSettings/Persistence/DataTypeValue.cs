// Stand-in for the maker's library (EZMetrology): a setting value with its data type, and its text form for files.
using System.Globalization;
using System.Reflection;
using EZMetrology.Enums;

namespace EZMetrology.EZAnything.Data.DynamicSettings.Persistence
{
	public class DataTypeValue
	{
		/// <summary>The value with the first data type whose CLR type is the value's type.</summary>
		public DataTypeValue(object value) : this(DataTypeOf(value), value)
		{
		}

		public DataTypeValue(DataType dataType, object value)
		{
			DataType = dataType;
			Value = Convert(dataType, value);
		}

		public DataType DataType { get; }
		public object Value { get; }

		public override string ToString() => ToText(Value);

		public static DataType DataTypeOf(object value)
		{
			if (value == null) throw new ArgumentNullException(nameof(value));
			var type = value.GetType();
			foreach (DataType dataType in Enum.GetValues(typeof(DataType)))
			{
				Type clrType;
				try { clrType = dataType.ToType(); }
				catch (Exception) { continue; }
				if (clrType == type) return dataType;
			}
			throw new ArgumentException($"No data type holds {type}.", nameof(value));
		}

		/// <summary>The value as the CLR type of <paramref name="dataType"/> (arrays keep their rank).</summary>
		public static object Convert(DataType dataType, object value)
		{
			if (value == null) return null;
			Type type;
			try { type = dataType.ToType(); }
			catch (Exception) { return value; }
			return ConvertTo(type, value);
		}

		private static object ConvertTo(Type type, object value)
		{
			if (type == null || type.IsInstanceOfType(value)) return value;
			if (value is Array array && type.IsArray)
			{
				var lengths = Enumerable.Range(0, array.Rank).Select(array.GetLength).ToArray();
				var result = Array.CreateInstance(type.GetElementType(), lengths);
				var index = new int[array.Rank];
				foreach (var item in array)
				{
					result.SetValue(ConvertTo(type.GetElementType(), item), index);
					for (int d = array.Rank - 1; d >= 0; d--)
					{
						if (++index[d] < lengths[d]) break;
						index[d] = 0;
					}
				}
				return result;
			}
			if (type.IsEnum)
				return value is string text ? Enum.Parse(type, text) : Enum.ToObject(type, value is Enum ? System.Convert.ToInt64(value) : value);
			if (Type.GetTypeCode(type) != TypeCode.Object && value is IConvertible)
				return System.Convert.ChangeType(value is Enum ? System.Convert.ToInt64(value) : value, type, CultureInfo.InvariantCulture);
			// A value type of the library (UEnum8, UnixTime32...): through its conversion operators.
			foreach (var op in Operators(type))
			{
				var parameter = op.GetParameters()[0].ParameterType;
				if (parameter.IsInstanceOfType(value))
					return op.Invoke(null, new[] { value });
			}
			foreach (var op in Operators(type))
			{
				var parameter = op.GetParameters()[0].ParameterType;
				if (Type.GetTypeCode(parameter) == TypeCode.Object || !(value is IConvertible)) continue;
				try
				{
					return op.Invoke(null, new[] { System.Convert.ChangeType(value is Enum ? System.Convert.ToInt64(value) : value, parameter, CultureInfo.InvariantCulture) });
				}
				catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is TargetInvocationException)
				{
				}
			}
			throw new InvalidCastException($"A {value.GetType()} is not a {type}.");
		}

		/// <summary>The conversion operators of <paramref name="type"/> that make one from a single value.</summary>
		private static IEnumerable<MethodInfo> Operators(Type type) => type.GetMethods(BindingFlags.Public | BindingFlags.Static)
			.Where(m => (m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == type && m.GetParameters().Length == 1);

		#region text form

		/// <summary>The value as invariant text; array items are separated by ';' and rows of a two-dimensional array by '|'.</summary>
		public static string ToText(object value)
		{
			switch (value)
			{
				case null:
					return string.Empty;
				case Array array when array.Rank == 2:
					return string.Join("|", Enumerable.Range(0, array.GetLength(0))
						.Select(r => string.Join(";", Enumerable.Range(0, array.GetLength(1)).Select(c => ToText(array.GetValue(r, c))))));
				case Array array:
					return string.Join(";", array.Cast<object>().Select(ToText));
				case DateTime dateTime:
					return dateTime.ToString("o", CultureInfo.InvariantCulture);
				case DateTimeOffset dateTimeOffset:
					return dateTimeOffset.ToString("o", CultureInfo.InvariantCulture);
				case IFormattable formattable:
					return formattable.ToString(null, CultureInfo.InvariantCulture);
				default:
					return value.ToString();
			}
		}

		/// <summary>Reads text written by <see cref="ToText"/> as the CLR type of <paramref name="dataType"/>.</summary>
		public static object FromText(DataType dataType, string text) => FromText(dataType.ToType(), text);

		public static object FromText(Type type, string text)
		{
			if (type.IsArray)
			{
				var elementType = type.GetElementType();
				if (type.GetArrayRank() == 2)
				{
					var rows = text.Length == 0 ? new string[0][] : text.Split('|').Select(r => r.Split(';')).ToArray();
					var result = Array.CreateInstance(elementType, rows.Length, rows.Length == 0 ? 0 : rows[0].Length);
					for (int r = 0; r < rows.Length; r++)
						for (int c = 0; c < rows[r].Length; c++)
							result.SetValue(FromText(elementType, rows[r][c]), r, c);
					return result;
				}
				var items = text.Length == 0 ? new string[0] : text.Split(';');
				var list = Array.CreateInstance(elementType, items.Length);
				for (int i = 0; i < items.Length; i++)
					list.SetValue(FromText(elementType, items[i]), i);
				return list;
			}
			if (type == typeof(string)) return text;
			if (type.IsEnum) return Enum.Parse(type, text);
			if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			if (type == typeof(DateTimeOffset)) return DateTimeOffset.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			if (Type.GetTypeCode(type) != TypeCode.Object) return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			var parse = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string), typeof(IFormatProvider) }, null);
			if (parse != null) return parse.Invoke(null, new object[] { text, CultureInfo.InvariantCulture });
			parse = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
			if (parse != null) return parse.Invoke(null, new object[] { text });
			// A value type of the library: read what one of its conversion operators takes, then convert.
			foreach (var op in Operators(type))
			{
				var parameter = op.GetParameters()[0].ParameterType;
				if (parameter == typeof(string) || parameter.IsAbstract || Type.GetTypeCode(parameter) == TypeCode.Object && parameter != typeof(DateTimeOffset)) continue;
				try
				{
					return op.Invoke(null, new[] { FromText(parameter, text) });
				}
				catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is TargetInvocationException || ex is ArgumentException)
				{
				}
			}
			throw new NotSupportedException($"Cannot read a {type} from text.");
		}

		#endregion
	}
}
