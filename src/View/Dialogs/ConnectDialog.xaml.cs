/*
 * Code-behind for a device-connection window whose state and connect logic live in a view model
 * held as the DataContext. The constructor keeps newly added devices in view, and a double-click
 * on a device either reconnects to it or only disconnects, depending on the view model's
 * CanConnect.
 */
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.UI.Controls;
using MyPod.ViewModel.Dialogs;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MyPod.View.Dialogs
{
    public partial class ConnectDialog : ThemedWindow
    {
        public ConnectDialogViewModel ViewModel
        {
            // The cast gives null when the DataContext holds any other type, so the handlers below
            // assume the view model was assigned first.
            get => DataContext as ConnectDialogViewModel;
            set => DataContext = value;
        }

        public ConnectDialog()
        {
            InitializeComponent();

            // The weak event manager keeps the Items collection from holding this window alive; on
            // removals or resets NewItems is null, so the null-conditional yields null instead of
            // throwing.
            CollectionChangedEventManager.AddHandler(ListViewAvailableDevices.Items, (_, e) =>
                ListViewAvailableDevices.ScrollIntoView(e.NewItems?.OfType<EZSimpleDevice>()
                    .FirstOrDefault(d => d.ConnectionStatus != ConnectionStatuses.CommunicationInvalid)));
        }

        private async void EZDevice_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is ContentControl control
                && control.Content is EZSimpleDevice clickedDevice)
            {
                // When CanConnect is false, the double-click only disconnects, so it works as a
                // toggle.
                if (ViewModel.CanConnect(deviceToConnectTo: clickedDevice))
                {
                    // The current device is dropped before connecting, and the list scrolls only
                    // if Connect reports success.
                    await ViewModel.Disconnect();
                    if (await ViewModel.Connect(deviceToConnectTo: clickedDevice))
                    {
                        ListViewAvailableDevices.ScrollIntoView(item: clickedDevice);
                    }
                }
                else
                {
                    await ViewModel.Disconnect();
                }
            }
        }

        private void EZMDefaultButtonControl_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
