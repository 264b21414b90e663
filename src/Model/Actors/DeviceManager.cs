using System.Collections.ObjectModel;
using System.Threading.Tasks;
using EZMetrology.EZAnything;
using MyPod.Extensions;

namespace MyPod.Model.Actors;

// Tracks the devices available to the computer and the device that was last connected or configured.
public class DeviceManager : ActorBase
{
    private readonly EZAnything _eza;
    private readonly DeviceConfigurer _configuration;
    
    private readonly ObservableCollection<Task> _searchTasks;
    private readonly ObservableCollection<EZSimpleDevice> _availableDevices;
    private EZSimpleDevice? _lastKnownDevice;

    public ReadOnlyObservableCollection<EZSimpleDevice> AvailableDevices { get; }

    public EZSimpleDevice? LastKnownDevice
    {
        get
        {
            if (_lastKnownDevice == null)
            {
                // The getter can raise change notifications: an empty value is filled from the
                // first previously connected device, and a value no longer available is cleared.
                SetValue(ref _lastKnownDevice, AvailableDevices.FirstOrDefault(d => d.PreviouslyConnected));
            }
            // Auto unset
            else if (!AvailableDevices.Contains(_lastKnownDevice))
            {
                SetValue(ref _lastKnownDevice, null);
            }
            
            return _lastKnownDevice;
        }
        private set => SetValue(ref _lastKnownDevice, value);
    }
    
    public ReadOnlyObservableCollection<Task> SearchTasks { get; }
    
    public static DeviceManager Create(EZAnything ezAnything, DeviceConfigurer configuration)
    {
        if (ezAnything == null) throw new ArgumentNullException(nameof(ezAnything));
        if (configuration == null) throw new ArgumentNullException(nameof(configuration));
        return new DeviceManager(ezAnything, configuration);
    }
    
    private DeviceManager(EZAnything ezAnything, DeviceConfigurer configuration)
    {
        _eza = ezAnything;
        _eza.DevicesChanged += (sender, e) =>
        {
            // Dispatch to main thread
            _ = System.Windows.Application.Current.Dispatcher.InvokeAsync(() =>
            {
                // Synchronize collection of available devices with EZAnything.
                _availableDevices.SyncWith(e.NewDevices);
                // LastKnownDevice may have been removed outside the control of the DeviceManager.
                LastKnownDevice = AvailableDevices.FirstOrDefault(d => d == LastKnownDevice);
            });
        };

        // Update LastKnownDevice based on configuration
        _configuration = configuration;
        _configuration.PropertyChanged += (sender, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(_configuration.ConfiguringDevice):
                    // Stopping a configuration sets the device to null, and the last known device
                    // is then kept rather than cleared.
                    LastKnownDevice = _configuration.ConfiguringDevice?.Device ?? LastKnownDevice;
                    break;
                default:
                    break;
            }
        };
        
        SearchTasks = new ReadOnlyObservableCollection<Task>(
            _searchTasks = new ObservableCollection<Task>());
        
        AvailableDevices = new ReadOnlyObservableCollection<EZSimpleDevice>(
            _availableDevices = new ObservableCollection<EZSimpleDevice>());

        // Starts a Bluetooth search as soon as the manager is built.
        RunSearchTask(AutomaticSearchWirelessTask);
    }

    private async Task AutomaticSearchWiredTask()
    {
        foreach (var comPort in EZMetrology.EZAnything.Utils.SerialPortService.GetNonBluetoothPorts())
        {
            try
            {
                var device = await _eza.Connect.ConnectToAddressAsync(comPort, EZMetrology.EZAnything.Data.ConnectionType.USB);
                // The connection only checks the port for a device, so it is dropped again right
                // away; ports that fail are skipped.
                _eza.Connect.Select(device).Disconnect();
            }
            catch
            {
                continue;
            }
        }
    }

    private async Task AutomaticSearchWirelessTask()
    {
        await _eza.Connect.SearchForBluetoothDevices();
    }

    // Begin SearchTask and add it to list of cancelable searches.
    private Task RunSearchTask(Func<Task> taskMethod)
    {
        var searchTcs = new TaskCompletionSource<object?>();

        // Note: Must add new Task to observable collection on UI thread.
        System.Windows.Application.Current.Dispatcher.Invoke(async () =>
        {
            _searchTasks.Add(searchTcs.Task);
            try
            {
                await Task.Run(taskMethod);
                // Waiters see the outcome through the completion source, and a failed search still
                // leaves the list.
                searchTcs.SetResult(null);
            }
            catch (Exception ex)
            {
                searchTcs.SetException(ex);
            }

            _searchTasks.Remove(searchTcs.Task);
        });

        return searchTcs.Task;
    }

    // Stop managing paired, dismissed devices.
    public Task RemoveDevices(IEnumerable<EZSimpleDevice> devices)
    {
        if (devices == null) throw new ArgumentNullException(nameof(devices));
        return StartWriteTask(async () =>
        {
            // A device that is being configured is stopped before it is unpaired, so no open
            // connection is left to a removed device.
            if (devices.Contains(_configuration.ConfiguringDevice?.Device))
            {
                await _configuration.StopConfiguringDevice();
            }
            
            _eza.Connect
                .Select(devices)
                .UnpairBluetoothDeviceFromWIndows()
                .SavedDevicesRemove();
        });
    }

    // Remove device from both Windows Settings and My Pod's save devices list, then attempt to repair it.
    public Task RePairDevice(EZSimpleDevice device)
    {
        if (device == null) throw new ArgumentNullException(nameof(device));
        
        return StartWriteTask(async () =>
        {
            // Read before removal, because the getter clears a device that is no longer available.
            var wasLastKnown = LastKnownDevice == device;
            await RemoveDevices(new List<EZSimpleDevice>{ device, });
            // Need to restart a search for devices now that device has been removed.
            await SearchDevices();
            
            if (wasLastKnown)
            {
                // Matched by serial number because pairing again gives a new device instance.
                var newDevice = AvailableDevices.FirstOrDefault(d => d.SerialNumber == device.SerialNumber);
                LastKnownDevice = newDevice;
            }
        });
    }

    // Starts a new search for available Bluetooth devices.
    public async Task SearchDevices()
    {
        await RunSearchTask(AutomaticSearchWirelessTask);
    }

}
