/*
 * Actor that opens a measurement stream on a device through DeviceCommunicator and exposes it as
 * an observable list of channels, one per dimension of each measurement. StartStreaming and
 * StopStreaming queue their work through StartWriteTask, share the last stream task in
 * _startedTask so a stop can call Stop on it, and change Channels only on the WPF dispatcher.
 * SampleStream opens its own stream, collects one dimension's values for a set time and returns
 * them. Instances come only from Create, which returns null for devices that cannot stream.
 */
using EZMetrology.EZAnything;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using EZMetrology.EZAnything.Data.MeasurementStreams;
using System.Reactive;
using System.Reactive.Linq;
using EZMetrology.Extensions;

namespace MyPod.Model.Actors
{
    public class StreamManager : CompositeActorBase
    {
        private readonly EZAnything _eza;
        private readonly LicenseManager _licensing;
        private readonly DeviceCommunicator _communication;

        private CancellationTokenSource _cancellationTokenSource;
        private Task<Stream.Full> _startedTask;

        private ObservableCollection<Channel> _channels;
        /// <summary>
        /// The setter raises PropertyChanged only when a different collection instance is assigned;
        /// changes inside the collection report through its own CollectionChanged.
        /// </summary>
        public ObservableCollection<Channel> Channels
        {
            get => _channels;
            set
            {
                if (!Equals(_channels, value))
                {
                    _channels = value;
                    OnPropertyChanged();
                }
            }
        }
        public EZSimpleDevice Device => _communication.Device;

        /// <summary>
        /// Returns null rather than throwing when the device cannot stream measurements, so callers
        /// must check the result.
        /// </summary>
        public static StreamManager Create(LicenseManager licensing, EZAnything ezAnything, DeviceCommunicator communication)
        {
            if (ezAnything == null) { throw new ArgumentNullException(nameof(ezAnything)); }
            if (licensing == null) { throw new ArgumentNullException(nameof(licensing)); }
            if (communication == null) { throw new ArgumentNullException(nameof(communication)); }

            if (communication.Device.CanStreamMeasurements)
            {
                return new StreamManager(ezAnything, licensing, communication);
            }
            else
            {
                return null;
            }
        }
        private StreamManager(EZAnything ezAnything, LicenseManager licensing, DeviceCommunicator communication) : base(communication, Array.Empty<ActorBase>())
        {
            _eza = ezAnything;
            _licensing = licensing;
            _communication = communication;

            Channels = new ObservableCollection<Channel>();
        }

        /// <summary>
        /// The returned task follows the whole streaming run, while streamChannels completes as
        /// soon as the channels exist, before writeLocked finishes.
        /// </summary>
        public Task StartStreaming(out Task<IEnumerable<Channel>> streamChannels)
        {
            var completion = new TaskCompletionSource<IEnumerable<Channel>>();
            streamChannels = completion.Task;

            async Task StreamWhenWriteLockAvailable()
            {
                (Task<Stream.Full> stream, Task writeLocked) = _communication.StreamMeasurements();
                // Stored before awaiting, so a StopStreaming call made in the meantime can still
                // find and stop this stream.
                _startedTask = stream;

                Stream.Full fullStream;
                try
                {
                    fullStream = await stream;
                }
                catch (Exception ex)
                {
                    completion.TrySetException(ex);
                    // Rethrown after faulting streamChannels, so the returned task faults too.
                    throw;
                }
                // The stream stays open until writeLocked completes and is disposed when the using
                // block ends.
                using (fullStream)
                {
                    try
                    {
                        // Channels are appended, not replaced: two measurements with three
                        // dimensions each add six Channel entries, and only StopStreaming empties
                        // the list.
                        await System.Windows.Application.Current.Dispatcher.InvokeAsync(() =>
                        {
                            // Updates in a non-async thread will be ignored.
                            Measurement.CreateAll(fullStream).SelectMany(measurement => Dimension.CreateAll(measurement).Select(dimension => new Channel(dimension, measurement))).ForEach(Channels.Add);
                        });
                        completion.SetResult(Channels);
                        await writeLocked;
                    }
                    catch (Exception ex) { completion.TrySetException(ex); }
                }
            }

            return StartWriteTask(StreamWhenWriteLockAvailable);
        }

        public Task StopStreaming()
        {
            // Captured at call time. Stop runs only if the stream task ran to completion; a
            // faulted or canceled start is skipped, and the continuation still completes.
            var stopTask = _startedTask == null ? Task.CompletedTask : _startedTask.ContinueWith(ante => { if (ante.Status == TaskStatus.RanToCompletion) { ante.Result.Stop(); } });

            async Task StopWhenWriteLockAvailable()
            {
                await stopTask;
                await System.Windows.Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    Channels?.Clear();
                    // Clear keeps the same instance, so the setter would not fire; this explicit
                    // notification makes bindings re-read Channels.
                    OnPropertyChanged(nameof(Channels));
                });
                // Reset so that a later stop without a new start only clears the list.
                _startedTask = null;
            }

            return StartWriteTask(StopWhenWriteLockAvailable);
        }
        /// <summary>
        /// Yields the values of one measurement dimension over the given duration, or an empty
        /// sequence when the stream lacks that measurement or dimension.
        /// </summary>
        public Task<IEnumerable<double>> SampleStream(TimeSpan duration, Dimension.Specifier specified)
        {
            async Task<IEnumerable<double>> StreamSampleWhenWriteLockAvailable()
            {
                (Task<Stream.Full> stream, Task writeLocked) = _communication.StreamMeasurements();

                object temp = null;
                int completionStatus = 0;

                IEnumerable<double> samples = null;
                try
                {
                    using (var fullStream = await stream)
                    {
                        var measurement = Measurement.TryCreate(fullStream, specified.Measurement);
                        if (measurement == null)
                        {
                            samples = Enumerable.Empty<double>();
                        }
                        else
                        {
                            var dimension = Dimension.TryCreate(measurement, specified.Dimension);
                            if (dimension == null)
                            {
                                samples = Enumerable.Empty<double>();
                            }
                            else
                            {
                                // Take(duration) keeps the values seen during that time window,
                                // e.g. two seconds. Catch with an empty sequence turns a stream
                                // error into normal completion, so samples gathered before the
                                // error are still returned.
                                samples = await dimension.Values
                                    .Take(duration)
                                    .Select(b => b.Sample.ToDouble())
                                    .Catch(Observable.Empty<double>())
                                    .ToList();
                            }
                        }
                    }

                    completionStatus = 1;
                }
                catch (Exception ex)
                {
                    // The exception is held rather than thrown, so writeLocked is awaited first.
                    temp = ex;
                }

                await writeLocked;

                if (temp != null)
                {
                    if (temp is Exception ex)
                    {
                        // ExceptionDispatchInfo rethrows the exception with its original stack
                        // trace kept.
                        ExceptionDispatchInfo.Capture(ex).Throw();
                    }
                    else
                    {
                        throw (Exception)temp;
                    }
                }

                if (completionStatus == 1)
                {
                    return samples;
                }

                return default;
            }

            return StartWriteTask(StreamSampleWhenWriteLockAvailable);
        }
    }
}
