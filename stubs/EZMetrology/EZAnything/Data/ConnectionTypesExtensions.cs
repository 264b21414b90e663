// Stand-in for the maker's library (EZMetrology): set operations on connection type flags.
namespace EZMetrology.EZAnything.Data
{
	public static class ConnectionTypesExtensions
	{
		/// <summary>These connection types less <paramref name="removed"/>.</summary>
		public static ConnectionTypes Without(this ConnectionTypes types, ConnectionTypes removed) => types & ~removed;
	}
}
