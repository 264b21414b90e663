// Stand-in for the maker's library (EZMetrology): task helpers. A result task mirrors a task's outcome as a
// Task<VoidTaskResult>; a hot task is a promise that mirrors a task (which may not have started yet) without exposing it.
namespace EZMetrology.Tasks
{
	/// <summary>The result of a task that has none.</summary>
	public readonly struct VoidTaskResult
	{
	}

	public static class TaskExtensions
	{
		/// <summary>A task that completes, faults or is cancelled as <paramref name="task"/> does.</summary>
		public static Task<VoidTaskResult> AsResultTask(this Task task)
		{
			if (task == null) throw new ArgumentNullException(nameof(task));
			if (task is Task<VoidTaskResult> resultTask) return resultTask;
			var source = new TaskCompletionSource<VoidTaskResult>(TaskCreationOptions.RunContinuationsAsynchronously);
			task.ContinueWith(t => SetFrom(source, t, default), CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			return source.Task;
		}

		/// <summary>A promise of <paramref name="task"/>'s result; it does not start the task.</summary>
		public static Task<TResult> AsHotTask<TResult>(this Task<TResult> task)
		{
			if (task == null) throw new ArgumentNullException(nameof(task));
			var source = new TaskCompletionSource<TResult>(TaskCreationOptions.RunContinuationsAsynchronously);
			task.ContinueWith(t => SetFrom(source, t, t.Status == TaskStatus.RanToCompletion ? t.Result : default),
				CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			return source.Task;
		}

		/// <summary>Gives <paramref name="source"/> the outcome of <paramref name="task"/> when it ends.</summary>
		public static void ForwardResult<TResult>(this Task<TResult> task, TaskCompletionSource<TResult> source)
		{
			if (task == null) throw new ArgumentNullException(nameof(task));
			if (source == null) throw new ArgumentNullException(nameof(source));
			task.ContinueWith(t => SetFrom(source, t, t.Status == TaskStatus.RanToCompletion ? t.Result : default),
				CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}

		static void SetFrom<TResult>(TaskCompletionSource<TResult> source, Task task, TResult result)
		{
			if (task.IsFaulted) source.TrySetException(task.Exception.InnerExceptions);
			else if (task.IsCanceled) source.TrySetCanceled();
			else source.TrySetResult(result);
		}
	}
}
