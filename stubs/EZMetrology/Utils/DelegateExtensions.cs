// Stand-in for the maker's library (EZMetrology): runs every handler of an asynchronous event.
namespace EZMetrology.Utils
{
	public static class DelegateExtensions
	{
		/// <summary>Invokes each handler of <paramref name="handlers"/> through <paramref name="invoke"/> and completes when all
		/// their tasks have; a handler that throws does not keep the others from running. No handlers: a completed task.</summary>
		public static Task SafeInvokeAsync<TDelegate>(this TDelegate handlers, Func<TDelegate, Task> invoke) where TDelegate : Delegate
		{
			if (invoke == null) throw new ArgumentNullException(nameof(invoke));
			if (handlers == null) return Task.CompletedTask;
			var tasks = new List<Task>();
			foreach (TDelegate handler in handlers.GetInvocationList())
			{
				try
				{
					tasks.Add(invoke(handler) ?? Task.CompletedTask);
				}
				catch (Exception e)
				{
					tasks.Add(Task.FromException(e));
				}
			}
			return Task.WhenAll(tasks);
		}
	}
}
