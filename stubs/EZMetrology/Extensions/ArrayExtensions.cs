// Stand-in for the maker's library (EZMetrology): helpers for arrays of any rank.
namespace EZMetrology.Extensions
{
	public static class ArrayExtensions
	{
		/// <summary>The length of each dimension.</summary>
		public static int[] GetLengths(this Array array)
		{
			if (array == null) throw new ArgumentNullException(nameof(array));
			return Enumerable.Range(0, array.Rank).Select(array.GetLength).ToArray();
		}

		/// <summary>True when <paramref name="indices"/> name an element of the array.</summary>
		public static bool InBounds(this Array array, int[] indices)
		{
			if (array == null) throw new ArgumentNullException(nameof(array));
			if (indices == null || indices.Length != array.Rank) return false;
			for (int d = 0; d < indices.Length; d++)
			{
				if (indices[d] < array.GetLowerBound(d) || indices[d] > array.GetUpperBound(d)) return false;
			}
			return true;
		}

		/// <summary>Calls <paramref name="action"/> with the indices of every element, the last index running fastest; each
		/// call gets its own index array.</summary>
		public static void ForEachRowMajor(this Array array, Action<int[]> action)
		{
			if (array == null) throw new ArgumentNullException(nameof(array));
			if (action == null) throw new ArgumentNullException(nameof(action));
			if (array.Length == 0) return;
			var lengths = array.GetLengths();
			var indices = new int[array.Rank];
			while (true)
			{
				action((int[])indices.Clone());
				int d = indices.Length - 1;
				while (d >= 0 && ++indices[d] == lengths[d])
				{
					indices[d] = 0;
					d--;
				}
				if (d < 0) return;
			}
		}

		/// <summary>Calls <paramref name="action"/> with the indices of every element, in the order the array enumerates its
		/// elements; each call gets its own index array, which the action may change.</summary>
		public static void ForEach(this Array array, Action<int[]> action) => array.ForEachRowMajor(action);

		/// <summary>A new array of the same element type with dimension <paramref name="dimension"/> given
		/// <paramref name="length"/>; elements within both shapes are copied, added ones keep their default.</summary>
		public static Array Resize(this Array array, int dimension, int length)
		{
			if (array == null) throw new ArgumentNullException(nameof(array));
			if (dimension < 0 || dimension >= array.Rank) throw new ArgumentOutOfRangeException(nameof(dimension));
			if (length < 0) throw new ArgumentOutOfRangeException(nameof(length));
			var lengths = array.GetLengths();
			lengths[dimension] = length;
			var result = Array.CreateInstance(array.GetType().GetElementType(), lengths);
			array.ForEachRowMajor(indices =>
			{
				if (indices[dimension] < length) result.SetValue(array.GetValue(indices), indices);
			});
			return result;
		}

		/// <summary>A new array of the same shape with elements of <paramref name="elementType"/>, each the converted element.</summary>
		public static Array ConvertAll(this Array array, Type elementType, Func<object, object> converter)
		{
			if (array == null) throw new ArgumentNullException(nameof(array));
			if (converter == null) throw new ArgumentNullException(nameof(converter));
			var result = Array.CreateInstance(elementType, array.GetLengths());
			array.ForEachRowMajor(indices => result.SetValue(converter(array.GetValue(indices)), indices));
			return result;
		}
	}
}
