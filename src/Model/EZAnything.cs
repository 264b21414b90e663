/*
 * Wraps a device connection so that the rest of the model only hears about devices whose type has
 * dynamic settings or can take firmware updates. It re-raises the connection's device-list,
 * measurement, disconnect, reconnect, save-to-flash and calibrator notifications, plus two kinds
 * of error, as its own events. Each device-list notification carries both the previous and the
 * current filtered list. Alongside it sit the supporting types: event argument classes, a
 * task-backed operation base, a progress tracker for device reboots, enum-keyed feature toggles,
 * and a record of three accelerometer axes, three gyro axes and a time value with averaging
 * helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EZMetrology.DRM;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Interfaces;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.EZAnything.Data.SettingProfiles;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using EZMetrology.Tasks;
using MyPod.Properties;

namespace MyPod.Model
{
    public class EZAnything
    {
        /// <summary>
        /// Filtered device list from the last Devices change. It starts empty, so the first
        /// DevicesChanged event carries an empty OldDevices.
        /// </summary>
        private ReadOnlyCollection<EZSimpleDevice> _cachedDevices = Array.AsReadOnly(new EZSimpleDevice[0]);

        public Connect Connect { get; }

        public event EventHandler<DevicesChangedEventArgs> DevicesChanged;

        public event EventHandler<MeasurementEventArgs> MeasurementReceived;
        public event EventHandler<DisconnectedEventArgs> DeviceDisconnected;
        public event EventHandler<ReconnectEventArgs> ReconnectRequested;
        public event EventHandler<LatchTableDroppedEventArgs> LatchTableDropped;
        public event EventHandler<ManualModeBufferFailedAllocationEventArgs> ManualModeBufferAllocationFailed;

        public event EventHandler<SaveToFlashReceivedEventArgs> SaveToFlashReceived;

        public event EventHandler<ICalibratorMessageEventArgs> ReceivedCalibratorMessage;

        /// <summary>
        /// Decides which devices this class forwards: a type qualifies if it has dynamic settings
        /// or can update firmware. The device list and every forwarded event below pass through
        /// this test, and events for other types are dropped without notice.
        /// </summary>
        private static bool IsSupported(DeviceType deviceType)
        {
            return (deviceType.HasDynamicSettings())
                   || (deviceType.CanUpdateFirmware());
        }

        public EZAnything(ProductChecker productChecker)
        {
            this.Connect = new Connect(false, false, false, productChecker ?? throw new ArgumentNullException(nameof(productChecker)), false);
            
            // Only changes to the Devices property are handled. The Where is lazy, but
            // DevicesChangedEventArgs copies it into an array at once, so the snapshot matches the
            // list at the moment of the change.
            this.Connect.PropertyChanged += (sender, e) => {
                switch (e.PropertyName) {
                    case nameof(Connect.Devices):
                        this.OnDevicesChanged(this.Connect.Devices.Where(d => IsSupported(d.Type)));
                        break;
                }
            };
            
            this.Connect.Ready += (sender, e) => {};
            this.Connect.SessionEnd += (sender, e) => {};
            // Errors with no device, or from unsupported types, are ignored. Only the two
            // exception types below become events, and any other exception reported here is not
            // forwarded.
            this.Connect.Error += (sender, e) => {
                if (e.Device == null) return;
                if (!IsSupported(e.Device.Type)) return;

                if (e.Exception is LatchTableDroppedException ltdex)
                {
                    OnLatchTableDropped(ltdex);
                }

                if (e.Exception is ManualModeBufferFailedAllocationException fbaex)
                {
                    OnFailedBufferAllocation(fbaex);
                }
            };

            this.Connect.Disconnected += (sender, e) => { if (IsSupported(e.Device.Type)) this.OnDeviceDisconnected(e); };
            this.Connect.ReconnectRequested += (sender, e) => { if (IsSupported(e.Device.Type)) this.OnReconnectRequested(e); };
            this.Connect.Measurement += (sender, e) => { if (IsSupported(e.Device.Type)) this.OnMeasurementReceived(e); };

            this.Connect.SaveToFlashReceived += (sender, e) => { if (IsSupported(e.Device.Type)) this.OnSaveToFlashReceived(e); };

            this.Connect.ReceivedCalibratorMessage += (sender, e) => { if (IsSupported(e.Device.Type)) this.OnReceivedCalibratorMessage(e); };

            this.Connect.DataDownloaded += (sender, e) => {};
            this.Connect.DataDownloadedReady += (sender, e) => {};
            this.Connect.DataDownloadedError += (sender, e) => {};
            this.Connect.DataDownloadedZero += (sender, e) => {};

            // Runs last, after every handler is attached, so any events raised while saved devices
            // load go through the filtering above.
            this.Connect.SavedDevicesLoad("");
        }

        /// <summary>
        /// When no handler is subscribed, ?. skips the call entirely, including the null check in
        /// its argument. A null eventArgs therefore only throws if someone is listening; the same
        /// holds for the helpers below.
        /// </summary>
        private void OnDeviceDisconnected(DisconnectedEventArgs eventArgs) {
            this.DeviceDisconnected?.Invoke(this, eventArgs ?? throw new ArgumentNullException(nameof(eventArgs)));
        }
        
        private void OnReconnectRequested(ReconnectEventArgs eventArgs)
        {
            Console.WriteLine("EZA OnReconnectRequested fired.");
            this.ReconnectRequested?.Invoke(this, eventArgs ?? throw new ArgumentNullException(nameof(eventArgs)));
        }

        private void OnMeasurementReceived(MeasurementEventArgs eventArgs)
        {
            this.MeasurementReceived?.Invoke(this, eventArgs ?? throw new ArgumentNullException(nameof(eventArgs)));
        }

        private void OnSaveToFlashReceived(SaveToFlashReceivedEventArgs eventArgs)
        {
            this.SaveToFlashReceived?.Invoke(this, eventArgs ?? throw new ArgumentException(nameof(eventArgs)));
        }

        private void OnReceivedCalibratorMessage(ICalibratorMessageEventArgs eventArgs)
        {
            this.ReceivedCalibratorMessage?.Invoke(this, eventArgs ?? throw new ArgumentNullException(nameof(eventArgs)));
        }

        private void OnDevicesChanged(DevicesChangedEventArgs eventArgs)
        {
            this.DevicesChanged?.Invoke(this, eventArgs ?? throw new ArgumentNullException(nameof(eventArgs)));
        }

        /// <summary>
        /// Builds the args from the new list and the cached one, then replaces the cache with the
        /// args' own copy before raising. A handler that causes another change is therefore
        /// compared against this list. Example: cached [A] and new [A, B] give OldDevices [A] and
        /// NewDevices [A, B], and the cache becomes [A, B].
        /// </summary>
        private void OnDevicesChanged(IEnumerable<EZSimpleDevice> currDevices)
        {
            var eventArgs = new DevicesChangedEventArgs(currDevices, _cachedDevices);
            _cachedDevices = eventArgs.NewDevices;

            OnDevicesChanged(eventArgs);
        }

        /// <summary>
        /// Copies the device, profile and measurement count out of the exception. When there is a
        /// subscriber, the args constructor throws if the exception's Device is null.
        /// </summary>
        private void OnLatchTableDropped(LatchTableDroppedException ltdex)
        {
            if (ltdex == null) throw new ArgumentNullException(nameof(ltdex));

            this.LatchTableDropped?.Invoke(this, new LatchTableDroppedEventArgs(ltdex.Device, ltdex.Profile, ltdex.MeasurementCount));
        }

        /// <summary>
        /// The buffer size is passed through as a nullable value and may be missing. As above, a
        /// null Device throws only when someone is subscribed.
        /// </summary>
        private void OnFailedBufferAllocation(ManualModeBufferFailedAllocationException fbaex)
        {
            if (fbaex == null) throw new ArgumentNullException(nameof(fbaex));

            this.ManualModeBufferAllocationFailed?.Invoke(this, new ManualModeBufferFailedAllocationEventArgs(fbaex.Device, fbaex.BufferSize));
        }
    }

    /// <summary>
    /// Both lists are copied into new arrays and wrapped read-only, so later changes to the source
    /// sequences never reach the event. A null list for either side throws.
    /// </summary>
    public class DevicesChangedEventArgs : EventArgs
    {
        public ReadOnlyCollection<EZSimpleDevice> NewDevices { get; }
        public ReadOnlyCollection<EZSimpleDevice> OldDevices { get; }

        public DevicesChangedEventArgs(IEnumerable<EZSimpleDevice> newDevices, IEnumerable<EZSimpleDevice> oldDevices)
        {
            this.NewDevices = Array.AsReadOnly(newDevices?.ToArray() ?? throw new ArgumentNullException(nameof(newDevices)));
            this.OldDevices = Array.AsReadOnly(oldDevices?.ToArray() ?? throw new ArgumentNullException(nameof(oldDevices)));
        }
    }

    /// <summary>
    /// Device is required, while Profile may be null.
    /// </summary>
    public class LatchTableDroppedEventArgs : EventArgs {
        public EZSimpleDevice Device { get; }
        public SettingProfileDefinition Profile { get; }
        public uint MeasurementCount { get; }

        public LatchTableDroppedEventArgs(EZSimpleDevice device, SettingProfileDefinition profile, uint measurementCount)
        {
            this.Device = device ?? throw new ArgumentNullException(nameof(device));
            this.Profile = profile;
            this.MeasurementCount = measurementCount;
        }
    }

    public class ManualModeBufferFailedAllocationEventArgs : EventArgs {
        public EZSimpleDevice Device { get; }
        public uint? BufferSize { get; }

        public ManualModeBufferFailedAllocationEventArgs(EZSimpleDevice device, uint? bufferSize)
        {
            this.Device = device ?? throw new ArgumentNullException(nameof(device));
            this.BufferSize = bufferSize;
        }
    }

    /// <summary>
    /// For holding the ongoing tasks for verification tests.
    /// </summary>
    public class OngoingVerificationTest
    {
        public Task<VerificationGraphValues[]> Task { get; }
        public CancellationTokenSource Cancellation { get; }

        /// <summary>
        /// Stores both references as given, with no null checks.
        /// </summary>
        public OngoingVerificationTest(Task<VerificationGraphValues[]> Task, CancellationTokenSource Cancellation)
        {
            this.Task = Task;
            this.Cancellation = Cancellation;
        }
    }

    /// <summary>
    /// Encapsulates a pending operation whose outcome is delivered through a task.
    /// </summary>
    internal abstract class Operation
    {
        public abstract bool IsCompleted { get; }

        /// <summary>
        /// With no message, the text of ToString() is used; for a subclass that doesn't override
        /// it, that is the type name. The operation then fails with an InvalidOperationException.
        /// </summary>
        public void Invalid() => this.Invalid(this.ToString());
        public void Invalid(string message) => this.Throw(new InvalidOperationException(message));

        public abstract void Throw(Exception exception);
        public abstract void Cancel();
    }

    internal abstract class Operation<TResult> : Operation
    {
        /// <summary>
        /// Each operation owns one completion source created with default options. Return, Throw
        /// and Cancel each complete it, and only the first call can succeed, because completing a
        /// second time throws InvalidOperationException.
        /// </summary>
        private readonly TaskCompletionSource<TResult> completion = new TaskCompletionSource<TResult>();

        /// <summary>
        /// Callers await this task. Continuations may run synchronously on the thread that
        /// completes the operation, because no RunContinuationsAsynchronously option is set.
        /// </summary>
        public Task<TResult> Result => this.completion.Task;

        /// <summary>
        /// Becomes true once the task has succeeded, faulted or been cancelled. Check it before
        /// completing to avoid the second-completion exception.
        /// </summary>
        public override bool IsCompleted => this.completion.Task.IsCompleted;

        public void Return(TResult result) => this.completion.SetResult(result);

        public sealed override void Throw(Exception exception) => this.completion.SetException(exception);
        public sealed override void Cancel() => this.completion.SetCanceled();
    }

    internal static class OperationExtensions
    {
        /// <summary>
        /// Lets operations typed on VoidTaskResult finish without a value by returning its default.
        /// </summary>
        public static void Return(this Operation<VoidTaskResult> operation) => operation.Return(default);
    }

    /// <summary>
    /// Contains all the information necessary to track a device reboot thread.
    /// </summary>
    public sealed class DeviceReboot : Progress<ProgressEventArgs>, INotifyPropertyChanged
    {
        /// <summary>
        /// Raises PropertyChanged on behalf of this tracker; the public event below forwards
        /// subscriptions to it.
        /// </summary>
        private readonly BindableMember _bindable;

        /// <summary>
        /// Device stays null until a report arrives, unless one was given to the constructor. A
        /// report whose own device is null leaves the tracker still waiting, so the next report's
        /// device is adopted.
        /// </summary>
        private bool WaitingForFirstReport => this.Device == null;
        public EZSimpleDevice Device { get; private set; }
        private ulong _progress;

        public ulong Progress
        {
            get => this._progress;
            private set
            {
                // Percentage is derived, so its notification is raised only when SetValue reports
                // that Progress really changed. Total does the same.
                if (this._bindable.SetValue(ref this._progress, value))
                {
                    this._bindable.FirePropertyChanged(nameof(this.Percentage));
                }
            }
        }

        private ulong _total;

        public ulong Total
        {
            get => this._total;
            private set
            {
                if (this._bindable.SetValue(ref this._total, value))
                {
                    this._bindable.FirePropertyChanged(nameof(this.Percentage));
                }
            }
        }

        /// <summary>
        /// A fraction, not a percent: Progress 50 of Total 200 gives 0.25. Before any report Total
        /// is 0, and float division then yields NaN (0/0) or infinity rather than throwing.
        /// </summary>
        public float Percentage => (float)this.Progress / (float)this.Total;

        private RebootStage _stage;
        public RebootStage Stage
        {
            get => this._stage;
            private set => this._bindable.SetValue(ref this._stage, value);
        }

        private RebootResult _result;
        public RebootResult Result
        {
            get => this._result;
            private set => this._bindable.SetValue(ref this._result, value);
        }

        /// <summary>
        /// Creates the tracker, optionally for a known device.
        /// If no device is given, it is taken from the first report.
        /// </summary>
        /// <param name="device">The device to track, or null to take it from the first report.</param>
        public DeviceReboot(EZSimpleDevice device = null)
        {
            this._bindable = new BindableMember(this);

            this.Device = device;
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add => this._bindable.PropertyChanged += value;
            remove => this._bindable.PropertyChanged -= value;
        }

        /// <summary>
        /// Enforces that new reports are given and come from the same device.
        /// </summary>
        /// <param name="value"></param>
        protected override void OnReport(ProgressEventArgs value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value), $"Progress report not given. {nameof(ProgressEventArgs)} is being improperly used!");

            // The first report fixes the device when none was given. After that, a report from any
            // other device (compared with !=) throws before anything is updated.
            if (this.WaitingForFirstReport)
            {
                this.Device = value.Device;
            }
            else if (this.Device != value.Device)
            {
                throw new ArgumentException("Device does not match! Receiving progress reports from wrong device.", nameof(value));
            }

            // Progress and Total are set one after the other, so a Percentage listener between the
            // two can see the new Progress with the old Total.
            this.Progress = value.Progress;
            this.Total = value.Total;

            // Result is computed from its previous value, so an outcome sticks. Init and DoingWork
            // keep NoResultYet or an earlier outcome, Finished gives Succeeded, and Aborted gives
            // Unresponsive.
            this.Result = GetRebootResult(this.Result, value.State);
            this.Stage = GetRebootStage(value.State);

            // Runs after the properties are set. Progress<T> posts the handler and ProgressChanged
            // to the context captured at construction, while the property notifications above fire
            // on the reporting thread.
            base.OnReport(value);
        }

        private static RebootStage GetRebootStage(ProgressEventArgs.ProgressState progressState)
        {
            switch (progressState)
            {
                case ProgressEventArgs.ProgressState.Init:
                    return RebootStage.Initializing;
                case ProgressEventArgs.ProgressState.DoingWork:
                    return RebootStage.Rebooting;
                case ProgressEventArgs.ProgressState.Finished:
                    return RebootStage.Finished;
                case ProgressEventArgs.ProgressState.Aborted:
                    return RebootStage.Aborted;
                // Any state not listed above maps to NotStarted.
                default:
                    return RebootStage.NotStarted;
            }
        }

        private static RebootResult GetRebootResult(RebootResult currentResult, ProgressEventArgs.ProgressState progressState)
        {
            switch (progressState)
            {
                case ProgressEventArgs.ProgressState.Finished:
                    return RebootResult.Succeeded;
                case ProgressEventArgs.ProgressState.Aborted:
                    return RebootResult.Unresponsive;
                default:
                    return currentResult;
            }
        }

        public enum RebootStage
        {
            NotStarted,
            Initializing,
            Rebooting,
            Finished,
            Aborted
        }

        public enum RebootResult
        {
            NoResultYet,
            Succeeded,
            Unresponsive
        }
    }

    /// <summary>
    /// Represents a device features options for insertion into a <see cref="FeatureSet{T}" />.
    /// </summary>
    public class Feature : BindableBase
    {
        private bool _isEnabled;

        public string Name { get; }

        public bool IsEnabled
        {
            get => this._isEnabled;
            set => this.SetValue(ref this._isEnabled, value);
        }

        public Feature(string name)
        {
            // Null, empty and whitespace-only names are all rejected, each with
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(name)) throw new ArgumentNullException(nameof(name));

            this.Name = name;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// For representing feature sets that can be enabled or disabled.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class FeatureSet<T> where T : Enum
    {
        private IReadOnlyDictionary<T, Feature> FeatureDictionary { get; }

        /// <summary>
        /// Throws KeyNotFoundException for a value cast to T that is not a declared member.
        /// </summary>
        public Feature this[T feature] => this.FeatureDictionary[feature];

        public FeatureSet()
        {
            // Builds one Feature per value from Enum.GetValues, named by ToString and disabled at
            // first. If two enum names share one value, the keys are duplicates and ToDictionary
            // throws ArgumentException.
            this.FeatureDictionary = Enum.GetValues(typeof(T))
                                               .Cast<T>()
                                               .ToDictionary(@enum => @enum, @enum => new Feature(@enum.ToString()));
        }
    }

    /// <summary>
    /// For holding gyro and accelerometer values, and time.
    /// </summary>
    public struct VerificationGraphValues
    {
        /// <summary>
        /// Returns a new all-NaN value on each get, usable as a placeholder. NaN never equals
        /// itself, so test with double.IsNaN rather than comparing against this.
        /// </summary>
        public static VerificationGraphValues NaN
        {
            get => new VerificationGraphValues()
            {
                AX = double.NaN,
                AY = double.NaN,
                AZ = double.NaN,
                GX = double.NaN,
                GY = double.NaN,
                GZ = double.NaN,
                T = double.NaN
            };
        }

        public double AX { get; set; }
        public double AY { get; set; }
        public double AZ { get; set; }
        public double GX { get; set; }
        public double GY { get; set; }
        public double GZ { get; set; }
        public double T { get; set; }

        /// <summary>
        /// For converting gyro degrees values to meter arc lengths.
        /// </summary>
        public VerificationGraphValues DegreesToMeters() => new VerificationGraphValues()
        {
            AX = this.AX,
            AY = this.AY,
            AZ = this.AZ,
            GX = this.GX * 0.017453292519943295,
            GY = this.GY * 0.017453292519943295,
            GZ = this.GZ * 0.017453292519943295,
            T = this.T
        };

        public VerificationGraphValues GyroToAbs() => new VerificationGraphValues()
        {
            AX = this.AX,
            AY = this.AY,
            AZ = this.AZ,
            GX = Math.Abs(this.GX),
            GY = Math.Abs(this.GY),
            GZ = Math.Abs(this.GZ),
            T = this.T
        };

        /// <summary>
        /// Static forms of the two conversions, usable as delegates. DegreesToMeters multiplies
        /// only the gyro axes by π/180, so 90 becomes about 1.5708. GyroToAbs makes only the gyro
        /// readings absolute, so -3.5 becomes 3.5. The accelerometer axes and T pass through
        /// unchanged.
        /// </summary>
        public static VerificationGraphValues DegreesToMeters(VerificationGraphValues values) => values.DegreesToMeters();
        public static VerificationGraphValues GyroToAbs(VerificationGraphValues values) => values.GyroToAbs();

        /// <summary>
        /// Each accelerometer and gyro axis takes its own median, but T takes the mean. The result
        /// can therefore combine axis values from different samples. values is passed to seven
        /// separate aggregations.
        /// </summary>
        public static VerificationGraphValues Median(IEnumerable<VerificationGraphValues> values) => new VerificationGraphValues()
        {
            AX = values.Median(b => b.AX),
            AY = values.Median(b => b.AY),
            AZ = values.Median(b => b.AZ),
            GX = values.Median(b => b.GX),
            GY = values.Median(b => b.GY),
            GZ = values.Median(b => b.GZ),
            T = values.Mean(b => b.T)
        };

        /// <summary>
        /// Like Median, except that every field, T included, is a mean.
        /// </summary>
        public static VerificationGraphValues Mean(IEnumerable<VerificationGraphValues> values) => new VerificationGraphValues()
        {
            AX = values.Mean(b => b.AX),
            AY = values.Mean(b => b.AY),
            AZ = values.Mean(b => b.AZ),
            GX = values.Mean(b => b.GX),
            GY = values.Mean(b => b.GY),
            GZ = values.Mean(b => b.GZ),
            T = values.Mean(b => b.T)
        };
    }
}
