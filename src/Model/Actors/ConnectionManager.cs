/*
 * Drives a metrology device through connect, configure, ready and disconnect stages, and raises
 * async events as it enters each stage. Connect, reconnect and reboot requests pass a connect
 * strategy into ConnectWith, which moves the shared _currentState through Connecting, Configuring
 * and Ready. If any step fails, it ends with a disconnect. Each operation first requires the
 * configure-device license feature and runs inside StartWriteTask. Events from the communicator
 * (lost connection, reconnect request) are ignored while IsRebooting is set, because MaybeReboot
 * handles the reconnect itself after the reboot.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using EZMetrology.Utils;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data.Models;
using MyPod.Enums;
using EZConnType = EZMetrology.EZAnything.Data.ConnectionType;

namespace MyPod.Model.Actors
{
    public class ConnectionManager : CompositeActorBase
    {
        public delegate Task ConnectingCallback();
        public delegate Task ConnectedCallback();
        public delegate Task DisconnectingCallback();
        public delegate Task DisconnectedCallback();

        /// <summary>
        /// Single-bit stages can be combined into group masks such as Stable or Changing, but
        /// _currentState is only ever assigned single-bit values in this class.
        /// </summary>
        [Flags]
        public enum InitState
        {
            Invalid = 0,
            Disconnected = (1 << 0),
            Connecting = (1 << 1),
            Configuring = (1 << 2),
            Ready = (1 << 3),
            Disconnecting = (1 << 4),
            /// <summary>
            /// Disconnected (1) | Ready (8) gives 9, so Stable is a mask to test against with
            /// HasFlag or bitwise AND, not a value CurrentState takes.
            /// </summary>
            Stable = Disconnected | Ready,
            Initializing = Connecting | Configuring,
            Connected = Configuring | Ready,
            Changing = Initializing | Disconnecting
        }

        public EZMetrology.EZAnything.EZSimpleDevice Device
        {
            get { return _communication.Device; }
        }

        public InitState CurrentState
        {
            get => _currentState;
        }

        public bool IsRebooting
        {
            get => _isRebooting;
            private set => SetValue(ref _isRebooting, value);
        }

        public event ConnectingCallback Connecting;
        public event ConnectedCallback Connected;
        public event DisconnectingCallback Disconnecting;
        public event DisconnectedCallback Disconnected;


        /// <summary>
        /// Every connect, reconnect and reboot entry point checks IsEnabled on this feature before
        /// touching the device.
        /// </summary>
        private Feature ConfigureDeviceFeature
        {
            get => _licensing.Features[ConfigFeatures.ConfigureDevice];
        }


        public static ConnectionManager Create(LicenseManager licensing, DeviceCommunicator communication)
        {
            if (licensing is null) throw new ArgumentNullException(nameof(licensing));
            if (communication is null) throw new ArgumentNullException(nameof(communication));
            return new ConnectionManager(licensing, communication);
        }

        public Task<bool> ConnectOverAny() => ConnectWith(_communication.Connect);

        /// <summary>
        /// Unlike ConnectOverAny, this reports success only if the device really ended up on the
        /// requested transport.
        /// </summary>
        public async Task<bool> ConnectOver(EZConnType connectType)
        {
            if (!Enum.IsDefined(typeof(EZConnType), connectType))
                throw new System.ComponentModel.InvalidEnumArgumentException(nameof(connectType), (int)connectType, typeof(EZConnType));

            bool isConnected = await ConnectWith(() => _communication.Connect(connectType));

            // If the manager was already Ready over UART and Ble is requested, ConnectWith returns
            // true early without reconnecting, so this comparison yields false.
            return (isConnected) && (Device.ConnectionType == connectType);
        }

        /// <summary>
        /// Holds the shared connect sequence. The strategy only opens the link; state transitions,
        /// initial configuration and rollback on failure are done here.
        /// </summary>
        private Task<bool> ConnectWith(Func<Task> connectStrategy)
        {
            if (connectStrategy is null) throw new ArgumentNullException(nameof(connectStrategy));

            return StartWriteTask<bool>(async () =>
            {
                // The check sits outside the try, so a disabled feature surfaces as an exception
                // rather than a false result.
                if (!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");
                // An existing ready connection is reused. The finally block still runs but sees
                // Ready and leaves it alone.
                if (CurrentState == InitState.Ready)
                {
                    return true;
                }

                try
                {
                    // start connection
                    await SetCurrentStateAsync(InitState.Connecting);

                    // connect with the chosen strategy
                    await connectStrategy();

                    // configure the device
                    await SetCurrentStateAsync(InitState.Configuring);
                    await _communication.InitialConfiguration();

                    // set state as ready
                    await SetCurrentStateAsync(InitState.Ready);

                    return true;
                }
                catch (Exception e)
                {
                    // Every failure from the strategy, configuration or an event handler is
                    // reported as false rather than rethrown.
                    Console.WriteLine(e);
                    return false;
                }
                finally
                {
                    // in case of failure, if we were partially initialized
                    // then disconnect gracefully
                    switch (CurrentState)
                    {
                        // Any state other than Ready here means the sequence stopped partway, such
                        // as Connecting or Configuring, so the half-open link is torn down.
                        case InitState.Ready:
                            break;
                        default:
                            await Disconnect();
                            break;
                    }
                }
            });
        }

        public Task Disconnect() => Disconnect(skipDisconnected: false);
        /// <summary>
        /// Disconnects from the device.
        /// </summary>
        /// <param name="skipDisconnected">
        /// Set to <see langword="true"/> to skip
        /// typing the internal state to disconnected.
        /// </param>
        /// <remarks>
        /// <see cref="ReconnectWith"/> uses this method to disconnect
        /// without notifying the connection type change because
        /// it will follow the process then.
        /// </remarks>
        private Task Disconnect(bool skipDisconnected = false)
        {
            // The finally block still publishes Disconnected when the communicator's Disconnect
            // throws, although the exception itself still propagates.
            return StartWriteTask(async () =>
            {
                try
                {
                    // start the disconnection
                    await SetCurrentStateAsync(InitState.Disconnecting);
                    await _communication.Disconnect();
                }
                finally
                {
                    // When skipped, the state stays Disconnecting, which ReconnectWith relies on
                    // so that ConnectWith's move to Connecting follows without a Disconnected
                    // event in between.
                    if (!skipDisconnected)
                    {
                        // disconnection complete
                        await SetCurrentStateAsync(InitState.Disconnected);
                    }
                }
            });
        }

        public Task<bool> ReconnectOverAny() => ReconnectWith(_communication.Connect);

        public Task<bool> ReconnectOver(EZConnType connectType)
        {
            if (!Enum.IsDefined(typeof(EZConnType), connectType))
                throw new System.ComponentModel.InvalidEnumArgumentException(nameof(connectType), (int)connectType, typeof(EZConnType));

            // UART gets a separate path because that transport must be enabled on the communicator
            // before connecting over it.
            switch (connectType)
            {
                case EZConnType.Uart:
                    return ReconnectOverUART();
                default:
                    return ReconnectWith(() => _communication.Connect(connectType));
            }
        }

        public Task<bool> ReconnectOverUART()
        {
            return StartWriteTask<bool>(async () =>
            {
                try
                {
                    // If enabling UART fails, false is returned without disconnecting the current
                    // link.
                    await _communication.EnableConnectionType(EZConnType.Uart);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return false;
                }

                return await ReconnectWith(() => _communication.Connect(EZConnType.Uart));
            });
        }

        private Task<bool> ReconnectWith(Func<Task> connectStrategy)
        {
            if (connectStrategy is null) throw new ArgumentNullException(nameof(connectStrategy));

            return StartWriteTask<bool>(async () =>
            {
                if (!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");
                // From any state but Disconnected, including a half-finished Connecting, the link
                // is dropped first so ConnectWith does not hit its early Ready shortcut.
                if (CurrentState != InitState.Disconnected)
                {
                    await Disconnect(skipDisconnected: true);
                }
                return await ConnectWith(connectStrategy);
            });
        }

        /// <summary>
        /// The default reboot action always calls the reboot delegate, so the reboot path in
        /// MaybeReboot is always taken.
        /// </summary>
        public Task<bool> Reboot(IProgress<ProgressEventArgs> progress = null)
        {
            return MaybeReboot(
                reboot => reboot(progress)
            );
        }

        /// <summary>
        /// Lets the caller decide whether to reboot at all. The action gets a reboot delegate and
        /// may call it or not. If it never calls it, IsRebooting stays false and the result is true
        /// with no reconnect.
        /// </summary>
        public Task<bool> MaybeReboot(MaybeRebootDelegate actionAsync)
        {
            if (actionAsync is null) throw new ArgumentNullException(nameof(actionAsync));

            return StartWriteTask<bool>(async () =>
            {
                if (!ConfigureDeviceFeature.IsEnabled)
                    throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");

                try
                {
                    // Stays null when the reboot delegate is never called, and becomes true or
                    // false once it is.
                    bool? rebootResult = null;

                    await actionAsync(async progress =>
                    {
                        // Set before the reboot starts so the lost-connection and reconnect
                        // handlers ignore the drop the reboot causes.
                        IsRebooting = true;
                        try
                        {
                            await _communication.Reboot(progress);
                            rebootResult = true;
                            return rebootResult.Value;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }
                        rebootResult = false;
                        return rebootResult.Value;
                    });

                    // A false value here means the action did not call the reboot delegate.
                    if (!IsRebooting)
                    {
                        return true;
                    }
                    // After a good reboot the device is connected afresh over any transport. After
                    // a failed one it is disconnected and false is returned.
                    switch (rebootResult)
                    {
                        case true:
                            return await ReconnectOverAny();
                        default:
                            await Disconnect();
                            return false;
                    }
                }
                finally
                {
                    // Cleared on every exit path, including exceptions from the action, so the
                    // communicator event handlers resume reacting.
                    IsRebooting = false;
                }
            });
        }


        public delegate Task MaybeRebootDelegate(RebootDelegate reboot);
        public delegate Task<bool> RebootDelegate(IProgress<ProgressEventArgs> progress = null);


        private readonly LicenseManager _licensing;

        private readonly DeviceCommunicator _communication;

        /// <summary>
        /// Written only through SetCurrentStateAsync after construction, so every stage change goes
        /// through the event dispatch there.
        /// </summary>
        private InitState _currentState;

        private bool _isRebooting;


        private ConnectionManager(LicenseManager licensing, DeviceCommunicator communication)
            : base(communication, Array.Empty<ActorBase>())
        {
            _licensing = licensing;
            _communication = communication;

            // Starts as Disconnected, so the first ConnectWith skips its Ready shortcut and
            // ReconnectWith does not disconnect first.
            _currentState = InitState.Disconnected;

            // Both subscriptions are removed in Dispose. Without that, the communicator would keep
            // calling into a disposed manager.
            _communication.LostConnection += Communication_LostConnection;
            _communication.Reconnect += Communication_ReconnectInitiated;
        }

        private Task SetCurrentStateAsync(InitState value)
        {
            // Events fire only when SetValue returns true. The false argument is passed straight
            // to SetValue, and the property name makes it report under CurrentState.
            if (SetValue(ref _currentState, value, false, nameof(CurrentState)))
            {
                // Configuring has no case, so it changes CurrentState without raising any of the
                // four events.
                switch (_currentState)
                {
                    case InitState.Connecting:
                        return OnConnectingAsync();
                    case InitState.Ready:
                        return OnConnectedAsync();
                    case InitState.Disconnecting:
                        return OnDisconnectingAsync();
                    case InitState.Disconnected:
                        return OnDisconnectedAsync();
                }
            }
            return Task.CompletedTask;
        }

        private void Communication_LostConnection(object sender, LostConnectionEventArgs e)
        {
            // Only the communicator this manager subscribed to is accepted as sender.
            if (!ReferenceEquals(_communication, sender))
                throw new ArgumentException("Unexpected sender.");

            // reconnecting right after reboot would break the process, avoid it
            if (IsRebooting) return;

            switch (CurrentState)
            {
                case InitState.Connecting:
                case InitState.Configuring:
                    // if lost connection while initializing
                    // then don't bother transitioning to a new state
                    break;
                case InitState.Disconnected:
                case InitState.Disconnecting:
                    // was already disconnected or was in the process
                    // ignore it
                    break;
                // A drop while Ready, or in any other state value, starts a disconnect. The task
                // is not awaited, so the handler returns before the disconnect completes.
                case InitState.Ready:
                default:
                    Disconnect();
                    break;
            }
        }

        public void Communication_ReconnectInitiated(object sender, ReconnectEventArgs e)
        {
            if (!ReferenceEquals(_communication, sender))
                throw new ArgumentException("Unexpected sender.");
            // reconnecting right after reboot would break the process, avoid it
            if (IsRebooting) return;

            switch (CurrentState)
            {
                // Only a ready connection is reconnected, and EZConnType.Any makes ReconnectOver
                // take the non-UART path. The returned task is not awaited.
                case InitState.Ready:
                    // disconnect and reconnect using same current connection type
                    ReconnectOver(EZConnType.Any);
                    break;
            }
        }

        /// <summary>
        /// Each of these helpers raises one event by calling SafeInvokeAsync with a lambda that
        /// invokes each subscriber.
        /// </summary>
        private Task OnConnectingAsync() => Connecting.SafeInvokeAsync(connecting => connecting());

        private Task OnConnectedAsync() => Connected.SafeInvokeAsync(connected => connected());

        private Task OnDisconnectingAsync() => Disconnecting.SafeInvokeAsync(disconnecting => disconnecting());

        private Task OnDisconnectedAsync() => Disconnected.SafeInvokeAsync(disconnected => disconnected());


        #region IDisposable Support
        /// <summary>
        /// Keeps the unsubscription in Dispose to a single run on repeated Dispose calls.
        /// </summary>
        private bool disposedValue = false;

        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _communication.LostConnection -= Communication_LostConnection;
                    _communication.Reconnect -= Communication_ReconnectInitiated;
                }

                disposedValue = true;
            }
            // The base class is disposed on every call, including repeat calls and finalizer-style
            // calls where disposing is false.
            base.Dispose(disposing);
        }
        #endregion
    }
}
