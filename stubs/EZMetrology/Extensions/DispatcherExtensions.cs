// Stand-in for the maker's library (EZMetrology): runs an action on a dispatcher's thread, at once when already on it.
using System.Windows.Threading;

namespace EZMetrology.Extensions
{
	public static class DispatcherExtensions
	{
		/// <summary>Invokes <paramref name="action"/> now when called on the dispatcher's thread, else queues it there.</summary>
		public static void InvokeOrBegin(this Dispatcher dispatcher, Action action)
		{
			if (dispatcher == null) throw new ArgumentNullException(nameof(dispatcher));
			if (action == null) throw new ArgumentNullException(nameof(action));
			if (dispatcher.CheckAccess()) action();
			else dispatcher.BeginInvoke(action);
		}
	}
}
