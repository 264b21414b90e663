/*
 * Firmware update dialog that keeps the view model's shown firmware installation in step with the
 * visible parts of the window. The installation view is refreshed when the install grid becomes
 * visible. It is cleared when its presenter is hidden or, with no install running, when the
 * firmware list gets focus. Each handler throws InvalidOperationException if wired to another
 * element or event. The download-center button runs a download window when the download center is
 * missing, and otherwise launches it, filtered to SpeedPod when the configuring device is one.
 */
using DevExpress.Collections;
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.LatchDetect;
using EZMetrology.Manager;
using EZMetrology.UI;
using EZMetrology.UI.Controls;
using EZMetrology.UI.Windows;
using MyPod.Manager;
using MyPod.Properties;
using MyPod.View.UserControls;
using MyPod.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// UpdateDialog.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateDialog : ThemedWindow
    {
        /// <summary>
        /// Read from DataContext on each access; every handler below assumes a
        /// DeviceSettingsViewModel.
        /// </summary>
        DeviceSettingsViewModel ViewModel => (DeviceSettingsViewModel)DataContext;
        public UpdateDialog()
        {
            InitializeComponent();
        }

        private void GridInstallFirmware_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // These checks fail fast on a wrong XAML hookup instead of silently updating the
            // installation view from another element.
            if (sender != GridInstallFirmware)
                throw new InvalidOperationException("Handler must be subscribed to GridInstallFirmware.");
            if (e.Property != IsVisibleProperty)
                throw new InvalidOperationException("Handler must be subscribed to IsVisibleChanged.");

            // NewValue is a boxed bool; this matches only the change to visible, so hiding the
            // grid does nothing here.
            if (e.NewValue is true)
            {
                ViewModel.UpdateShownFirmwareInstallation();
            }
        }

        private void ContentPresenterFirmwareInstallation_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != ContentPresenterFirmwareInstallation)
                throw new InvalidOperationException("Handler must be subscribed to ContentPresenterFirmwareInstallation.");
            if (e.Property != IsVisibleProperty)
                throw new InvalidOperationException("Handler must be subscribed to IsVisibleChanged.");

            // Only the change to hidden clears; becoming visible leaves the shown installation
            // untouched.
            if (e.NewValue is false)
            {
                ViewModel.ClearShownFirmwareInstallation();
            }
        }

        /// <summary>
        /// Clears the installation view on focus only when no install is running, so an active
        /// install stays visible. Focus on one of the list's items clears it too.
        /// </summary>
        private void ListViewFirmware_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender != ListViewFirmware)
                throw new InvalidOperationException("Handler must be subscribed to ListViewFirmware.");

            if (ViewModel.Model.ActiveFirmwareInstallation is null)
            {
                ViewModel.ClearShownFirmwareInstallation();
            }
        }

        private void ButtonDownloadCenter_Click(object sender, RoutedEventArgs e)
        {
            // A null or empty result is treated as not installed; any other value is passed to
            // LaunchDownloadCenter.
            var dlc = DownloadCenterManagement.IsDLCInstalled();
            if (string.IsNullOrEmpty(dlc)) //Going to Download DLC
            {
                DownloadCenterDownloadWindow DLCWindow = new DownloadCenterDownloadWindow();
                DLCWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // ShowDialog blocks until the download window closes; this handler does not launch
                // the download center afterwards.
                DLCWindow.ShowDialog();
            }
            else // Start DLC
            {
                string? targetFilter = null;
                // With no configuring device, the null-conditional makes the pattern fail, so
                // targetFilter is passed as null.
                if (ViewModel.Model.ConfiguringDevice?.Type is DeviceType.SpeedPod)
                    targetFilter = "SpeedPod";

                DownloadCenterManagement.LaunchDownloadCenter(dlc, targetFilter);
            }
        }

        private void EZMDefaultButtonControl_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
