// Stand-in for the maker's library (EZMetrology): runs an asynchronous job one run at a time. A Schedule while a run is
// going asks for one more run after it; further Schedules until then ask for nothing more.
namespace EZMetrology.EZAnything.Extensions
{
	public class SerialTask
	{
		private readonly Func<Task> _job;
		private readonly object _gate = new object();
		private Task _running = Task.CompletedTask;
		private bool _pending;

		public SerialTask(Func<Task> job)
		{
			_job = job ?? throw new ArgumentNullException(nameof(job));
		}

		/// <summary>Runs the job now, or once more after the current run; the task completes when that run ends.</summary>
		public Task Schedule()
		{
			lock (_gate)
			{
				if (_running.IsCompleted)
					return _running = _job();
				if (_pending)
					return _running;
				_pending = true;
				return _running = _running.ContinueWith(_ =>
				{
					lock (_gate) _pending = false;
					return _job();
				}, TaskScheduler.Default).Unwrap();
			}
		}
	}
}
