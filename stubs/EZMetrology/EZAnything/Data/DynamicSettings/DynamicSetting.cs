// Stand-in for the maker's library (EZMetrology): a device setting, its description plus the value written to it.
using EZMetrology.EZAnything.Data.DynamicSettings.Persistence;

namespace EZMetrology.EZAnything.Data.DynamicSettings
{
	public class DynamicSetting : DynamicSettingInfo
	{
		private object _value;

		/// <summary>A setting described by <paramref name="info"/> holding its default value.</summary>
		public DynamicSetting(DynamicSettingInfo info) : this(info, new DataTypeValue(info.DataType, info.Default))
		{
		}

		/// <summary>A setting described by <paramref name="info"/> holding <paramref name="value"/>.</summary>
		public DynamicSetting(DynamicSettingInfo info, DataTypeValue value) : base(info.UniqueKey, info.Name, value.DataType, info.Default)
		{
			_value = value.Value;
		}

		public object Value
		{
			get => _value;
			set
			{
				var converted = DataTypeValue.Convert(DataType, value);
				if (EqualsByValue(_value, converted)) return;
				var old = _value;
				_value = converted;
				ValueChanged?.Invoke(this, new ValueChangedEventArgs(old, converted));
			}
		}

		public event EventHandler<ValueChangedEventArgs> ValueChanged;

		public DataTypeValue AsDataTypeValue() => new DataTypeValue(DataType, _value);

		public DynamicSetting Clone() => new DynamicSetting(this, AsDataTypeValue());

		/// <summary>Compares two setting values by content (arrays element by element).</summary>
		public static bool EqualsByValue(object a, object b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (a == null || b == null) return false;
			if (a is Array arrayA && b is Array arrayB)
			{
				if (arrayA.Rank != arrayB.Rank || arrayA.Length != arrayB.Length) return false;
				for (int d = 0; d < arrayA.Rank; d++)
					if (arrayA.GetLength(d) != arrayB.GetLength(d)) return false;
				var itemsB = arrayB.Cast<object>().GetEnumerator();
				foreach (var item in arrayA)
				{
					itemsB.MoveNext();
					if (!EqualsByValue(item, itemsB.Current)) return false;
				}
				return true;
			}
			return a.Equals(b);
		}

		public override string ToString() => $"{UniqueKey}: {Value}";

		public class ValueChangedEventArgs : EventArgs
		{
			public object OldValue { get; }
			public object NewValue { get; }

			public ValueChangedEventArgs(object oldValue, object newValue)
			{
				OldValue = oldValue;
				NewValue = newValue;
			}
		}
	}
}
