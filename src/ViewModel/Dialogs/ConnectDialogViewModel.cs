/*
 * Base view model for the device-connection dialogs, holding the device list, the selection and
 * the commands that search, remove, clear or re-pair devices and open the Wi-Fi settings dialog.
 * Each command's enabled state depends on shared state (the device manager's busy flag, its
 * running searches, the selection, the configuring device and a feature flag). The constructor
 * subscribes to those sources so that every command re-evaluates when its inputs change.
 * Subclasses decide which devices are listed and how connect, disconnect and the connect guard
 * work.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.Extensions;
using GalaSoft.MvvmLight.Command;
using MyPod.Model;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;
using MyPod.View.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace MyPod.ViewModel.Dialogs
{
    public abstract class ConnectDialogViewModel : MyPodAppViewModelBase
    {
        public DeviceConfigurerViewModel Configuration { get; }

        public Feature ConfigureDeviceFeature => base.ConfigureDeviceFeature;
        public DeviceManager Devices => base.Devices;

        /// <summary>
        /// Recomputed on every read, so the list always reflects the manager's current collection
        /// passed through the subclass filter; nothing is cached.
        /// </summary>
        public IEnumerable<EZSimpleDevice> AvailableDevices => Devices.AvailableDevices.Where(FilterAvailableDevices);

        private EZSimpleDevice _selectedDevice;
        public EZSimpleDevice SelectedDevice
        {
            get => _selectedDevice;
            // The callback refreshes the three commands whose guards read SelectedDevice, so
            // buttons enable or disable as soon as the selection changes.
            set => SetValue(ref _selectedDevice, value, (vmdl, prev, curr) =>
            {
                vmdl.SearchDeviceCommand.RaiseCanExecuteChanged();
                vmdl.RePairCommand.RaiseCanExecuteChanged();
                vmdl.RemoveDeviceCommand.RaiseCanExecuteChanged();
            });
        }

        public RelayCommand SearchDeviceCommand { get; }
        public RelayCommand RemoveDeviceCommand { get; }
        public RelayCommand ClearDevicesCommand { get; }
        public RelayCommand RePairCommand { get; }
        public RelayCommand ShowWiFiDialogCommand { get; }

        public ConnectDialogViewModel(MyPodApp model, DeviceConfigurerViewModel configuration = null) : base(model)
        {
            // A configurer supplied by the caller is shared; otherwise the dialog builds its own
            // over the same model.
            Configuration = configuration ?? new DeviceConfigurerViewModel(model);
            // Searching is allowed only while no search task is running, so a second search cannot
            // be started on top of one in progress.
            SearchDeviceCommand = new RelayCommand(() => SearchDevices(), () => Devices.SearchTasks.Count <= 0);
            RemoveDeviceCommand = new RelayCommand(() => RemoveDevice(), () => !Devices.IsBusy && SelectedDevice != null);
            ClearDevicesCommand = new RelayCommand(() => ClearDevice(), () => !Devices.IsBusy && AvailableDevices.Count() > 0);

            ShowWiFiDialogCommand = new RelayCommand(() => ShowWiFiDialog(),
                () => Configuration.ConfiguringDevice != null && DeviceSettingsFeature.IsEnabled);

            // These subscriptions re-check the Wi-Fi command whenever either input of its guard
            // changes, since neither source raises CanExecuteChanged itself.
            PropertyChangedEventManager.AddHandler(Configuration, (_, __) => ShowWiFiDialogCommand.RaiseCanExecuteChanged(), nameof(Configuration.ConfiguringDevice));
            PropertyChangedEventManager.AddHandler(DeviceSettingsFeature, (_, __) => ShowWiFiDialogCommand.RaiseCanExecuteChanged(), nameof(DeviceSettingsFeature.IsEnabled));
            CollectionChangedEventManager.AddHandler(Devices.AvailableDevices, (_, __) =>
            {
                ClearDevicesCommand.RaiseCanExecuteChanged();
                // AvailableDevices is a computed filter, so the binding is told to re-read it
                // whenever the underlying collection changes.
                OnPropertyChanged(nameof(AvailableDevices));
            });

            RePairCommand = new RelayCommand(() => Devices.RePairDevice(SelectedDevice), () => !Devices.IsBusy && SelectedDevice != null);
            // Removing, re-pairing and clearing are all blocked while the manager is busy, so all
            // three re-evaluate when IsBusy flips.
            PropertyChangedEventManager.AddHandler(Devices, (_, __) =>
            {
                RemoveDeviceCommand.RaiseCanExecuteChanged();
                RePairCommand.RaiseCanExecuteChanged();
                ClearDevicesCommand.RaiseCanExecuteChanged();
            }, nameof(Devices.IsBusy));
            // Listening to the Count of the search task collection drives the search command's
            // guard of zero running searches.
            PropertyChangedEventManager.AddHandler(Devices.SearchTasks, (_, __) => SearchDeviceCommand.RaiseCanExecuteChanged(), nameof(Devices.SearchTasks.Count));
        }

        public bool? ShowWiFiDialog() => new WifiSettingsDialog { ViewModel = new MyPod.ViewModel.Dialogs.WifiSettingsDialogViewModel(Model) }.ShowDialog();
        public async Task SearchDevices() => await Devices.SearchDevices();
        /// <summary>
        /// RemoveDevices takes a sequence, so the single selected device is passed through Yield.
        /// </summary>
        public async Task RemoveDevice() => await Devices.RemoveDevices(SelectedDevice.Yield());
        /// <summary>
        /// Only devices passing this dialog's filter are removed, not every device the manager
        /// knows.
        /// </summary>
        public async Task ClearDevice() => await Devices.RemoveDevices(AvailableDevices);

        /// <summary>
        /// The default filter accepts every device; subclasses override it to narrow the list.
        /// </summary>
        protected virtual bool FilterAvailableDevices(EZSimpleDevice device) => true;
        public abstract Task Disconnect();
        public abstract bool CanConnect(EZSimpleDevice deviceToConnectTo);
        public abstract Task<bool> Connect(EZSimpleDevice deviceToConnectTo);
    }
}
