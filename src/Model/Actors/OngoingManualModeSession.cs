/*
 * Groups the parts of one running manual-mode session: the mode being run, its task, the
 * cancellation source that can stop it, and its coroutine, all set once at construction.
 */
using EZMetrology.Data;
using EZMetrology.EZAnything.Data;

using System.Threading;
using System.Threading.Tasks;

namespace MyPod.Model.Actors {
    internal class OngoingManualModeSession {
        public ManualMode Mode { get; }
        public Task Task { get; }
        public CancellationTokenSource Cancellation { get; }
        public Coroutine Coroutine { get; }

        public OngoingManualModeSession(Task Task, CancellationTokenSource Cancellation, Coroutine Coroutine, ManualMode Mode) {
            this.Mode = Mode;
            this.Task = Task;
            this.Cancellation = Cancellation;
            this.Coroutine = Coroutine;
        }
    }
}
