/*
 * Dialog for picking a device. It scrolls newly listed devices that are not offline into view, and
 * a double-click on a device item moves configuration from the current device to the clicked one.
 * The view model comes from DataContext and must be a ConnectViewModel; its Model holds the
 * configuring device and any active latch-detect session. The switch runs in a fixed order: end
 * the latch session without applying its settings, stop configuring the current device, then
 * configure the clicked one. It stops at whichever step the model refuses.
 */
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything;
using EZMetrology.UI;
using EZMetrology.UI.Controls;
using EZMetrology.UI.Extensions;
using MyPod.Manager;
using System;
using System.ArrayExtensions;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// ConnectDialog.xaml 的交互逻辑
    /// </summary>
    public partial class ConnectDialog : ThemedWindow
    {
        public MyPod.ViewModel.ConnectViewModel ViewModel => (MyPod.ViewModel.ConnectViewModel)DataContext;

        /// <summary>
        /// Keeps the ListView's Items as INotifyCollectionChanged so the handler can compare its
        /// sender with the exact reference it subscribed to.
        /// </summary>
        INotifyCollectionChanged ListViewAvailableDevicesItemsINCC
        {
            get;
        }
        public ConnectDialog()
        {
            InitializeComponent();

            ListViewAvailableDevicesItemsINCC = ListViewAvailableDevices.Items;
            // Subscribed after InitializeComponent, because ListViewAvailableDevices exists only
            // once the XAML has loaded.
            ListViewAvailableDevicesItemsINCC.CollectionChanged += EzDevicesListViewItems_CollectionChanged;
        }

        void EzDevicesListViewItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender != ListViewAvailableDevicesItemsINCC)
                throw new ArgumentException("Unexpected sender.");

            EZSimpleDevice mostRecentActiveDevice;
            // Removals and resets carry no NewItems, so nothing scrolls. For example, adding
            // [offline A, connected B] scrolls to B, while adding only offline devices scrolls
            // nowhere.
            if (e.NewItems is IList newItems &&
                (mostRecentActiveDevice = newItems.OfType<EZSimpleDevice>().FirstOrDefault(d => d.ConnectionStatus != EZMetrology.EZAnything.Data.ConnectionStatuses.Offline)) is not null)
            {
                ListViewAvailableDevices.ScrollIntoView(mostRecentActiveDevice);
            }
        }

        private async void EZDevice_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks on anything but a ContentControl holding an EZSimpleDevice are
            // ignored.
            if (sender is ContentControl control
                && control.Content is EZSimpleDevice clickedDevice)
            {
                // Captured before stopping, so the comparison below still sees the device that was
                // being configured.
                var currentDevice = ViewModel.Model.ConfiguringDevice;
                if (currentDevice != null)
                {
                    if (ViewModel.Model.ActiveLatchDetectSession != null)
                    {
                        // Passing true to CanEndLatchSettingsSession lets the model veto ending
                        // the session; a veto leaves everything unchanged.
                        if (!ViewModel.Model.CanEndLatchSettingsSession(true))
                            return;

                        await ViewModel.Model.EndLatchSettingsSession(applySettings:false);
                    }

                    // A refusal here returns with the latch session already ended but the device
                    // still configured.
                    if (!ViewModel.Model.CanStopConfiguringDevice())
                    {
                        return;
                    }

                    await ViewModel.Model.StopConfiguringDevice();

                }
                // Double-clicking the device already being configured only stops it. A different
                // device, or a click when none was configured, goes on to configuration.
                if (currentDevice != clickedDevice)
                {
                    if (!ViewModel.Model.CanConfigureKnownDevice(clickedDevice))
                    {
                        return;
                    }

                    if (await ViewModel.ConfigureKnownDevice(clickedDevice))
                    {
                        // On success, the list item equal to the model's new ConfiguringDevice is
                        // looked up; FirstOrDefault yields null if the list lacks it.
                        var configuring = ListViewAvailableDevices.Items.OfType<EZSimpleDevice>().FirstOrDefault(d => d == ViewModel.Model.ConfiguringDevice);
                        ListViewAvailableDevices.ScrollIntoView(configuring);
                    }
                }
            }
        }

        private void SearchBTDevice_Click(object sender, RoutedEventArgs e)
        {
            // Runs the command only when CanExecute allows, so the button respects the same guard
            // as command bindings.
            if (ViewModel.SearchDeviceCommand.CanExecute(null))
                ViewModel.SearchDeviceCommand.Execute(null);
        }

        private void EZMDefaultButtonControl_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
