/*
 * Code-behind for the device settings tab. It keeps the view model's shown firmware installation
 * in step with visibility and focus, and it opens Download Center. The firmware grid becoming
 * visible updates the shown installation. The installation presenter becoming hidden clears it,
 * and so does the firmware list gaining focus while the install button is enabled. Each handler
 * throws if it is wired to the wrong element or property.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using EZMetrology.EZAnything.Data;
using EZMetrology.Manager;
using EZMetrology.MCI;
using EZMetrology.UI.Windows;
using MyPod.Utility;
using MyPod.ViewModel;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for DeviceSettingsTabView.xaml
    /// </summary>
    public partial class DeviceSettingsTabView : UserControl
    {
        private DeviceSettingsViewModel ViewModel => (DeviceSettingsViewModel)DataContext;

        public DeviceSettingsTabView()
        {
            InitializeComponent();
        }

        private void GridInstallFirmware_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A wrong XAML subscription throws at once rather than updating the view model from
            // the wrong element.
            if (sender != GridInstallFirmware)
                throw new System.InvalidOperationException("Handler must be subscribed to GridInstallFirmware.");

            if (e.Property != IsVisibleProperty)
                throw new System.InvalidOperationException("Handler must be subscribed to IsVisibleChanged.");

            // NewValue is a boxed bool, so the pattern matches only the change to visible.
            if (e.NewValue is true)
            {
                this.ViewModel.UpdateShownFirmwareInstallation();
            }
        }

        private void ContentPresenterFirmwareInstallation_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != ContentPresenterFirmwareInstallation)
                throw new System.InvalidOperationException("Handler must be subscribed to ContentPresenterFirmwareInstallation.");

            if (e.Property != IsVisibleProperty)
                throw new System.InvalidOperationException("Handler must be subscribed to IsVisibleChanged.");

            if (e.NewValue is false)
            {
                this.ViewModel.ClearShownFirmwareInstallation();
            }
        }

        private void ListViewFirmware_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender != ListViewFirmware)
                throw new System.InvalidOperationException("Handler must be subscribed to ListViewFirmware.");

            // Focusing the list while the install button is disabled leaves the shown installation
            // as it is.
            if (ButtonInstallFirmware.IsEnabled)
            {
                this.ViewModel.ClearShownFirmwareInstallation();
            }
        }

        private void ButtonDownloadCenter_Click(object sender, RoutedEventArgs e)
        {
            string dcFilePath = DownloadCenterManagement.IsDLCInstalled();

            if (string.IsNullOrEmpty(dcFilePath))
            {
                // DownloadCenter not installed so first download then install it
                var downloadCenterWindow = new DownloadCenterDownloadWindow();
                downloadCenterWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                downloadCenterWindow.ShowDialog();
            }
            else
            {
                // DownloadCenter is installed so just launch
                string deviceTypeString = null;

                // The type argument is "SpeedPod" only for a configuring SpeedPod; with no
                // configuring device or any other type it stays null.
                if (ViewModel.Model.ConfiguringDevice?.Type is DeviceType deviceType && deviceType == DeviceType.SpeedPod)
                    deviceTypeString = "SpeedPod";

                DownloadCenterManagement.LaunchDownloadCenter(dcFilePath, deviceTypeString, null);
            }

        }
    }
}
