// Stand-in for the maker's library (EZMetrology): small generic helpers.
namespace EZMetrology.Extensions
{
	public static class Generic
	{
		/// <summary>A sequence holding just <paramref name="item"/>.</summary>
		public static IEnumerable<T> Yield<T>(this T item)
		{
			yield return item;
		}
	}
}
