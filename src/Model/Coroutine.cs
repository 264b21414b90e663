/*
 * Funnels operations from callers through an unbounded single-reader channel to one consumer that
 * calls Next. Perform enqueues an operation and awaits its Result. Next keeps returning the
 * current operation until it completes. Complete or Fault closes the writer and cancels or fails
 * whatever is still queued. Dispose requires one of them first.
 */
using System;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace MyPod.Model {

    internal sealed class Coroutine: IDisposable {

        private readonly Channel<Operation> channel;

        private Operation next = null;

        public Coroutine() => channel = Channel.CreateUnbounded<Operation>(
            new UnboundedChannelOptions() {
                AllowSynchronousContinuations = true,
                SingleReader = true
            }
        );

        public async Task<TResult> Perform<TResult>(Operation<TResult> operation) {
            await channel.Writer.WriteAsync(operation);
            return await operation.Result;
        }

        public async Task<Operation> Next(CancellationToken cancellationToken) {
            cancellationToken.ThrowIfCancellationRequested();
            // A null or unfinished current operation decides this: an unfinished one is handed
            // back again, and a null one falls through to a read.
            if (next?.IsCompleted == false) return next;
            var _ = await channel.Reader.ReadAsync(cancellationToken);
            return next = _;
        }

        public void Complete() {
            channel.Writer.Complete();
            // Draining leftovers means their Perform callers stop waiting. A failing Cancel is
            // logged, and the loop carries on.
            while (channel.Reader.TryRead(out var operation)) try {
                    operation.Cancel();
                } catch (Exception exception) {
                    Console.WriteLine($"Completing Coroutine: {exception.Message}");
            }
        }

        public void Fault(Exception error) {
            channel.Writer.Complete(error);
            while (channel.Reader.TryRead(out var operation)) try {
                    operation.Throw(error);
                } catch (Exception exception) {
                    Console.WriteLine($"Faulting Coroutine: {exception.Message}");
                }
        }

        public void Dispose() {
            // Completion reports done only once the channel is closed and also empty.
            if (!channel.Reader.Completion.IsCompleted) throw new InvalidOperationException(
                "Must complete or fault Coroutine before disposing!"
            );
        }
    }
}
