/*
 * Code-behind for the connection tab. It keeps the device list scrolled to newly added devices
 * that are not stopped, opens the COM port dialog, and switches the configured device on
 * double-click. A switch ends any active latch-detect session, then stops the current device, and
 * only then configures the clicked one. If any model check refuses, the switch stops at that step.
 * Commands are refreshed each time the tab becomes visible.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using MyPod.Model;
using MyPod.ViewModel;
using System.CodeDom.Compiler;
using System.Windows.Markup;
using System.Windows.Input;
using MyPod.Controls.Dialogs;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using MyPod.ViewModel.Windows;
using System.Windows.Controls.Primitives;
using System.Linq;
using System;
using EZMetrology.Manager;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for ConnectTabView.xaml
    /// </summary>
    public partial class ConnectTabView : UserControl
    {
        public ConnectViewModel ViewModel => (ConnectViewModel)DataContext;

        /// <summary>
        /// Keeps the list's item collection so the change handler can check that its sender is this
        /// collection.
        /// </summary>
        private INotifyCollectionChanged ListViewAvailableDevicesItemsINCC { get; }

        public ConnectTabView()
        {
            InitializeComponent();

            ListViewAvailableDevicesItemsINCC = ListViewAvailableDevices.Items;
            ListViewAvailableDevicesItemsINCC.CollectionChanged += EzDevicesListViewItems_CollectionChanged;
        }

        void EzDevicesListViewItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender != ListViewAvailableDevicesItemsINCC)
                throw new ArgumentException("Unexpected sender.");

            // The result is null when NewItems is null, as on a removal or reset, or when no added
            // item is an EZSimpleDevice that isn't stopped.
            EZSimpleDevice innerConfigureDevice =
                e.NewItems?
                .OfType<EZSimpleDevice>()
                .FirstOrDefault(d => d.ConnectionStatus != ConnectionStatuses.Stopped);
            ListViewAvailableDevices.ScrollIntoView(innerConfigureDevice);
        }

        private void ButtonConnectCOMPort_Click(object sender, RoutedEventArgs e)
        {
            var window = new ComportWindow(this.ViewModel.Model);
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            window.ShowDialog();
        }

        private async void EZDevice_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (sender is ContentControl control && control.Content is EZSimpleDevice clickedDevice)
            {
                EZSimpleDevice currentDevice = this.ViewModel.Model.ConfiguringDevice;
                if (currentDevice != null)
                {
                    // The latch session has to end before the device is stopped; if the model
                    // refuses to end it, the method returns and the current device stays
                    // configured.
                    if (ViewModel.Model.ActiveLatchDetectSession != null)
                    {
                        if (!this.ViewModel.Model.CanEndLatchSettingsSession(true))
                            return;

                        await this.ViewModel.Model.EndLatchSettingsSession(false);
                    }

                    if (!this.ViewModel.Model.CanStopConfiguringDevice())
                    {
                        return;
                    }

                    await this.ViewModel.Model.StopConfiguringDevice();
                }

                // currentDevice was captured before the stop, so double-clicking the device
                // already being configured only stops it. A different device is then configured.
                if (currentDevice != clickedDevice)
                {
                    if (!this.ViewModel.Model.CanConfigureKnownDevice(clickedDevice))
                    {
                        return;
                    }

                    if (await this.ViewModel.ConfigureKnownDevice(clickedDevice))
                    {
                        // After a successful configure, the list is scrolled to whichever item
                        // matches the model's ConfiguringDevice.
                        var configuring = ListViewAvailableDevices.Items.OfType<EZSimpleDevice>().
                            FirstOrDefault(d => d == this.ViewModel.Model.ConfiguringDevice);
                        ListViewAvailableDevices.ScrollIntoView(configuring);
                    }
                }
            }
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to visible refreshes; hiding the tab does nothing.
            if (IsVisible)
                ViewModel.RefreshCommands();
        }
    }
}
