/*
 * Switches a device's image sending on and off and hands out observables of the bitmaps it
 * receives. StartImaging queues a long-lived write task that enables sending, then loops taking
 * operations from a coroutine and answering each observe request with a filtered image stream.
 * Callers reach that loop only through PerformImagingOperation, which needs the session stored in
 * ongoingImaging. StopImaging cancels the session's token; the loop then disables sending,
 * completes or faults the coroutine and clears ongoingImaging, which allows a new session.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;

namespace MyPod.Model.Actors
{
    /// <summary>
    /// Provides an actor which manages the receipt and display of camera images.
    /// </summary>
    public class ImageManager : CompositeActorBase
    {
        private readonly EZAnything eza;
        private readonly DeviceCommunicator communication;
        /// <summary>
        /// Set inside a write task and cleared when the loop ends, but read by StopImaging without
        /// any scheduling, so reads must see the latest value from any thread.
        /// </summary>
        private volatile OngoingImaging ongoingImaging;

        /// <summary>
        /// Holds one imaging session: the loop's task, the token source that ends it, and the
        /// coroutine that feeds it operations.
        /// </summary>
        class OngoingImaging
        {
            public Task Task;
            public CancellationTokenSource Cancellation;
            public Coroutine Coroutine;
        }

        /// <summary>
        /// Creates an image manager for the given communicator, or <c>null</c> if the device is not capable of image handling.
        /// </summary>
        public static ImageManager Create(EZAnything ezAnything, DeviceCommunicator communication)
        {
            if (ezAnything is null) throw new ArgumentNullException(nameof(ezAnything));
            if (communication is null) throw new ArgumentNullException(nameof(communication));

            // Callers must handle a null result for device types that cannot send images.
            return communication.Device.Type.CanSendImages()
                ? new ImageManager(ezAnything, communication)
                : null;
        }

        private ImageManager(EZAnything eza, DeviceCommunicator communication)
            : base(communication)
        {
            this.eza = eza;
            this.communication = communication;
        }

        /// <summary>
        /// Turns off image sending on the device.
        /// </summary>
        public Task LoadAll()
        {
            return StartWriteTask(async () =>
            {
                await communication.CommandDevice(device => device.SendImages = false);
            });
        }

        /// <summary>
        /// Stops and prevents all future image capture.
        /// </summary>
        public Task UnloadAll()
        {
            return StartWriteTask(async () =>
            {
                // Awaiting the loop's task waits until its finally has disabled sending and
                // cleared the session; with no session it completes at once.
                await StopImaging();
                await communication.CommandDevice(device => device.SendImages = false);
            });
        }

        class ObserveImages : Operation<IObservable<BitmapSource>> { }

        /// <summary>
        /// Enable image capture for the device of the current communicator.
        /// </summary>
        public Task StartImaging()
        {
            return StartWriteTask(() =>
            {
                // A call while a session exists does nothing, so at most one loop runs per
                // manager.
                if (ongoingImaging != null) return;

                var source = new CancellationTokenSource();
                // Emits the token once and completes when the source is cancelled; disposing a
                // subscription unregisters the callback. Used with TakeUntil so every handed-out
                // stream ends when imaging stops.
                var completion = Observable.Create<CancellationToken>(observer =>
                    source.Token.Register(() =>
                    {
                        observer.OnNext(source.Token);
                        observer.OnCompleted();
                    }));
                var coroutine = new Coroutine();
                // The nested StartWriteTask runs while the write scheduler is current, so
                // ActorBase starts it straight on the exclusive scheduler rather than chaining it;
                // it therefore runs only after this outer task returns.
                this.ongoingImaging = new OngoingImaging
                {
                    Cancellation = source,
                    Coroutine = coroutine,
                    Task = StartWriteTask(async () =>
                    {
                        try
                        {
                            await communication.CommandDevice(device => device.SendImages = true);
                            try
                            {
                                while (true)
                                {
                                    var op = await coroutine.Next(source.Token);
                                    try
                                    {
                                        switch (op)
                                        {
                                            case ObserveImages observe:
                                                // FromEventPattern attaches to ImageReceived
                                                // separately for each subscriber and keeps only
                                                // images whose Device is this communicator's device.
                                                var queue = from pattern in Observable.FromEventPattern<ImageEventArgs>(
                                                        evt => eza.Connect.ImageReceived += evt,
                                                        evt => eza.Connect.ImageReceived -= evt)
                                                                .TakeUntil(completion)
                                                            select pattern.EventArgs into e
                                                            where e.Device == communication.Device
                                                            select e.Bitmap;
                                                observe.Return(queue);
                                                break;
                                            default:
                                                // Unknown operation types are rejected one by one
                                                // without ending the loop.
                                                op.Invalid();
                                                break;
                                        }
                                    }
                                    catch (Exception re)
                                    {
                                        // A failure while handling one operation goes to that
                                        // operation only; the loop keeps waiting for the next.
                                        op.Throw(re);
                                    }
                                }
                            }
                            finally
                            {
                                // Runs on cancellation and on failure too, so the device stops
                                // sending before the coroutine is completed or faulted.
                                await communication.CommandDevice(device => device.SendImages = false);
                            }
                        }
                        catch (OperationCanceledException) when (source.IsCancellationRequested)
                        {
                            // Reached only when this session's token was cancelled; any other
                            // exception, including a cancellation from elsewhere, faults the
                            // coroutine instead.
                            coroutine.Complete();
                        }
                        catch (Exception ex)
                        {
                            coroutine.Fault(ex);
                        }
                        finally
                        {
                            coroutine.Dispose();
                            // Cleared last, so PerformImagingOperation throws from here on and
                            // StartImaging may start a new session.
                            ongoingImaging = null;
                        }
                    })
                };
            });
        }

        private Task<TResult> PerformImagingOperation<TResult>(Operation<TResult> operation)
        {
            if (operation is null) throw new ArgumentNullException(nameof(operation));
            return StartWriteTask(() =>
            {
                // With no session the null-conditional yields null and the call throws; otherwise
                // the operation waits in the coroutine until the loop takes it.
                var task = ongoingImaging?.Coroutine.Perform(operation);
                if (task is null)
                {
                    throw new InvalidOperationException($"Must have started imaging.");
                }
                return task;
            });
        }

        /// <summary>
        /// Emits a stream of images from the current imaging device.
        /// </summary>
        public Task<IObservable<BitmapSource>> Observe()
        {
            return PerformImagingOperation(new ObserveImages());
        }

        /// <summary>
        /// Stops image capture for the device of the current communicator.
        /// </summary>
        public Task StopImaging()
        {
            // Read once into a local because the loop may clear the field at any moment.
            var strayImaging = ongoingImaging;
            if (strayImaging is null) return Task.CompletedTask;
            try
            {
                return strayImaging.Task;
            }
            finally
            {
                // Runs after the return value is captured, so the caller gets the loop's task,
                // which finishes once sending has been disabled.
                strayImaging.Cancellation.Cancel();
            }
        }
    }
}
