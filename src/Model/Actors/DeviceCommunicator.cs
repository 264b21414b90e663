using MyPod.Enums;
using MyPod.Model.DeviceSettings;
using MyPod.Model.Firmware;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;


using EZMetrology.EZAnything.Data.Models;
using EZMetrology.EZAnything.Data.SettingProfiles;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.EZAnything.Data.MeasurementStreams;
using EZMetrology.EZAnything.Data.MessageBuilders;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Configuration;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Interfaces;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Linq;

namespace MyPod.Model.Actors
{
    public class DeviceCommunicator : ActorBase, IDisposable
    {
        #region fields

        private readonly object gate = new object();
        private readonly LicenseManager _licensing;
        private readonly EZAnything _eza;
        private readonly EZSimpleDevice _device;

        #endregion // fields


        #region properties

        public EZSimpleDevice Device
        {
            get => _device;
        }

        #endregion // properties


        #region events

        public event EventHandler<LostConnectionEventArgs> LostConnection;
        public event EventHandler<ReconnectEventArgs> Reconnect;
        public event EventHandler<ICalibratorMessageEventArgs> ReceivedCalibratorMessage;

        #endregion // events


        #region factory API

        /// <summary>
        ///  Create a new <see cref="DeviceCommunicator"/> instance for a connected ANYTHING or ANYTHING Compact device.
        /// </summary>
        /// <param name="licensing"><paramref name="device"/>'s parent <see cref="LicenseManager"/>. Cannot be null.</param>
        /// <param name="ezAnything"><paramref name="device"/>'s parent <see cref="EZAnythingInstance"/>. Cannot be null.</param>
        /// <param name="device">The target device. Cannot be null.</param>
        public static DeviceCommunicator Create(LicenseManager licensing, EZAnything ezAnything, EZSimpleDevice device)
        {
            if(licensing == null)
                throw new ArgumentNullException("licensing");

            if(ezAnything == null)
                throw new ArgumentNullException("ezAnything");

            if(device == null)
                throw new ArgumentNullException("device");

            // The device must belong to this EZAnything's Connect collection. Otherwise the device
            // filters in the event handlers would never match and no events would be forwarded.
            if(!ezAnything.Connect.Devices.Contains(device))
                throw new ArgumentException("EZSimpleDevice not contained within Connect.");

            return new DeviceCommunicator(licensing, ezAnything, device);
        }


        private DeviceCommunicator(LicenseManager licensing, EZAnything ezAnything, EZSimpleDevice device)
        {
            _licensing = licensing;
            _device = device;
            _eza = ezAnything;
            // These subscriptions keep this instance reachable from _eza and its handlers firing
            // until Dispose removes them.
            _eza.DeviceDisconnected += EZA_DeviceDisconnected;
            _eza.ReconnectRequested += EZA_DeviceReconnectRequested;
            _eza.ReceivedCalibratorMessage += EZA_ReceivedCalibratorMessage;
        }

        #endregion // factory API


        #region event hooks

        private void EZA_ReceivedCalibratorMessage(object sender, ICalibratorMessageEventArgs e)
        {
            // Calibrator messages for other devices on the same EZAnything are dropped, so
            // subscribers only see this Device's messages.
            if(e.Device != Device)
                return;

            ReceivedCalibratorMessage?.Invoke(this, e);
        }

        private void EZA_DeviceDisconnected(object sender, DisconnectedEventArgs e)
        {
            // Events from the shared EZAnything cover every device it holds, so disconnects of
            // other devices are dropped here.
            if(e.Device != Device)
                return;

            // Only a soft disconnect is ignored. Hard, UsbPowerLost and any other DisconnectType
            // value fall through and raise LostConnection.
            switch(e.Type)
            {
                case DisconnectType.Soft:
                    {
                        return;
                    }

                case DisconnectType.Hard:
                case DisconnectType.UsbPowerLost:
                    {
                        break;
                    }

                default:
                    {
                        break;
                    }
            }

            OnLostConnection();
        }

        private void EZA_DeviceReconnectRequested(object sender, ReconnectEventArgs e)
        {
            // Reconnect requests for other devices on the same EZAnything are dropped here.
            if(e.Device != Device)
                return;
            // Exceptions thrown by Reconnect subscribers are caught and written to the console.
            // They never propagate back into EZAnything's event raise.
            try
            {
                OnReconnectInitiation();
            }
            catch(Exception ex)
            {
                Console.WriteLine(
                    "Device reconnect failed"
                );

                Console.WriteLine(ex.StackTrace);
            }
        }

        #endregion // event hooks


        #region public API

        // device communication API

        /// <summary>
        /// Connect to the <see cref="EZSimpleDevice"/> using a predetermined method. For ANYTHING devices this means via USB if it is connected through USB; otherwise, via network if it is connected through Network; otherwise, null.
        /// <para/>
        /// For ANYTHING Compact devices this means via USB if a USB connection exists; otherwise, null.
        /// </summary>
        public Task Connect()
        {
            return StartWriteTask(async () => {
                // The license is checked inside the delegate passed to StartWriteTask. The Feature
                // getter reads _licensing.Features on each access, so the current license state
                // applies each time the delegate runs, not the state at call time.
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new System.InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                // Every connection type except Bluetooth may be tried.
                await _eza.Connect.ConnectToDeviceAsync(Device, ConnectionTypes.All.Without(ConnectionTypes.Bluetooth));
            });
        }


        /// <summary>
        /// Connect to the <see cref="EZSimpleDevice"/> using a specific <see cref="ConnectionType"/>.
        /// </summary>
        /// <param name="connectType">The connection type to use.</param>
        public Task Connect(ConnectionType connectType)
        {
            return StartWriteTask(async () =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                await _eza.Connect.ConnectToDeviceAsync(Device, connectType);
            });
        }


        /// <summary>
        /// Connect to the <see cref="EZSimpleDevice"/> using a specific <see cref="ConnectionType"/> and connection parameter.
        /// </summary>
        /// <param name="connectType">The connection type to use.</param>
        /// <param name="address">the connection parameter: IP address for an ANYTHING or Serial Number for an ANYTHING Compact</param>
        public Task Connect(ConnectionType connectType, string address)
        {
            return StartWriteTask(async () =>{
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                    await _eza.Connect.ConnectToDeviceAsync(Device, connectType, address);
            });
        }


        /// <summary>
        /// Configure the <see cref="EZSimpleDevice"/> to start communicating over the network (ANYTHING devices only)
        /// and write all pertinent setting changes to FLASH.
        /// </summary>
        public Task InitialConfiguration()
        {
            return StartWriteTask(async () =>{
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                await _eza.Connect.ConfigureDeviceAsync(Device);
            });
        }


        /// <summary>
        /// Enable a <see cref="EZSimpleDevice"/>'s <see cref="ConnectionType"/>.
        /// 
        /// Enable (<c>true</c>) or disable (<c>false</c>) a <see cref="EZSimpleDevice"/>'s <see cref="ConnectionType"/>.
        /// In order to disable a connection type, at least one other type of connection must be active before making the request.
        /// If no connection, enabled or disabled, use <see cref="Connect.ConfigureDevice"/> to establish a connection.
        /// </summary>
        /// <param name="connectionType">The desired connection type to configure.</param>
        public Task EnableConnectionType(ConnectionType connectionType)
        {
            return StartWriteTask(async () =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                await _eza.Connect.EnableConnectionTypeAsync(Device, connectionType);
            });
        }


        /// <summary>
        /// Disconnect from a <see cref="EZSimpleDevice"/> and close the communication port.
        /// </summary>
        public Task Disconnect()
        {
            return StartWriteTask(async () =>
            {
                // Passing false to DisconnectAsync is the only flag this class ever uses for
                // disconnects.
                await _eza.Connect.DisconnectAsync(Device, false);
            });
        }


        // device information query commands

        /// <summary>
        /// Query the <see cref="EZSimpleDevice"/> device information and get its serial number, firmware version, submodel code, and counts.
        /// </summary>
        public Task InquireDeviceInfo()
        {
            return StartWriteTask(() => _eza.Connect.Select(Device).InquireDeviceInfo() );
        }


        // device control commands

        /// <summary>
        /// Reboot the <see cref="EZSimpleDevice"/>.
        /// 
        /// This will cause a connection disconnect event if the target device responds to the request.
        /// 
        /// If no response is registered, the device does not have internal firmware capable of responding.
        /// In such a case the device must be physically rebooted manually by power or USB disconnect and
        /// subsequent reconnect.
        /// 
        /// ANYTHING devices only support reboots if the device is in Maintenance mode.
        /// </summary>
        public Task Reboot(IProgress<ProgressEventArgs> progress = null)
        {
            return StartWriteTask(async () =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                // Progress may be null; it is passed through unchanged.
                await _eza.Connect.RebootDeviceAsync(_device, progress);
            });
        }


        /// <summary>
        /// Places the target device into a fault sleep mode in order to exit the device. This mode can only by exited by:
        /// * hard re-connection (USB cycle)
        /// * power cycle
        /// * firmware update
        ///
        /// This method should really only be used in response to an ANYTHING where an error has been identified, since this
        /// tool uses firmware for recovery that requires specific compatibility with the firmware installed on the target
        /// ANYTHING.
        /// </summary>
        public Task EnterDeepSleep()
        {
            return StartWriteTask(() =>{
                _eza.Connect.Select(Device).EnterDeepSleep();
            });
        }


        /// <summary>
        /// Saves all non-factory calibration / settings values to device flash. Call this commands after changing
        /// any calibration / settings values if you wish to persist them.
        /// </summary>
        public Task SaveToFlash(SaveToFlashOption option)
        {
            return StartWriteTask(async () =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                // The option is forwarded as given and is not validated here.
                await _eza.Connect.SaveToFlashAsync(_device, option);
            });
        }


        /// <summary>
        /// Install an EZ firmware package on the device. If the camera was unable to establish communication
        /// we can send the firmware file directly to the device and reprogram it that way.
        /// </summary>
        public Task InstallFirmware(FirmwarePackage firmware, Progress<ProgressEventArgs> progress)
        {
            // Argument checks run before StartWriteTask is called, so a null package or progress
            // throws synchronously instead of through the returned task.
            if (firmware == null)
                throw new ArgumentNullException("firmware");

            if(progress == null)
                throw new ArgumentNullException("progress");

            return StartWriteTask(async () =>
            {
                if(!InstallFirmwareFeature.IsEnabled)
                    throw new InvalidOperationException($"{InstallFirmwareFeature} feature is disabled.");

                // The firmware image is obtained inside the delegate, so it is read when the write
                // task runs. This command is gated by InstallFirmware rather than ConfigureDevice.
                await _eza.Connect.UpdateFirmwareAsync(_device, firmware.GetFirmwareImage(), progress);
            });
        }


        // device settings

        /// <summary>
        /// Set multiple settings in a single batch.
        /// </summary>
        /// <param name="settingValuePairs">Tuples containing <see cref="DeviceSetting"/>s and values to set. Cannot be null.</param>
        public Task SetSettingsInBatch(IEnumerable<(DeviceSetting, object)> settingValuePairs)
        {
            if(settingValuePairs == null)
                throw new ArgumentNullException("settingValuePairs");

            // The sequence is enumerated inside the write delegate, not at call time. A lazy
            // sequence is therefore evaluated when the delegate runs.
            return StartWriteTask(() =>
            {
                if(!DeviceSettingsFeature.IsEnabled)
                    throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");

                // Scope message sends.
                using(_device.GeneralSettings.DeferSettingsChanged())
                using(_device.FactorySettings.DeferSettingsChanged())
                {
                    // If a setter throws partway through, values already assigned stay set. Both
                    // deferral scopes are still closed by the using statements, factory first,
                    // then general.
                    foreach(var (setting, value) in settingValuePairs)
                        setting.Value = value;
                }
            });
        }


        // profile API

        /// <summary>
        /// Activate the provided <see cref="SettingProfile"/> for MES or tool control. Activating a non-default <see cref="SettingProfile"/>
        /// gives the connected client exclusive control over that device.
        ///
        /// Activating a <see cref="SettingProfile"/> will change <see cref="DeviceSettingType.Mode"/>.
        ///
        /// <paramref name="profile"/> must be contained in the target device's collection of owned setting profiles.
        /// </summary>
        /// <param name="profile">The profile to activate.</param>
        public Task<SettingProfile> ActivateProfile(SettingProfile profile)
        {
            if(profile == null)
                throw new ArgumentNullException(nameof(profile));

            // The returned profile is whatever the library's ActivateProfile yields, not
            // necessarily the instance passed in.
            return StartWriteTask<SettingProfile>(async () =>
            {
                if(!SettingProfilesFeature.IsEnabled)
                    throw new InvalidOperationException($"{SettingProfilesFeature} feature is disabled.");

                return await _eza.Connect.Select(Device).ActivateProfile(profile);
            });
        }


        /// <summary>
        /// Deactivate the <see cref="SettingProfile"/> for MES or tool control and relinquish exclusive control over the device.
        ///
        /// A device's <see cref="SettingProfile"/> will be set to the default profile.
        /// </summary>
        public Task DeactivateProfile()
        {
            return StartWriteTask(async () =>
            {
                if(!SettingProfilesFeature.IsEnabled)
                    throw new InvalidOperationException($"{SettingProfilesFeature} feature is disabled.");

                await _eza.Connect.Select(Device).DeactivateProfile();
            });
        }


        // LatchDetect API

        /// <summary>
        /// Start a session containing a series of <see cref="LatchDetectSettings"/> individually applicable to the device's <see cref="MeasurementQuality.Normal"/> and <see cref="MeasurementQuality.High"/> level settings.
        /// </summary>
        public Task<LatchDetectSession> StartLatchSettingsSession(LatchDetectManager manager)
        {
            // A null manager throws synchronously; StartSession is called only when the write
            // delegate runs.
            if(manager == null)
                throw new ArgumentNullException("manager");

            return StartWriteTask(() =>
            {
                if(!DeviceSettingsFeature.IsEnabled)
                    throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");

                return manager.StartSession();
            });
        }


        /// <summary>
        /// Apply the provided <see cref="LatchDetectSettings"/> to a device using the targeted <see cref="LatchDetectStatus"/>.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="status"/> is null.</exception>
        /// <exception cref="ArgumentException">Thrown if <paramref name="status"/> is not of this device.</exception>
        public Task ApplyLatchSettings(LatchDetectStatus status, LatchDetectSettings settings)
        {
            if(status == null)
                throw new ArgumentNullException("status");

            // The status must refer to this communicator's Device, otherwise the settings would be
            // applied to another device's status.
            if(Device != status.Device)
                throw new ArgumentException("status is not of Device.");

            // Settings with more than 744 source measurements are rejected before StartWriteTask
            // is called, so nothing reaches the device. A null SourceMeasurements passes this
            // check, because a null count compared with 744 is false.
            if(settings.SourceMeasurements?.Count > 744)
                throw new ArgumentException($"Must not have more than {744} source measurements.", nameof(settings));

            return StartWriteTask(async () =>
            {
                if(!DeviceSettingsFeature.IsEnabled)
                    throw new InvalidOperationException($"{DeviceSettingsFeature} feature is disabled.");

                try
                {
                    // The deferral scope closes before the pending-set wait below. That wait
                    // therefore also covers any sends held back while the settings were being
                    // applied.
                    using(_device.GeneralSettings.DeferSettingsChanged())
                        status.ApplySettings(settings);
                }
                catch(KeyNotFoundException knfe)
                {
                    Console.WriteLine($"{_device} is missing necessary {nameof(_device.GeneralSettings)} and so cannot apply latch settings: {knfe.Message}");
                    // The exception is rethrown with "throw;", which keeps the original stack, so
                    // the returned task still faults. The console line only adds which device was
                    // missing settings.
                    throw;
                }

                // After settings are written, make sure all messages have gone out.
                await Task.Run(async () =>
                {
                    // Poll until the device reports no pending setting sets, so the returned task
                    // completes only after the latch settings have gone out. The loop runs on the
                    // thread pool through Task.Run, and Task.Yield gives up the thread between
                    // checks. If PendingSettingSets never reaches zero, the task never completes.
                    while(_device.PendingSettingSets > 0)
                        await Task.Yield();
                });
            });
        }


        /// <summary>
        /// End a <see cref="LatchDetectSession"/>.
        /// </summary>
        public Task EndLatchSettingsSession(LatchDetectSession session)
        {
            if(session == null)
                throw new ArgumentNullException("session");

            return StartWriteTask(() => session.EndSession());
        }


        /// <summary>
        /// Requests the <see cref="EZSimpleDevice"/> save the current measurement to the named file.
        /// </summary>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="kind"/> is not defined within <see cref="SaveMeasurementIdentifier"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="fileName"/> is null, empty, or whitespace.">.</exception>
        public Task<bool> SendSaveMeasurement(SaveMeasurementIdentifier kind, string fileName)
        {
            // Validation order matters: the enum check runs first, then the blank check, then
            // FilePathValid. FilePathValid is therefore never called with a null or blank name.
            if(!Enum.IsDefined(typeof (SaveMeasurementIdentifier), kind))
                throw new InvalidEnumArgumentException(nameof(kind), (int)kind, typeof(SaveMeasurementIdentifier));

            // Empty and whitespace names also throw ArgumentNullException, not ArgumentException.
            if(string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentNullException("fileName");

            if(!SaveMeasurementHolder.FilePathValid(fileName))
                throw new ArgumentException("fileName is not valid.");

            return StartWriteTask(() =>
            {
                _eza.Connect.Select(Device).SendSaveMeasurement(new SaveMeasurementHolder(kind, fileName), out var task);
                // Single() throws unless exactly one task comes back. The returned Task<bool> is
                // that library task's result.
                return task.Single();
            });
        }

        
        // measurement streaming API

        /// <summary>
        /// Start streaming measurements using default values.
        /// </summary>
        public (Task<Stream.Full> getCompletedStreamTask, Task stopStreamingTask) StreamMeasurements()
        {
            // The stream is started by a single write task. Both returned tasks await this same
            // task, so the stream starts once, and a failure to start faults both of them with the
            // same exception.
            var task = StartWriteTask(() =>
            {
                // Single() throws unless the library returns exactly one stream task and one stop
                // task. Any such throw surfaces through both returned tasks.
                _eza.Connect.Select(Device).StreamMeasurements(out var streamTasks, out var stopStreamTasks, null);
                return (getCompletedStreamTask: streamTasks.Single(), stopStreamingTask: stopStreamTasks.Single());
            });

            // Both local functions are invoked here, before returning, so each one is already
            // awaiting the start task when the caller receives the tuple.
            return (getCompletedStreamTask: getCompleted(), stopStreamingTask: stopStreaming());


            async Task<Stream.Full> getCompleted()
            {
                var result = await task;
                return await result.getCompletedStreamTask;
            }

            async Task stopStreaming()
            {
                var result = await task;
                await result.stopStreamingTask;
            }
        }


        /// <summary>
        /// Start streaming measurements using the provided configuration. If <paramref name="configuration"/> is null,
        /// default values will be used.
        /// </summary>
        /// <param name="configuration">The stream configuration to use.</param>
        public (Task<Stream.Configured> getCompletedStreamTask, Task stopStreamingTask) StreamMeasurements(Stream.Configuration configuration)
        {
            // Same shape as the default overload: one start task, awaited by both returned tasks.
            // Passing a null configuration selects default values.
            var task = StartWriteTask(() =>
            {
                _eza.Connect.Select(Device).StreamMeasurements(out var streamTasks, out var stopStreamTasks, configuration, null);
                return (getCompletedStreamTask: streamTasks.Single(), stopStreamingTask: stopStreamTasks.Single());
            });

            return (getCompletedStreamTask: getCompleted(), stopStreamingTask: stopStreaming());


            async Task<Stream.Configured> getCompleted()
            {
                var result = await task;
                return await result.getCompletedStreamTask;
            }

            async Task stopStreaming()
            {
                var result = await task;
                await result.stopStreamingTask;
            }
        }


        /// <summary>
        /// Enables or disables triggering a read while manually triggering.
        /// </summary>
        /// <param name="enable">True enables triggering. False disables.</param>
        public Task TriggerManualMode(bool enable)
        {
            return StartWriteTask(() =>
            {
                // The mode is read when the delegate runs, not when TriggerManualMode is called.
                // Any mode other than Manual throws.
                if(Device.Mode != DeviceMode.Manual)
                    throw new System.InvalidOperationException($"Must be in {DeviceMode.Manual}.");

                _eza.Connect.Select(Device).TriggerManualMode(enable);
            });
        }


        /// <summary>
        /// Requests the device to start uploading stored measurement data to local storage.
        /// </summary>
        public Task DownloadManualData()
        {
            return StartWriteTask(() =>
            {
                // As with TriggerManualMode, the device must be in Manual mode at the moment the
                // delegate runs.
                if(Device.Mode != DeviceMode.Manual)
                    throw new System.InvalidOperationException($"Must be in {DeviceMode.Manual}.");

                _eza.Connect.Select(Device).DownloadManualData();
            });
        }


        /// <summary>
        /// Displays the VIN within the sensor field of view.
        /// If within 70 mm and sensor has Display Mode = 2, sensor will show VIN number.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown i <paramref name="vin"/> is whitespace, empty, or null.</exception>
        public Task DisplayVIN(string vin)
        {
            // Null, empty and whitespace VINs are rejected before StartWriteTask is called.
            if(string.IsNullOrWhiteSpace(vin))
                throw new ArgumentException("vin");

            return StartWriteTask(async () =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                _eza.Connect.Select(_device).DisplayVin(vin, out var tasks);
                // The returned task completes only after all the library's display tasks complete.
                // It faults if any of them faults.
                await Task.WhenAll(tasks);
            });
        }


        /// <summary>
        /// Erases the VIN from the device.
        /// </summary>
        public Task EraseVIN()
        {
            return StartWriteTask(() => _eza.Connect.Select(_device).EraseVin() );
        }


        /// <summary>
        /// Activates the door switch.
        /// </summary>
        /// <param name="location">The right or left door.</param>
        public Task ActivateDoor(DoorLocation location)
        {
            // Undefined enum values are rejected before any write task is started.
            if(!Enum.IsDefined(typeof(DoorLocation), location))
                throw new InvalidEnumArgumentException(nameof(location), (int)location, typeof(DoorLocation));

            return StartWriteTask(async () =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                _eza.Connect.Select(_device).ActivateDoor(location, out var tasks);
                // The returned task waits for every task the library produced for the door
                // activation.
                await Task.WhenAll(tasks);
            });
        }


        // Calibrator APIs

        /// <summary>
        /// Sets the calibrator verification test type.
        /// </summary>
        public Task SetCalibratorVerificationTest(VerificationTest test)
        {
            // Undefined VerificationTest values are rejected before any write task is started.
            if(!Enum.IsDefined(typeof(VerificationTest), test))
                throw new InvalidEnumArgumentException(nameof(test), (int)test, typeof(VerificationTest));

            return StartWriteTask(() =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                _eza.Connect.Select(_device).SetCalibratorVerificationTest(test);
            });
        }


        /// <summary>
        /// Begins the calibrator test.
        /// </summary>
        public Task StartCalibratorTest()
        {
            return StartWriteTask(() =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                _eza.Connect.Select(_device).StartCalibratorTest();
            });
        }


        /// <summary>
        /// Stops any active test and sets the calibrator to collect mode.
        /// </summary>
        public Task StopCalibratorTest()
        {
            return StartWriteTask(() =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                _eza.Connect.Select(_device).StopCalibratorTest();
            });
        }


        /// <summary>
        /// Sets the calibrator position to the home position.
        /// </summary>
        public Task SendCalibratorToHomePosition()
        {
            return StartWriteTask(() =>
            {
                if(!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} is disabled.");

                _eza.Connect.Select(_device).SetCalibratorHomePosition();
            });
        }


        // diagnostics API

        public Task<string> RequestDiagnosticJson()
        {
            return StartWriteTask(async () =>
            {
                _eza.Connect.Select(Device).GetDiagnosticJson(out var task);
                // Only the first task in the returned collection is awaited, and its string is the
                // result.
                return await task[0];
            });
        }


        // query APIs

        /// <summary>
        /// Queries device for information.
        /// </summary>
        /// <param name="queryAction">A procedure to perform with any device. Cannot be null.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="queryAction"/> is null.</exception>
        public Task QueryDevice(Action<EZSimpleDevice> queryAction)
        {
            if(queryAction == null)
                throw new ArgumentNullException(nameof(queryAction));

            // Queries go through StartReadTask. Anything that changes device state belongs in
            // CommandDevice, which uses StartWriteTask.
            return StartReadTask(() => queryAction(_device));
        }


        /// <summary>
        /// Queries device for information.
        /// </summary>
        /// <typeparam name="TResult">The type of the result being yielded.</typeparam>
        /// <param name="queryFunction">A function to invoke using the device, returning an arbitrary type. Cannot be null.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="queryFunction"/> is null.</exception>
        public Task<TResult> QueryDevice<TResult>(Func<EZSimpleDevice, TResult> queryFunction)
        {
            if(queryFunction == null)
                throw new ArgumentNullException(nameof(queryFunction));

            return StartReadTask(() => queryFunction(_device));
        }


        /// <summary>
        /// Queries device for information.
        /// </summary>
        /// <typeparam name="TResult">The type of the task result being yielded.</typeparam>
        /// <param name="queryFunctionAsync">An async function to invoke using the device, returning a task with an arbitrary result. Cannot be null.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="queryFunctionAsync"/> is null.</exception>
        public Task<TResult> QueryDevice<TResult>(Func<EZSimpleDevice, Task<TResult>> queryFunctionAsync)
        {
            if(queryFunctionAsync == null)
                throw new ArgumentNullException(nameof(queryFunctionAsync));

            return StartReadTask(() => queryFunctionAsync(_device));
        }


        // command APIs

        /// <summary>
        /// Executes a procedure against the device.
        /// </summary>
        /// <param name="commandAction">A procedure to perform on any device. Cannot be null.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="commandAction"/> is null.</exception>
        public Task CommandDevice(Action<EZSimpleDevice> commandAction)
        {
            if(commandAction == null)
                throw new ArgumentNullException(nameof(commandAction));

            // Commands go through StartWriteTask, the same path as the built-in device commands
            // above.
            return StartWriteTask(() => commandAction(_device));
        }


        /// <summary>
        /// Executes a function against the device.
        /// </summary>
        /// <typeparam name="TResult">The type of the result being yielded.</typeparam>
        /// <param name="commandFunction">A function to invoke using the device, returning an arbitrary type. Cannot be null.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="commandFunction"/> is null.</exception>
        public Task<TResult> CommandDevice<TResult>(Func<EZSimpleDevice, TResult> commandFunction)
        {
            if(commandFunction == null)
                throw new ArgumentNullException(nameof(commandFunction));

            return StartWriteTask(() => commandFunction(_device));
        }


        /// <summary>
        /// Executes an async function against the device.
        /// </summary>
        /// <typeparam name="TResult">The type of the task result being yielded.</typeparam>
        /// <param name="commandFunctionAsync">An async function to invoke using the device, returning a task with an arbitrary result. Cannot be null.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="commandFunctionAsync"/> is null.</exception>
        public Task<TResult> CommandDevice<TResult>(Func<EZSimpleDevice, Task<TResult>> commandFunctionAsync)
        {
            if(commandFunctionAsync == null)
                throw new ArgumentNullException(nameof(commandFunctionAsync));

            // The delegate's task is passed to StartWriteTask, and its result becomes the returned
            // task's result.
            return StartWriteTask(() => commandFunctionAsync(_device));
        }


        #endregion // public API


        #region helpers

        private void OnLostConnection()
        {
            // The event args always carry this communicator's Device.
            OnLostConnection(new LostConnectionEventArgs(Device));
        }


        private void OnLostConnection(LostConnectionEventArgs eventArgs)
        {
            LostConnection?.Invoke(this, eventArgs);
        }


        private void OnReconnectInitiation()
        {
            // The reconnect args carry this communicator's Device, which is also the device the
            // request came from.
            OnReconnectInitiation(new ReconnectEventArgs(Device));
        }


        private void OnReconnectInitiation(ReconnectEventArgs eventArgs)
        {
            Reconnect?.Invoke(this, eventArgs);
        }

        #endregion // helpers


        #region IDisposable

        #region fields

        private bool disposedValue;
        #endregion // fields


        #region properties
        /// <summary>
        /// Each feature property looks up _licensing.Features on every read, so no feature state is
        /// cached here.
        /// </summary>
        private Feature ConfigureDeviceFeature
        {
            get => _licensing.Features[ConfigFeatures.ConfigureDevice];
        }

        private Feature DeviceSettingsFeature
        {
            get => _licensing.Features[ConfigFeatures.DeviceSettings];
        }

        private Feature FactorySettingsFeature
        {
            get => _licensing.Features[ConfigFeatures.FactorySettings];
        }

        private Feature InstallFirmwareFeature
        {
            get => _licensing.Features[ConfigFeatures.InstallFirmware];
        }

        private Feature SettingProfilesFeature
        {
            get => _licensing.Features[ConfigFeatures.SettingProfiles];
        }
        #endregion // properties


        #region dispose pattern

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls are no-ops once disposedValue is set. With disposing false nothing is
            // released, because only event subscriptions are held.
            if(!disposedValue)
            {
                if(disposing)
                {
                    // unregister for eza events
                    _eza.DeviceDisconnected -= EZA_DeviceDisconnected;
                    _eza.ReconnectRequested -= EZA_DeviceReconnectRequested;
                    _eza.ReceivedCalibratorMessage -= EZA_ReceivedCalibratorMessage;
                }

                disposedValue = true;
            }
        }


        public void Dispose()
        {
            Dispose(disposing: true);
            // Callers must call Dispose to detach from _eza; dropping the reference alone does not
            // remove the handlers.
            GC.SuppressFinalize(this);
        }
        #endregion // dispose pattern

        #endregion // IDisposable
    }
}
