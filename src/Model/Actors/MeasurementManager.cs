/*
 * Exposes one device's measurement features to the rest of the app. It re-raises the shared
 * EZAnything events only when they concern this manager's Device. It also pushes the door-radius
 * setting to the connector and saves measurements to the device SD card. Its main job is a
 * manual-mode session: StartManualModeSession stores a long-running task in _ongoingSession. The
 * public recording calls wrap requests as Operation objects and queue them on that session's
 * Coroutine through PerformManualModeOperation. The session loop takes each one with
 * coroutine.Next and answers it with Return, Invalid or Throw. A session must be started before
 * any recording call, and StopManualModeSession cancels it.
 */
using EZMetrology;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.MessageBuilders;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.Tasks;
using JetBrains.Annotations;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace MyPod.Model.Actors
{
    /// <summary>
    /// Every public operation runs its body through StartWriteTask from the base class, so argument
    /// checks made before that call throw synchronously, while checks inside it fault the returned
    /// task.
    /// </summary>
    public class MeasurementManager : CompositeActorBase
    {
        /// <summary>
        /// Shared event source for all devices, which is why every handler below compares e.Device
        /// with Device.
        /// </summary>
        private readonly EZAnything _eza;

        private readonly LicenseManager _licensing;

        /// <summary>
        /// Supplies Device and sends every device command; the manual-mode loop captures it as a
        /// local.
        /// </summary>
        private readonly DeviceCommunicator _communication;

        /// <summary>
        /// Null means no session. It is set by StartManualModeSession and cleared in the session
        /// task's own finally, and it is read from other calls.
        /// </summary>
        private volatile OngoingManualModeSession _ongoingSession;


        private bool _inWaitingState;

        private bool _isLoaded;

        /// <summary>
        /// Current phase of the manual-mode loop, written only from inside the session task.
        /// </summary>
        private ManualRecordState _manualRecordState;

        /// <summary>
        /// Makes Dispose unsubscribe the five event handlers at most once.
        /// </summary>
        private bool disposedValue;

        #region Construction & Destruction

        public Connect Connect { get; }

        public bool InWaitingState
        {
            get { return _inWaitingState; }
            private set { SetValue(ref _inWaitingState, value); }
        }   

        /// <summary>
        /// Read live from the communicator each time; the manager keeps no copy.
        /// </summary>
        public EZSimpleDevice Device { get => _communication.Device; }

        public bool IsLoaded
        {
            get { return _isLoaded; }
            private set { SetValue(ref _isLoaded, value); }
        }

        /// <summary>
        /// No backing field, so changes are announced by hand in ActivateDoor and
        /// ClearVehicleInformation.
        /// </summary>
        public DoorLocation ActiveDoorLocation
        {
            get => Device.CurrentDoorLocation;
        }

        /// <summary>
        /// Each of these is re-raised with this manager as sender, and only for event args whose
        /// Device is this manager's device.
        /// </summary>
        public event EventHandler<MeasurementEventArgs> MeasurementReceived;
        public event EventHandler<DownloadDataReadyArgs> DownloadDataReady;
        public event EventHandler<DownloadDataEventArgs> DataDownloaded;
        public event EventHandler<ManualModeBufferFailedAllocationEventArgs> ManualModeBufferAllocationFailed;
        public event EventHandler<DownloadDataErrorEventArgs> DataDownloadError;

        #endregion

        /// <summary>
        /// Returns null for ConfigurationManager devices and a manager for any other device type,
        /// so callers must handle null. Null arguments throw before the device type is read.
        /// </summary>
        [CanBeNull]
        public static MeasurementManager Create([NotNull] EZAnything ezAnything, [NotNull] LicenseManager licensing, [NotNull] DeviceCommunicator communication)
        {
            if (ezAnything == null) throw new ArgumentNullException(nameof(ezAnything));
            if (licensing == null) throw new ArgumentNullException(nameof(licensing));
            if (communication == null) throw new ArgumentNullException(nameof(communication));

            switch (communication.Device.Type)
            {
                case DeviceType.ConfigurationManager:
                    return null;
                default:
                    return new MeasurementManager(ezAnything, licensing, communication);
            }
        }

        /// <summary>
        /// Subscribes five handlers here; Dispose removes the same five.
        /// </summary>
        private MeasurementManager([NotNull] EZAnything ezAnything, [NotNull] LicenseManager licensing, [NotNull] DeviceCommunicator communication) 
        : base(communication)
        {
            _eza = ezAnything;
            _eza.MeasurementReceived += EZA_MeasurementReceived;
            _eza.ManualModeBufferAllocationFailed += EZA_BufferAllocationFailed;
            _licensing = licensing;
            _communication = communication;
            InWaitingState = false;
            _eza.Connect.DataDownloadedReady += Connect_DownloadDataReady;
            _eza.Connect.DataDownloaded += Connect_DataDownloadListener_PropertyChanged;
            _eza.Connect.DataDownloadedError += Connect_DataDownloadErrorListener;
        }


        /// <summary>
        /// Fails the returned task if already loaded, so a second call does not register the radius
        /// handler twice. If the Radius setting exists and holds a Single, its value divided by
        /// 1000 goes to the connector, for example 2500 becomes 2.5. Later edits are tracked by
        /// DoorRadiusSetting_ValueChanged.
        /// </summary>
        public Task LoadAll()
        {
            return StartWriteTask(async () =>
            {
                if (IsLoaded) throw new InvalidOperationException("Measurement handlers already loaded.");

                await _communication.CommandDevice(device =>
                {
                    // With no Radius setting, or one of another data type, nothing is pushed and
                    // nothing is subscribed, but IsLoaded still becomes true.
                    if (device.GeneralSettings.TryGetValue(DynamicSettingInfo.Key.Radius, out var radius) && radius.DataType == EZMetrology.Enums.DataType.Single)
                    {
                        _eza.Connect.Select(device).SetRadiusofCurvature((float)radius.Value / 1000);
                        radius.ValueChanged += DoorRadiusSetting_ValueChanged;
                    }
                });

                IsLoaded = true;
            });
        }

        /// <summary>
        /// Reverses LoadAll. It ends any manual session first, so the MeasurementControl setting
        /// goes back to None before the radius handler is detached.
        /// </summary>
        public Task UnloadAll()
        {
            return StartWriteTask(async () =>
            {
                // Cleared before anything that can fail, so LoadAll can run again even if the
                // later steps throw.
                IsLoaded = false;
                await StopManualModeSession();

                await _communication.QueryDevice(device =>
                {
                    try
                    {
                        if (device.GeneralSettings.TryGetValue(DynamicSettingInfo.Key.Radius, out var radius) && radius.DataType == EZMetrology.Enums.DataType.Single)
                            radius.ValueChanged -= DoorRadiusSetting_ValueChanged;
                    }
                    catch (System.InvalidOperationException)
                    {
                       // An InvalidOperationException while detaching is only logged, so unloading
                       // still completes.
                       Console.WriteLine ("Could not unsubscribe DoorRadiusSetting_ValueChanged because device lost connection suddenly.");
                    }
                });
            });
        }
        /// <summary>
        /// Both argument checks throw synchronously, and a whitespace-only name is reported as
        /// ArgumentNullException. The returned bool is whatever SendSaveMeasurement reports.
        /// </summary>
        public Task<bool> SaveLastMeasurementToDeviceSD(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName)) throw new ArgumentNullException(nameof(fileName));
            if (!SaveMeasurementHolder.FilePathValid(fileName)) throw new ArgumentException("fileName is not valid.");

            return StartWriteTask(() =>
            {
                // MeterM-mode devices get the MeterM save identifier; every other mode uses
                // Legacy.
                var identifier = Device.Mode == DeviceMode.MeterM ? SaveMeasurementIdentifier.MeterM : SaveMeasurementIdentifier.Legacy;
                return _communication.SendSaveMeasurement(identifier, fileName);
            });
        }


        /// <summary>
        /// The returned task completes once the new session is stored, not when the session ends.
        /// The session itself is the inner StartWriteTask task kept in OngoingManualModeSession.
        /// </summary>
        public Task StartManualModeSession(ManualMode mode)
        {

            return StartWriteTask(async () =>
            {
                // Asking for the running mode again is a no-op. Any other mode first ends the
                // current session, so two sessions never run side by side.
                if (_ongoingSession?.Mode == mode) return;

                await StopManualModeSession();

                var cancellation = new CancellationTokenSource();
                var coroutine = new Coroutine();
                var communication = _communication;
                _ongoingSession = new OngoingManualModeSession(
                    StartWriteTask(async () =>
                    {
                        // One 5000 ms limit serves both the stop-acknowledgement wait and the
                        // download timeout below.
                        var timeout = TimeSpan.FromMilliseconds(5000);

                        try
                        {
                            // A failure here happens outside the inner try, so the setting-reset
                            // finally is not reached; the outer catch faults the coroutine and the
                            // session still clears itself.
                            var settings = Device.GeneralSettings[DynamicSettingInfo.Key.MeasurementControl];
                            try
                            {
                                // A None session ends at once: the inner finally still writes
                                // None, and the outer finally disposes the coroutine and clears
                                // _ongoingSession without calling Complete or Fault.
                                if (mode == ManualMode.None) return;

                                // Applies the mode to the device's MeasurementControl setting; the
                                // finally below restores None however the loop ends.
                                settings.Value = mode;

                                // Cycles through three phases: Waiting for a start, Recording
                                // until a stop or the device finishes, and Stopped until a start,
                                // save or download.
                                while (true)
                                {
                                    ManualRecordState = ManualRecordState.Waiting; // device is btwn measurements awaiting start trigger

                                    // If Next throws OperationCanceledException after
                                    // StopManualModeSession, it leaves every loop, and the outer
                                    // catch completes the coroutine rather than faulting it.
                                    var operation = await coroutine.Next(cancellation.Token);
                                    Task deviceStarted;

                                    try
                                    {
                                        switch (operation)
                                        {
                                            case StartRecording start:
                                            {
                                                // Subscribes before the trigger is sent, so a
                                                // DownloadDataReady raised right after the trigger
                                                // is not missed. The task completes on the first
                                                // such event for this device.
                                                deviceStarted =
                                                    Observable.FromEventPattern<DownloadDataReadyArgs>(
                                                        h => DownloadDataReady += h, h => DownloadDataReady -= h)
                                                    .FirstAsync().ToTask();

                                                await communication.TriggerManualMode(true);
                                                // Completes the caller's StartManualRecording task
                                                // only after the trigger command succeeded.
                                                start.Return();

                                                break;
                                            }

                                            // Any request other than a start is rejected here, and
                                            // the loop stays in Waiting.
                                            default:
                                                operation.Invalid();
                                                continue;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failed trigger is reported to the caller that asked to
                                        // start, and the loop returns to Waiting instead of ending
                                        // the session.
                                        operation.Throw(e);
                                        continue;
                                    }

                                    // start stop loop
                                    while (true)
                                    {
                                        // Exceptions not handled per operation, such as
                                        // cancellation raised by Next, set the Error state and end
                                        // the whole session.
                                        try
                                        {
                                            ManualRecordState = ManualRecordState.Recording; // Recording, so user could choose to stop or save

                                            // Races the next user request against the device
                                            // signalling on its own that data is ready.
                                            var nextOperation = coroutine.Next(cancellation.Token);
                                            var finished = await Task.WhenAny(nextOperation, deviceStarted);

                                            // The device finished first, so the loop moves to the
                                            // Stopped phase without answering any request.
                                            if (finished != nextOperation) break; // device finished recording by itself

                                            var recordingOperation = nextOperation.Result;
                                            try
                                            {
                                                if (recordingOperation is StopRecording stop) // user stopped recording
                                                {
                                                    // Sends the stop trigger, then allows up to 5 s for
                                                    // DownloadDataReady. If the event arrives at 1.2 s
                                                    // the stop succeeds. If nothing comes by 5 s, the
                                                    // TimeoutException reaches the stop caller through
                                                    // Throw and the loop stays in Recording.
                                                    await communication.TriggerManualMode(false);

                                                    if (deviceStarted != await Task.WhenAny(deviceStarted, Task.Delay(timeout)))
                                                    {
                                                        // device did not stop recording in time!
                                                        throw new TimeoutException(
                                                            "Device did not finish recording in time.");
                                                    }

                                                    stop.Return();

                                                    break;
                                                }

                                                // Requests other than a stop are rejected while
                                                // recording, and recording continues.
                                                recordingOperation.Invalid();
                                            }
                                            catch (Exception e)
                                            {
                                                recordingOperation.Throw(e);
                                            }
                                        }
                                        catch
                                        {
                                            ManualRecordState = ManualRecordState.Error;
                                            throw;
                                        }
                                    }

                                    // now awaiting save/download or a new recording
                                    var backToWaiting = false;
                                    // Stopped phase: it repeats until a start, a successful save
                                    // or a successful download sends the loop back to Waiting.
                                    while (!backToWaiting)
                                    {
                                        // Reset on every pass, so a SaveFailed or Cancelled state
                                        // set by a failed request below is replaced by Stopped
                                        // right after that request is answered.
                                        ManualRecordState = ManualRecordState.Stopped; // device not recording anymore, data is waiting to save/download

                                        var stoppedOperation = await coroutine.Next(cancellation.Token);

                                        try
                                        {
                                            switch (stoppedOperation)
                                            {
                                                // A repeated stop is acknowledged and changes
                                                // nothing.
                                                case StopRecording stopAgain: // user stopped recording again without saving
                                                    stopAgain.Return();
                                                    break;

                                                // A start request only switches the loop back to the
                                                // Waiting phase.
                                                case StartRecording _:
                                                    backToWaiting = true;
                                                    break;

                                                // User wants to save current data to the SD card.
                                                case SaveRecording op when mode == ManualMode.ByCommand:
                                                {
                                                    // Saving is only allowed in ByCommand mode; in any
                                                    // other mode a save request falls to default and is
                                                    // rejected. The MeterM identifier is used whatever
                                                    // the device's mode.
                                                    ManualRecordState = ManualRecordState.Saving;
                                                    var success = await communication.SendSaveMeasurement(SaveMeasurementIdentifier.MeterM, op.FileName);

                                                    if (success) // It did write the file to the Device SD card.
                                                    {
                                                        ManualRecordState = ManualRecordState.Saved;
                                                        op.Return();
                                                    }
                                                    else
                                                    {
                                                        ManualRecordState = ManualRecordState.SaveFailed;
                                                        // This exception is caught below and passed to the
                                                        // save caller, and the loop stays in the Stopped
                                                        // phase.
                                                        throw new Exception("Device failed to save manual data to SD!");
                                                    }

                                                    backToWaiting = true;
                                                    break;
                                                }

                                                // Downloading is only allowed in RealTimeBuffered
                                                // mode.
                                                case DownloadRecording download when mode == ManualMode.RealTimeBuffered:
                                                {
                                                    // The first DataDownloaded event for this device
                                                    // supplies the result, with its curve data copied
                                                    // into an array.
                                                    var deviceDownloaded =
                                                        Observable.FromEventPattern<DownloadDataEventArgs>(
                                                            h => DataDownloaded += h, h => DataDownloaded -= h)
                                                        .FirstAsync()
                                                        .Select(p => p.EventArgs.Data.ToArray());

                                                    // Turns a DataDownloadError event into an error
                                                    // carrying the event's MessageType. Through
                                                    // TakeUntil below, that error fails the download.
                                                    var deviceDownloadError =
                                                        Observable.FromEventPattern<DownloadDataErrorEventArgs>(
                                                                h => DataDownloadError += h,
                                                                h => DataDownloadError -= h
                                                        )
                                                        .Do(p => throw new Exception(p.EventArgs.MessageType));

                                                    // timeout 5s
                                                    var downloadTask = deviceDownloaded
                                                        .TakeUntil(deviceDownloadError)
                                                        .Timeout(timeout)
                                                        .ToTask();

                                                    // ToTask has already subscribed, so both events are
                                                    // being watched before the download command is sent.
                                                    // With no data after 5 s, Timeout fails the task
                                                    // with a TimeoutException.
                                                    try
                                                    {
                                                        ManualRecordState = ManualRecordState.Saving;
                                                        await communication.DownloadManualData();

                                                        await downloadTask;
                                                    }
                                                    catch (OperationCanceledException)
                                                    {
                                                        // The rethrown exception is caught by the handler
                                                        // below and sent to the download caller, so a
                                                        // cancelled download does not end the session.
                                                        ManualRecordState = ManualRecordState.Cancelled;
                                                        throw;
                                                    }
                                                    catch
                                                    {
                                                        ManualRecordState = ManualRecordState.SaveFailed;
                                                        throw;
                                                    }

                                                    // Reading Result is safe here because downloadTask
                                                    // was awaited above.
                                                    download.Return(downloadTask.Result);

                                                    backToWaiting = true;
                                                    break;
                                                }

                                                default:
                                                    stoppedOperation.Invalid();
                                                    break;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // Answers the failing request with its exception while
                                            // keeping the loop, and so the session, alive.
                                            stoppedOperation.Throw(e);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // Always leaves the device out of manual mode, whether the session
                                // was cancelled or failed.
                                settings.Value = ManualMode.None;
                            }
                        }
                        catch (OperationCanceledException)
                        {
                            // Cancellation is the normal way a session ends, so pending and later
                            // requests see completion rather than a fault.
                            coroutine.Complete();
                        }
                        catch (Exception exception)
                        {
                            // Any other escaped exception faults the coroutine so later requests
                            // fail with that cause.
                            coroutine.Fault(exception);
                        }
                        finally
                        {
                            coroutine.Dispose();
                            // Clears the field only after the coroutine is disposed, so
                            // PerformManualModeOperation sees either a live session or none.
                            _ongoingSession = null;
                        }
                    }),
                    cancellation,
                    coroutine,
                    mode
                );
            });
        }

        /// <summary>
        /// Takes the session's task first and cancels in the finally, so the returned task
        /// completes when the session has unwound and restored the setting. With no session it
        /// returns a completed task.
        /// </summary>
        public Task StopManualModeSession()
        {
            return StartWriteTask(() =>
            {
                var session = _ongoingSession;
                if (session == null) return Task.CompletedTask;

                try
                {
                    return session.Task; // stop it
                }
                finally
                {
                    session.Cancellation.Cancel();
                }
            });
        }

        /// <summary>
        /// These request types carry no data; the loop tells them apart by type alone.
        /// </summary>
        private sealed class StartRecording : Operation<VoidTaskResult>
        {
        }

        public Task StartManualRecording() => PerformManualModeOperation(new StartRecording());

        private sealed class StopRecording : Operation<VoidTaskResult>
        {
        }

        public Task StopManualRecording() => PerformManualModeOperation(new StopRecording());

        private sealed class SaveRecording : Operation<VoidTaskResult>
        {
            public string FileName { get; set; }
        }

        /// <summary>
        /// The file name is checked synchronously, before any session check.
        /// </summary>
        public Task SaveManualRecording(string fileName)
        {
            var save = new SaveRecording();
            if (!SaveMeasurementHolder.FilePathValid(fileName)) throw new ArgumentException("File name not valid", nameof(fileName));
            save.FileName = fileName;

            return PerformManualModeOperation(save);
        }

        /// <summary>
        /// The only request that returns data, namely the downloaded curves.
        /// </summary>
        private sealed class DownloadRecording : Operation<CurveData[]>
        {
        }

        public Task<CurveData[]> DownloadManualRecording() => PerformManualModeOperation(new DownloadRecording());

        /// <summary>
        /// Queues the request on the running session's coroutine and returns the task that the
        /// session loop later completes. With no session, the returned task fails with
        /// InvalidOperationException.
        /// </summary>
        private Task<TResult> PerformManualModeOperation<TResult>(Operation<TResult> operation)
        {
            if (operation == null)
                throw new ArgumentNullException(nameof(operation));

            return StartWriteTask(() =>
            {
                var result = _ongoingSession?.Coroutine.Perform(operation);
                if (result == null)
                {
                    throw new InvalidOperationException("Manual mode session must be started.");
                }

                return result;
            });
        }

        /// <returns>true if vin is valid</returns>
        public static bool IsValidVIN(string vin)
        {
            // empty
            // shorter than 4 or longer than 6
            // must be 0-9 or upper A-Z
            return !string.IsNullOrEmpty(vin) && vin.Length >= 4 && vin.Length <= 6 && Regex.IsMatch(vin, "^[A-Z0-9]*$");
        }

        /// <summary>
        /// Both checks throw synchronously. A null vin shows the fixed text "MYPOD"; a non-null vin
        /// must pass IsValidVIN.
        /// </summary>
        public Task ActivateDoor(DoorLocation location, string vin = null)
        {
            if (!Enum.IsDefined(typeof(DoorLocation), location)) throw new ArgumentOutOfRangeException(nameof(location), location, "Undefined DoorLocation value.");
            if (vin != null && !IsValidVIN(vin)) throw new ArgumentException("IsValidVIN() returned false.", nameof(vin));

            return StartWriteTask(async () =>
            {
                // The VIN is displayed before the door is activated, and change listeners are
                // notified only after both commands finish.
                await _communication.DisplayVIN(vin ?? "MYPOD");
                await _communication.ActivateDoor(location);

                // Here we notify UI that this value has changed -- not other places update it or use INPC version of the setter
                OnPropertyChanged(nameof(ActiveDoorLocation));
            });
        }

        /// <summary>
        /// Undoes ActivateDoor in the opposite order: first the door is set to None, then the VIN
        /// is erased.
        /// </summary>
        public Task ClearVehicleInformation()
        {
            return StartWriteTask(async () =>
            {
                await _communication.ActivateDoor(DoorLocation.None);
                await _communication.EraseVIN();

                // Here we notify UI that this value has changed -- not other places update it or use INPC version of the setter
                OnPropertyChanged(nameof(ActiveDoorLocation));
            });
        }

        /// <summary>
        /// Uses the same divide-by-1000 conversion as LoadAll and ignores new values that are not
        /// float.
        /// </summary>
        private void DoorRadiusSetting_ValueChanged(object sender, DynamicSetting.ValueChangedEventArgs e)
        {
            if (e.NewValue is float d)
                _eza.Connect.Select(Device).SetRadiusofCurvature((float) d / 1000);
        }

        /// <summary>
        /// A sender other than the shared EZAnything throws; events for other devices are silently
        /// dropped.
        /// </summary>
        private void EZA_MeasurementReceived(object sender, MeasurementEventArgs e)
        {
            if (_eza != sender) throw new ArgumentException("Unexpected sender.");
            if (e.Device != Device) return;

            OnMeasurementReceived(e);
        }

        private void EZA_BufferAllocationFailed(object sender, ManualModeBufferFailedAllocationEventArgs e)
        {
            if (_eza != sender) throw new ArgumentException("Unexpected sender.");
            if (e.Device != Device) return;

            OnFailedBufferAllocation(e);
        }

        /// <summary>
        /// This and the next two handlers apply the same sender and device checks against the
        /// connector. DownloadDataReady, DataDownloaded and DataDownloadError feed the manual-mode
        /// loop's waits.
        /// </summary>
        public void Connect_DownloadDataReady(object sender, DownloadDataReadyArgs e)
        {
            if (_eza.Connect != sender) throw new ArgumentException("Unexpected sender.");
            if (e.Device != Device) return;

            OnDownloadDataReady(e);
        }

        public void Connect_DataDownloadListener_PropertyChanged(object sender, DownloadDataEventArgs e)
        {
            if (_eza.Connect != sender) throw new ArgumentException("Unexpected sender.");
            if (e.Device != Device) return;

            OnDataDownloaded(e);
        }

        public void Connect_DataDownloadErrorListener(object sender, DownloadDataErrorEventArgs e)
        {
            if (_eza.Connect != sender) throw new ArgumentException("Unexpected sender.");
            if (e.Device != Device) return;

            OnDataDownloadErrorListener(e);
        }

        /// <summary>
        /// Re-raises with this manager as sender; if nothing has subscribed, nothing happens.
        /// </summary>
        private void OnMeasurementReceived(MeasurementEventArgs eventArgs)
        {
            this.MeasurementReceived?.Invoke(this, eventArgs);
        }
        private void OnFailedBufferAllocation(ManualModeBufferFailedAllocationEventArgs eventArgs)
        {
            this.ManualModeBufferAllocationFailed?.Invoke(this, eventArgs);
        }

        private void OnDownloadDataReady(DownloadDataReadyArgs eventArgs)
        {
            this.DownloadDataReady?.Invoke(this, eventArgs);
        }

        private void OnDataDownloaded(DownloadDataEventArgs eventArgs)
        {
            this.DataDownloaded?.Invoke(this, eventArgs);
        }

        private void OnDataDownloadErrorListener(DownloadDataErrorEventArgs eventArgs)
        {
            this.DataDownloadError?.Invoke(this, eventArgs);
        }
        /// <summary>
        /// Waiting, Recording, Stopped, Saving, Saved, SaveFailed, Cancelled or Error, following
        /// the session loop's current phase.
        /// </summary>
        public ManualRecordState ManualRecordState
        {
            get { return _manualRecordState; }
            private set { SetValue(ref _manualRecordState, value); }
        }
        /// <summary>
        /// Detaches the five constructor subscriptions once. The radius subscription is removed by
        /// UnloadAll, not here, and the base class is disposed on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _eza.MeasurementReceived -= EZA_MeasurementReceived;
                    _eza.ManualModeBufferAllocationFailed -= EZA_BufferAllocationFailed;
                    _eza.Connect.DataDownloadedReady -= Connect_DownloadDataReady;
                    _eza.Connect.DataDownloaded -= Connect_DataDownloadListener_PropertyChanged;
                    _eza.Connect.DataDownloadedError -= Connect_DataDownloadErrorListener;
                }

                disposedValue = true;
            }
            base.Dispose(disposing);
        }
    }
}
