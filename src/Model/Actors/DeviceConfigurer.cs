/*
 * Connects one device at a time for configuration and tracks progress in CurrentState, which moves
 * Waiting → Starting → Configuring and back through Stopping → Waiting. ConfigureCOMPortDevice
 * turns a port address into a device through EZAnything, then hands it to ConfigureKnownDevice.
 * ConfigureKnownDevice creates the ConfiguringDevice and connects it. StopConfiguringDevice
 * disconnects, disposes and clears that device. Each of these runs its body through
 * StartWriteTask. The ConfiguringDevice setter moves event handlers from the old device to the new
 * one, so a lost connection stops configuration and busy changes reach listeners.
 */
using System.Threading.Tasks;
using EZMetrology.EZAnything;
using MyPod.Enums;

namespace MyPod.Model.Actors;

public class LostConnectionEventArgs : EventArgs
{
    public EZSimpleDevice Device { get; }
    
    public LostConnectionEventArgs(EZSimpleDevice device)
    {
        // Rejects null, so Device is never null on an instance.
        this.Device = device ?? throw new ArgumentNullException(nameof(device));
    }
}

// Establishes connection to device and loads settings.
public class DeviceConfigurer : ActorBase
{
    private readonly LicenseManager _licensing;
    private readonly EZAnything _eza;

    private ConfiguringState _currentState;
    private ConfiguringDevice? _configuringDevice;

    /// <summary>
    /// Listeners only hear when the device's busy state changes because
    /// OnConfiguringDeviceIsBusyChanged re-raises IsBusy for this actor.
    /// </summary>
    public override bool IsBusy => base.IsBusy || ConfiguringDevice?.IsBusy == true;
    
    public ConfiguringState CurrentState
    {
        get => _currentState;
        private set => SetValue(ref _currentState, value);
    }

    // If null, not currently configuring any device.
    public ConfiguringDevice? ConfiguringDevice
    {
        get => _configuringDevice;
        // Without this, a replaced or disposed device could still trigger StopConfiguringDevice
        // through Disconnected.
        private set => SetValue(ref _configuringDevice, value, this, (bind, prev, curr) =>
        {
            if (prev != null)
            {
                prev.Connection.Disconnected -= OnDidLoseConnection;
                prev.PropertyChanged -= OnConfiguringDeviceIsBusyChanged;
            }

            if (curr != null)
            {
                curr.PropertyChanged += OnConfiguringDeviceIsBusyChanged;
                curr.Connection.Disconnected += OnDidLoseConnection;
            }
        });

    }

    /// <summary>
    /// Looked up on every access, so a later change made by LicenseManager is seen by the next
    /// call.
    /// </summary>
    private Feature ConfigureDeviceFeature => _licensing.Features[ConfigFeatures.ConfigureDevice];

    public static DeviceConfigurer Create(LicenseManager licensing, EZAnything ezAnything)
    {
        if (licensing == null) throw new ArgumentNullException(nameof(licensing));
        if (ezAnything == null) throw new ArgumentNullException(nameof(ezAnything));
        return new DeviceConfigurer(licensing, ezAnything);
    }

    private DeviceConfigurer(LicenseManager licensing, EZAnything ezAnything)
    {
        _licensing = licensing;
        _eza = ezAnything;
        // Starts in Waiting rather than Invalid (0), so the stable-state checks below hold from
        // the start.
        CurrentState = ConfiguringState.Waiting;
    }

    public Task<bool> ConfigureKnownDevice(EZSimpleDevice device)
    {
        if (device == null) throw new ArgumentNullException(nameof(device));

        return StartWriteTask(async () =>
        {
            // These checks sit inside the delegate, so they see the state when the work runs
            // rather than when it was requested.
            if (!ConfigureDeviceFeature.IsEnabled) throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");
            if (ConfiguringDevice != null) throw new InvalidOperationException("Already configuring a device.");
            
            try
            {
                CurrentState = ConfiguringState.Starting;

                ConfiguringDevice = ConfiguringDevice.Create(_licensing, _eza, device);
                // A failed connect returns false with the state still Starting, which the finally
                // block treats as a failure.
                if (!await ConfiguringDevice.Connection.ConnectOverAny()) return false;

                CurrentState = ConfiguringState.Configuring;
                return true;
            }
            finally
            {
                // Any exit that did not reach Configuring (a false connect or an exception from
                // Create or ConnectOverAny) disconnects, disposes the device and returns the state
                // to Waiting.
                if (CurrentState != ConfiguringState.Configuring) await StopConfiguringDevice();
            }
        });
    }

    public Task<bool> ConfigureCOMPortDevice(string comPort)
    {
        if (comPort == null) throw new ArgumentNullException(nameof(comPort));
        // Only a substring test: "COM3" passes, while "ttyUSB0" throws.
        if (!comPort.Contains("COM")) throw new ArgumentException("Must be a plausible COMPort address.", nameof(comPort));
        
        return StartWriteTask(async () =>
        {
            if (!ConfigureDeviceFeature.IsEnabled) throw new InvalidOperationException($"{ConfigureDeviceFeature} feature is disabled.");
            if (ConfiguringDevice != null) throw new InvalidOperationException("Already configuring a device.");
            
            try
            {
                CurrentState = ConfiguringState.Starting;
                
                EZSimpleDevice device;
                try
                {
                    // Request connection from EZAnything.
                    device = await _eza.Connect.ConnectToAddressAsync(comPort, EZMetrology.EZAnything.Data.ConnectionType.USB);
                }
                catch (Exception e)
                {
                    // Connection errors are written to the console and reported as false instead
                    // of propagating.
                    Console.WriteLine(e);
                    return false;
                }
                
                // The nested call checks the feature again and sets up and tears down the device
                // itself.
                return await ConfigureKnownDevice(device);
            }
            finally
            {
                // Puts Starting back to Waiting when the address could not be connected. Inner
                // failures have already been reset by ConfigureKnownDevice.
                if (CurrentState != ConfiguringState.Configuring) CurrentState = ConfiguringState.Waiting;
            }
        });
    }

    public Task StopConfiguringDevice()
    {
        return StartWriteTask(async () =>
        {
            try
            {
                if (ConfiguringDevice != null)
                {
                    CurrentState = ConfiguringState.Stopping;

                    // Skips Disconnect when the stop came from a lost connection and the device is
                    // already disconnected.
                    if (ConfiguringDevice.Connection.CurrentState != ConnectionManager.InitState.Disconnected)
                    {
                        await ConfiguringDevice.Connection.Disconnect();
                    }
                }
            }
            finally
            {
                // Runs even if Disconnect throws. Setting the property to null also unhooks the
                // device's events before using disposes it.
                CurrentState = ConfiguringState.Waiting;
                using (ConfiguringDevice)
                {
                    ConfiguringDevice = null;
                }
                
            }
        });
    }
    
    /// <summary>
    /// Stable and Changing are combined masks for testing groups of states. The code above only
    /// ever assigns single base values.
    /// </summary>
    [Flags]
    public enum ConfiguringState
    {
        Invalid = 0,
        Waiting = 1,
        Configuring = 2,
        Starting = 4,
        Stopping = 8,
        
        Stable = Waiting | Configuring,
        Changing = Starting | Stopping,
    }

    private Task OnDidLoseConnection()
    {
        switch (CurrentState)
        {
            // If we're currently connecting or canceling connection, StopConfiguring will be called as part of the normal flow, we don't need to call it here.
            case ConfiguringState.Starting or ConfiguringState.Stopping:
                return Task.CompletedTask;
            default:
                // Waiting or Configuring: a lost connection stops configuration here.
                return StopConfiguringDevice();
        }
    }

    private void OnConfiguringDeviceIsBusyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only IsBusy is forwarded; other property changes on the device are ignored.
        switch (e.PropertyName)
        {
            case nameof(IsBusy):
                OnPropertyChanged(nameof(IsBusy));
                break;
        }
    }
}
