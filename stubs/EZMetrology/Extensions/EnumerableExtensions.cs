// Stand-in for the maker's library (EZMetrology): sequence helpers the program calls.
namespace EZMetrology.Extensions
{
	public static class EnumerableExtensions
	{
		/// <summary>Calls <paramref name="action"/> for each item, in order.</summary>
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			if (source == null) throw new ArgumentNullException(nameof(source));
			if (action == null) throw new ArgumentNullException(nameof(action));
			foreach (var item in source) action(item);
		}

		/// <summary>The arithmetic mean of the selected values (NaN for none).</summary>
		public static double Mean<T>(this IEnumerable<T> source, Func<T, double> selector)
		{
			var values = source.Select(selector).ToArray();
			return values.Length == 0 ? double.NaN : values.Average();
		}

		/// <summary>The median of the selected values: the middle one, or the mean of the two middle ones (NaN for none).</summary>
		public static double Median<T>(this IEnumerable<T> source, Func<T, double> selector)
		{
			var values = source.Select(selector).OrderBy(v => v).ToArray();
			if (values.Length == 0) return double.NaN;
			int middle = values.Length / 2;
			return values.Length % 2 == 1 ? values[middle] : (values[middle - 1] + values[middle]) / 2.0;
		}

		/// <summary>The <paramref name="count"/> items of the array from <paramref name="offset"/> on.</summary>
		public static ArraySegment<T> Segment<T>(this T[] array, int offset, int count) => new ArraySegment<T>(array, offset, count);

		/// <summary>Windows of up to <paramref name="count"/> items, each starting <paramref name="step"/> items after the
		/// one before; the last windows are shorter where the sequence runs out.</summary>
		public static IEnumerable<T[]> Chunk<T>(this IEnumerable<T> source, int count, int step)
		{
			if (count <= 0) throw new ArgumentOutOfRangeException(nameof(count));
			if (step <= 0) throw new ArgumentOutOfRangeException(nameof(step));
			var items = source.ToArray();
			for (int start = 0; start < items.Length; start += step)
				yield return items.Skip(start).Take(count).ToArray();
		}
	}
}
