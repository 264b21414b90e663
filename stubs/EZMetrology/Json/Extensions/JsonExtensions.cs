// Stand-in for the maker's library (EZMetrology): JSON text helpers.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EZMetrology.Json.Extensions
{
	public static class JsonExtensions
	{
		/// <summary>The token as indented JSON text.</summary>
		public static string ToPrettyString(this JToken token) => token?.ToString(Formatting.Indented);
	}
}
