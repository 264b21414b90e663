using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using EZMetrology.Extensions;
using EZMetrology.Tasks;
using EZMetrology.MVVM;

namespace MyPod.Model.Actors
{
    /// <summary>
    /// Runs work through a ConcurrentExclusiveSchedulerPair: writes run one at a time in call
    /// order, and reads run together between the writes queued before and after them.
    /// </summary>
    public abstract class ActorBase : BindableBase
    {
        private readonly ConcurrentExclusiveSchedulerPair _schedulerPair;
        /// <summary>
        /// Tail of the ordering chain. Each new write waits on it and each new read joins the read
        /// group hanging off it. It is replaced only through UpdateLastTask so concurrent callers
        /// never lose a link.
        /// </summary>
        private Task _lastTask = Task.CompletedTask;

        private Task _currentTask;

        /// <summary>
        /// Factory for scheduling write tasks, which are performed sequentially.
        /// </summary>
        protected TaskFactory WriteFactory { get; }

        /// <summary>
        /// Factory for scheduling read tasks, which can be interleaved with write tasks.
        /// </summary>
        protected TaskFactory ReadFactory { get; }

        /// <summary>
        /// Provides access to the most recent task, or an already completed task.
        /// </summary>
        public virtual Task CurrentTask
        {
            get => _currentTask;
            set
            {
                // A continuation is attached only once per distinct task, so setting the same task
                // again raises no events.
                if (ReferenceEquals(_currentTask, value)) return;
                _currentTask = value;
                // Raises the busy flags again once the task finishes, whatever its outcome. The
                // value must not be null, because ContinueWith is called on it.
                _currentTask.ContinueWith(
                    _ =>
                    {
                        OnPropertyChanged(nameof(IsCurrentTaskBusy));
                        OnPropertyChanged(nameof(IsBusy));
                    },
                    TaskContinuationOptions.ExecuteSynchronously);
                OnPropertyChanged(nameof(CurrentTask));
                OnPropertyChanged(nameof(IsCurrentTaskBusy));
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Gets <c>true</c> if the to-be-completed work of the current task is not already completed (faulted, cancelled or run to completion).
        /// </summary>
        public bool IsCurrentTaskBusy => !CurrentTask.IsCanceled && !CurrentTask.IsFaulted && !CurrentTask.IsCompleted;

        /// <summary>
        /// Gets <c>true</c> if this instance has a to-be-completed operation, or if the work it represents is not completed.
        /// </summary>
        public virtual bool IsBusy => IsCurrentTaskBusy;

        protected ActorBase()
            : this(new ConcurrentExclusiveSchedulerPair()) { }

        protected ActorBase(ConcurrentExclusiveSchedulerPair schedulerPair)
        {
            _schedulerPair = schedulerPair ?? throw new ArgumentNullException(nameof(schedulerPair));
            WriteFactory = new TaskFactory(
                CancellationToken.None,
                TaskCreationOptions.DenyChildAttach,
                TaskContinuationOptions.DenyChildAttach,
                _schedulerPair.ExclusiveScheduler);
            ReadFactory = new TaskFactory(
                CancellationToken.None,
                TaskCreationOptions.DenyChildAttach,
                TaskContinuationOptions.DenyChildAttach,
                _schedulerPair.ConcurrentScheduler);
            // Starts from a completed task so CurrentTask and IsBusy are never null and report
            // idle before any write.
            CurrentTask = Task.CompletedTask;
        }

        /// <summary>
        /// Starts a synchronous task which can run interleaved with other write tasks.
        /// </summary>
        protected Task StartReadTask(Action action)
        {
            if (action is null) throw new ArgumentNullException(nameof(action));
            var task = new Task(action, ReadFactory.CreationOptions);
            return StartTask(task, task.AsResultTask(), isRead: true);
        }

        /// <summary>
        /// Starts a(n) (a)synchronous task which can run interleaved with other write tasks.
        /// </summary>
        protected Task StartReadTask(Func<Task> actionAsync)
        {
            if (actionAsync is null) throw new ArgumentNullException(nameof(actionAsync));
            // The outer task only produces the inner task. Unwrap makes the returned task follow
            // the async body to its end, not just to its first await.
            var wrapperTask = new Task<Task>(actionAsync, ReadFactory.CreationOptions);
            return StartTask(wrapperTask, wrapperTask.Unwrap().AsResultTask(), isRead: true);
        }

        /// <summary>
        /// Starts a synchronous function providing a task result which can run interleaved with other write tasks.
        /// </summary>
        protected Task<TResult> StartReadTask<TResult>(Func<TResult> function)
        {
            if (function is null) throw new ArgumentNullException(nameof(function));
            var task = new Task<TResult>(function, ReadFactory.CreationOptions);
            return StartTask(task, isRead: true);
        }

        /// <summary>
        /// Starts a(n) (a)synchronous function providing a task result which can run interleaved with other write tasks.
        /// </summary>
        protected Task<TResult> StartReadTask<TResult>(Func<Task<TResult>> functionAsync)
        {
            if (functionAsync is null) throw new ArgumentNullException(nameof(functionAsync));
            var wrapperTask = new Task<Task<TResult>>(functionAsync, ReadFactory.CreationOptions);
            return StartTask(wrapperTask, wrapperTask.Unwrap(), isRead: true);
        }

        /// <summary>
        /// Starts a synchronous task which is performed sequentially with other write tasks.
        /// </summary>
        protected Task StartWriteTask(Action action)
        {
            if (action is null) throw new ArgumentNullException(nameof(action));
            var task = new Task(action, WriteFactory.CreationOptions);
            return StartTask(task, task.AsResultTask());
        }

        /// <summary>
        /// Starts a(n) (a)synchronous task which is performed sequentially with other write tasks.
        /// </summary>
        protected Task StartWriteTask(Func<Task> actionAsync)
        {
            if (actionAsync is null) throw new ArgumentNullException(nameof(actionAsync));
            var wrapperTask = new Task<Task>(actionAsync, WriteFactory.CreationOptions);
            return StartTask(wrapperTask, wrapperTask.Unwrap().AsResultTask());
        }

        /// <summary>
        /// Starts a synchronous function providing a task result which is performed sequentially with other write tasks.
        /// </summary>
        protected Task<TResult> StartWriteTask<TResult>(Func<TResult> function)
        {
            if (function is null) throw new ArgumentNullException(nameof(function));
            var task = new Task<TResult>(function, WriteFactory.CreationOptions);
            return StartTask(task);
        }

        /// <summary>
        /// Starts a(n) (a)synchronous function providing a task result which is performed sequentially with other write tasks.
        /// </summary>
        protected Task<TResult> StartWriteTask<TResult>(Func<Task<TResult>> functionAsync)
        {
            if (functionAsync is null) throw new ArgumentNullException(nameof(functionAsync));
            var wrapperTask = new Task<Task<TResult>>(functionAsync, WriteFactory.CreationOptions);
            return StartTask(wrapperTask, wrapperTask.Unwrap());
        }

        /// <summary>
        /// Either runs the task synchronously or starts it with a pre-chosen factory, preferring the read factory.
        /// </summary>
        protected Task RunOrStartReadTask(Action action)
        {
            if (action is null) throw new ArgumentNullException(nameof(action));
            var task = new Task(action, ReadFactory.CreationOptions);
            ExecuteOrScheduleTask(task, isRead: true);
            return task;
        }

        /// <summary>
        /// Either runs the task synchronously or starts it with a pre-chosen factory, preferring the read factory.
        /// </summary>
        protected Task<TResult> RunOrStartReadTask<TResult>(Func<TResult> function)
        {
            if (function is null) throw new ArgumentNullException(nameof(function));
            var task = new Task<TResult>(function, ReadFactory.CreationOptions);
            ExecuteOrScheduleTask(task, isRead: true);
            return task;
        }

        /// <summary>
        /// Either runs the task synchronously or starts it with a pre-chosen factory, preferring the write factory.
        /// </summary>
        protected Task RunOrStartWriteTask(Action action)
        {
            if (action is null) throw new ArgumentNullException(nameof(action));
            var task = new Task(action, WriteFactory.CreationOptions);
            ExecuteOrScheduleTask(task, isRead: false);
            return task;
        }

        /// <summary>
        /// Either runs the task synchronously or starts it with a pre-chosen factory, preferring the write factory.
        /// </summary>
        protected Task<TResult> RunOrStartWriteTask<TResult>(Func<TResult> function)
        {
            if (function is null) throw new ArgumentNullException(nameof(function));
            var task = new Task<TResult>(function, WriteFactory.CreationOptions);
            ExecuteOrScheduleTask(task, isRead: false);
            return task;
        }

        /// <summary>
        /// For synchronous functions the started task and the result task are the same object.
        /// </summary>
        private Task<TResult> StartTask<TResult>(Task<TResult> nextTask, bool isRead = false) =>
            StartTask(nextTask, nextTask, isRead);

        /// <summary>
        /// Starts the given task, discretely or in the expected order after a previously scheduled task.
        /// </summary>
        private Task<TResult> StartTask<TResult>(Task nextTask, Task<TResult> resultTask, bool isRead = false)
        {
            // False means the caller is already running on one of this actor's schedulers. The
            // task then starts at once, outside the chain, and is not published as CurrentTask.
            bool skipped = !TryScheduleTask(nextTask, resultTask, isRead);
            if (skipped)
            {
                var scheduler = isRead ? ReadFactory.Scheduler : WriteFactory.Scheduler;
                nextTask.Start(scheduler);
                return resultTask;
            }

            return isRead
                ? PublishReadTask(resultTask)
                : PublishWriteTask(resultTask);
        }

        private bool TryScheduleTask(Task nextTask, Task resultTask = null, bool isRead = false)
        {
            // A nested call must not join the chain. A write queued behind the last task could
            // wait on the very task that is queuing it and never start.
            if (TaskScheduler.Current == WriteFactory.Scheduler || TaskScheduler.Current == ReadFactory.Scheduler)
                return false;

            if (isRead)
            {
                ScheduleReadTask(nextTask, resultTask);
            }
            else
            {
                ScheduleWriteTask(nextTask, resultTask);
            }

            return true;
        }

        private Task<TResult> PublishReadTask<TResult>(Task<TResult> readTask) => readTask.AsHotTask();

        private void ScheduleReadTask(Task readTask, Task resultTask = null)
        {
            if (resultTask is null) resultTask = readTask;
            Task writeTask = null;
            TaskCompletionSource<VoidTaskResult> tcsMultiRead = null;
            // The update function may run several times if another thread swaps _lastTask. It
            // therefore only sets the captured locals, which the last attempt overwrites.
            var lastTask = UpdateLastTask(potential =>
            {
                // If the tail is a read-group placeholder, its AsyncState holds the write it waits
                // on, so every read in the group starts after that same write. Otherwise the tail
                // is itself that write.
                writeTask = potential.AsyncState as Task ?? potential;
                tcsMultiRead = new TaskCompletionSource<VoidTaskResult>(writeTask);
                return tcsMultiRead.Task;
            });
            // The read starts when the preceding write finishes, even if that write faulted or was
            // cancelled, so one failure does not stall the queue.
            writeTask.ContinueWith(
                continuing => readTask.Start(ReadFactory.Scheduler),
                TaskContinuationOptions.ExecuteSynchronously);
            // The placeholder finishes only when the earlier reads of the group and this read have
            // all finished, so the next write waits for every read ahead of it. With no earlier
            // read in the group, only this read is waited on.
            var multiReadTask = ReferenceEquals(lastTask, writeTask)
                ? resultTask
                : Task.WhenAll(lastTask, resultTask);
            multiReadTask.AsResultTask().ForwardResult(tcsMultiRead);
        }

        private Task<TResult> PublishWriteTask<TResult>(Task<TResult> writeTask)
        {
            var hotTask = writeTask.AsHotTask();
            // Only writes that go through the ordering chain become CurrentTask. Reads and nested
            // writes never change it.
            CurrentTask = hotTask;
            return hotTask;
        }

        private void ScheduleWriteTask(Task nextTask, Task resultTask = null)
        {
            if (resultTask is null) resultTask = nextTask;
            // The result task becomes the new tail, so later writes wait for the whole async body
            // and not just the wrapper.
            UpdateLastTask(_ => resultTask)
                .ContinueWith(
                    _ => nextTask.Start(WriteFactory.Scheduler),
                    TaskContinuationOptions.ExecuteSynchronously);
        }

        private Task UpdateLastTask(Func<Task, Task> updateFunc)
        {
            Task nextTask, lastTask, prevTask;
            do
            {
                lastTask = _lastTask;
                nextTask = updateFunc(lastTask);
                prevTask = Interlocked.CompareExchange(ref _lastTask, nextTask, lastTask);
            } while (!ReferenceEquals(lastTask, prevTask));

            // Returns the tail that was replaced, not the new one.
            return lastTask;
        }

        private void ExecuteOrScheduleTask(Task nextTask, bool isRead = false)
        {
            // From inside either scheduler a read runs inline. A write runs inline only from the
            // exclusive scheduler, since running it inline from a concurrent read would let it
            // overlap other reads.
            if ((isRead && TryExecuteReadTask(nextTask)) ||
                TryExecuteWriteTask(nextTask))
                return;

            // Outside the actor the task is started directly on the chosen scheduler, without
            // joining the ordering chain.
            var scheduler = isRead ? ReadFactory.Scheduler : WriteFactory.Scheduler;
            nextTask.Start(scheduler);
        }

        private bool TryExecuteReadTask(Task readTask)
        {
            if (TaskScheduler.Current == ReadFactory.Scheduler ||
                TaskScheduler.Current == WriteFactory.Scheduler)
            {
                readTask.RunSynchronously(ReadFactory.Scheduler);
                return true;
            }
            return false;
        }

        private bool TryExecuteWriteTask(Task writeTask)
        {
            if (TaskScheduler.Current == WriteFactory.Scheduler)
            {
                writeTask.RunSynchronously(WriteFactory.Scheduler);
                return true;
            }
            return false;
        }
    }
}
