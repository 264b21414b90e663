using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything;
using EZMetrology.Data;
using EZMetrology.EZAnything.Utils;
using EZMetrology.Extensions;
using JetBrains.Annotations;
using MyPod.Enums;
using MyPod.Extensions;
using MyPod.Model.Firmware;

namespace MyPod.Model.Actors;

// Note: Ignorantly assume non-conflicting FirmwarePackages on the FileSystem won't be changed by a second My Pod process.
//       At most, My Pod should attempt to retrigger a search for FirmwarePackages.
//       Any other fail conditions should be mitigated by state preconditions.
// Manages any FirmwarePackages according to EZMetrology downloads.
// Monitors a folder for FirmwarePackages.
// Maintains references to FirmwarePackages available to be installed.
// Can install firmware to the device described by a DeviceCommunicator known at construction.
public class FirmwareManager : CompositeActorBase
{
    /// <summary>
    /// Only files with this extension are treated as firmware packages.
    /// </summary>
    private const string FIRMWARE_FILTER = "*.ezi";
    
    private readonly LicenseManager _licensing;
    private readonly DeviceCommunicator _communication;
    private readonly ConnectionManager _connection;
    
    private readonly ObservableCollection<FirmwarePackage> _availableFirmware;

    private DirectoryInfo? _firmwareDirectory;
    // Note: Should only have one of _fileSystemWatcher so either the firmware directory exists, XOR the closest parent directory that has any appropriate FirmwarePackages exists.
    private FileSystemWatcher? _fileSystemWatcher;
    
    private bool _isLoaded;
    private FirmwareInstallation? _activeFirmwareInstallation;
    
    public EZSimpleDevice Device => _communication.Device;
        
    public bool IsLoaded
    {
        get => _isLoaded;
        private set => SetValue(ref _isLoaded, value);
    }
    
    public FirmwareInstallation? ActiveFirmwareInstallation
    {
        get => _activeFirmwareInstallation;
        private set => SetValue(ref _activeFirmwareInstallation, value);
    }

    public ReadOnlyObservableCollection<FirmwarePackage> AvailableFirmware { get; }

    private Feature InstallFirmwareFeature => _licensing.Features[ConfigFeatures.InstallFirmware];
    
    public static FirmwareManager? Create(LicenseManager licensing, DeviceCommunicator communication, ConnectionManager connection)
    {
        if (licensing == null) throw new ArgumentNullException(nameof(licensing));
        if (communication == null) throw new ArgumentNullException(nameof(communication));
        if (connection == null) throw new ArgumentNullException(nameof(connection));
        
        // Devices of type BL_PC get no firmware manager, and callers have to handle null.
        if (communication.Device.Type == DeviceType.BL_PC)
        {
            return null;
        }
        
        return new FirmwareManager(licensing, communication, connection);
    }
    
    private FirmwareManager(LicenseManager licensing, DeviceCommunicator communication, ConnectionManager connection) :
        base(communication, new []{ connection })
    {
        _licensing = licensing;
        _communication = communication;
        _connection = connection;
        
        AvailableFirmware = new ReadOnlyObservableCollection<FirmwarePackage>(_availableFirmware = new());
    }

    // Triggered whenever a change to specific folders is made.
    // Refreshes the collection of available FirmwarePackages.
    private void RefreshAvailableFirmwareImages()
    {
        List<FirmwarePackage> inDirectory = new();
        // A directory deleted after loading gives an empty list, which clears the available
        // firmware.
        _firmwareDirectory.Refresh();
        if (_firmwareDirectory.Exists)
        {
            // Extract FirmwarePackages
            foreach (var fileInfo in _firmwareDirectory.EnumerateFiles(FIRMWARE_FILTER, SearchOption.TopDirectoryOnly))
            {
                try
                {
                    // Files that FirmwarePackage rejects with ArgumentException are logged and
                    // skipped, so one bad file does not hide the rest.
                    inDirectory.Add(new FirmwarePackage(fileInfo));
                }
                catch (ArgumentException e)
                {
                    Console.WriteLine($"{nameof(RefreshAvailableFirmwareImages)}: Ignoring \"{fileInfo}\"...");
                    Console.WriteLine(e);
                }
            }
        }

        // Watcher events arrive on worker threads, while the bound collection must be changed on
        // the UI thread.
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
        {
            _availableFirmware.SyncWith(inDirectory);
        });
    }

    private void InitializeFirmwareDirectoryWatcher()
    {
        _fileSystemWatcher = new FileSystemWatcher(_firmwareDirectory!.FullName, FIRMWARE_FILTER)
        {
            IncludeSubdirectories = false,
            EnableRaisingEvents = true,
        };
        // Every kind of change causes a full rescan of the directory instead of an update for each
        // file.
        _fileSystemWatcher.Changed += FileSystemWatcher_Listener;
        _fileSystemWatcher.Created += FileSystemWatcher_Listener;
        _fileSystemWatcher.Deleted += FileSystemWatcher_Listener;
        _fileSystemWatcher.Renamed += FileSystemWatcher_Listener;
    }

    private void FileSystemWatcher_Listener(object sender, FileSystemEventArgs e)
    {
        RefreshAvailableFirmwareImages();
    }

    /// <summary>
    /// Handles creations anywhere under the downloads tree and acts only once the firmware
    /// directory itself exists.
    /// </summary>
    private void FileSystemWatcher_Created(object sender, FileSystemEventArgs e)
    {
        // If newly created directory is needed path.
        // This is exclusively for when the device type has no corresponding downloads directory
        if (Directory.Exists(_firmwareDirectory!.FullName))
        {
            // A fresh DirectoryInfo is needed because the old one keeps the Exists value cached
            // from when it was made.
            _firmwareDirectory = new DirectoryInfo(_firmwareDirectory.FullName);
            // The downloads watcher is replaced by one on the firmware directory, so only one
            // watcher is active at a time.
            _fileSystemWatcher!.Dispose();
            InitializeFirmwareDirectoryWatcher();
            RefreshAvailableFirmwareImages();
        }
    }
    
    public Task LoadAll()
    {
        return StartWriteTask(() =>
        {
            // LoadAll can only be called again after UnloadAll, so the watcher is never created
            // twice.
            if (IsLoaded) throw new InvalidOperationException("Firmware already loaded.");
            
            var firmwareDownloadsPath = Device.Type.GetFirmwareDownloadsPath();
            _firmwareDirectory = new DirectoryInfo(firmwareDownloadsPath);
            
            // Check for the firmware directory.
            if (_firmwareDirectory.Exists)
            {
                InitializeFirmwareDirectoryWatcher();
                RefreshAvailableFirmwareImages();
            }
            // If firmware directory doesn't exist, watch downloads for its creation.
            else
            {
                _fileSystemWatcher = new FileSystemWatcher(Settings.EZMetrologyFullPath)
                {
                    IncludeSubdirectories = true,
                    EnableRaisingEvents = true
                };
                _fileSystemWatcher.Created += FileSystemWatcher_Created;
                _fileSystemWatcher.Renamed += FileSystemWatcher_Created;
            }
            
            IsLoaded = true;
        });
    }

    public Task UnloadAll()
    {
        return StartWriteTask(async () =>
        {
            IsLoaded = false;

            _firmwareDirectory = null;
            using (_fileSystemWatcher)
            {
                _fileSystemWatcher = null;
            }
            // Clearing is awaited on the UI thread so the list is empty before the unload task
            // completes.
            await System.Windows.Application.Current.Dispatcher.InvokeAsync(_availableFirmware.Clear);
        });
    }

    // Note: As device-controlled installation may cause an asynchronous reset of the device's state config.
    //       It always has to end with some control of the device state.
    public async Task<bool> InstallFirmware(FirmwarePackage firmware)
    {
        if (firmware == null) throw new ArgumentNullException(nameof(firmware));

        var installedSuccessfully = false;
        // The install runs inside MaybeReboot so the device is rebooted and brought back under
        // control whether the write task succeeds or fails.
        await _connection.MaybeReboot(reboot => StartWriteTask(async () =>
        {
            if (!InstallFirmwareFeature.IsEnabled) throw new InvalidOperationException($"{InstallFirmwareFeature} feature is disabled.");
            if (Device.Status != InitializationStatus.Initialized) throw new InvalidOperationException("Configuring device isn't initialized.");
            // Installs over a non-USB link are allowed only for FS from firmware 31, PC from 35,
            // pods from 32, and packs of any version.
            if
            (
                Device.ConnectionType != ConnectionType.USB
                && !(Device.Type == DeviceType.FS && Device.FirmwareNum >= 31)
                && !(Device.Type == DeviceType.PC && Device.FirmwareNum >= 35)
                && (!Device.IsPod || Device.FirmwareNum < 32) && !Device.IsPack
            )
            {
                throw new NotSupportedException("Only supports updating firmware over COMPort connection.");
            }

            try
            {
                ActiveFirmwareInstallation = new(firmware, _communication.Device);
                
                try
                {
                    await _communication.InstallFirmware(firmware, ActiveFirmwareInstallation);
                    await reboot(ActiveFirmwareInstallation);
                    installedSuccessfully = true;
                }
                catch
                {
                    // An install or reboot error becomes a false result instead of an exception.
                    installedSuccessfully = false;
                }

                return installedSuccessfully;
            }
            finally
            {
                // Clearing the active installation in finally makes sure progress stops showing
                // even if an exception escapes.
                ActiveFirmwareInstallation = null;
            }
        }));

        // The flag is set inside the task, so it holds the result only after MaybeReboot finishes.
        return installedSuccessfully;
    }
}
