// Stand-in for the maker's library (EZMetrology): runs an asynchronous job one run at a time. Schedule starts a run, or,
// while one is running, asks for one more run after it (several requests in that time make one run).
namespace EZMetrology.EZAnything.Extensions
{
	public class SerialTask
	{
		readonly Func<Task> _job;
		readonly object _lock = new object();
		Task _running = Task.CompletedTask;
		bool _pending;

		public SerialTask(Func<Task> job)
		{
			_job = job ?? throw new ArgumentNullException(nameof(job));
		}

		/// <summary>Schedules a run; the task completes when that run has.</summary>
		public Task Schedule()
		{
			lock (_lock)
			{
				if (_pending) return _running;
				_pending = true;
				_running = _running.ContinueWith(_ => RunAsync(), CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default).Unwrap();
				return _running;
			}
		}

		async Task RunAsync()
		{
			lock (_lock) _pending = false;
			await _job().ConfigureAwait(false);
		}
	}
}
