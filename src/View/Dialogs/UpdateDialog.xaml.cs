/*
 * Code-behind for the update dialog. Visibility-change handlers ask the view model to update the
 * shown firmware installation when the install grid appears, and to clear it when the installation
 * presenter is hidden or the firmware list gets focus with no active installation. Each handler
 * first checks that it is attached to the expected control. The Download Center button either
 * installs the Download Center or launches it for the configured device's product.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.Manager;
using MyPod.ViewModel.Dialogs;
using System;
using System.Windows;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for UpdateDialog.xaml
    /// </summary>
    public partial class UpdateDialog
    {
        public UpdateDialog()
        {
            InitializeComponent();
        }

        public UpdateDialogViewModel ViewModel
        {
            get => DataContext as UpdateDialogViewModel;
            set => DataContext = value;
        }

        private void GridInstallFirmware_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // These guards throw InvalidOperationException when the handler is attached to another
            // element or event, so XAML wiring mistakes surface at once.
            if (sender != GridInstallFirmware) throw new InvalidOperationException("Handler must be subscribed to GridInstallFirmware.");
            if (e.Property != IsVisibleProperty) throw new InvalidOperationException("Handler must be subscribed to IsVisibleChanged.");

            bool? newValue = e.NewValue as bool?;

            // NewValue is cast to a nullable bool, and a null or non-bool value counts as false,
            // so the update only runs when the grid becomes visible.
            if (newValue ?? false)
            {
                ViewModel.UpdateShownFirmwareInstallation();
            }
        }

        private void ContentPresenterFirmwareInstallation_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != ContentPresenterFirmwareInstallation) throw new InvalidOperationException("Handler must be subscribed to ContentPresenterFirmwareInstallation.");
            if (e.Property != IsVisibleProperty) throw new InvalidOperationException("Handler must be subscribed to IsVisibleChanged.");

            // Fires only when NewValue is exactly false; true or a non-bool value leaves the shown
            // installation alone.
            if (e.NewValue as bool? == false)
            {
                ViewModel.ClearShownFirmwareInstallation();
            }
        }

        private void ListViewFirmware_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender != ListViewFirmware) throw new InvalidOperationException("Handler must be subscribed to ListViewFirmware.");

            // With no firmware or no active installation, focusing the list or one of its items
            // clears the shown installation.
            if (ViewModel.Firmware?.ActiveFirmwareInstallation == null)
            {
                ViewModel.ClearShownFirmwareInstallation();
            }
        }

        private void ButtonDownloadCenter_Click(object sender, RoutedEventArgs e)
        {
            // The result is treated as a path, and a null or empty string is taken to mean the
            // Download Center is absent.
            var downloadCenterPath = DownloadCenterManagement.IsDLCInstalled();
            if (string.IsNullOrEmpty(downloadCenterPath))
            {
                // Download and install the Download Center
                var download = new EZMetrology.UI.Windows.DownloadCenterDownloadWindow();
                download.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // Modal, so this handler waits until the download window closes.
                download.ShowDialog();
            }
            else
            {
                // Open Download Center for the configured device's product
                DownloadCenterManagement.LaunchDownloadCenter(downloadCenterPath, ViewModel.ConfiguringDevice?.Device.Type.GetProductName());
            }
        }

        /// <summary>
        /// Only closes the window; DialogResult is not set.
        /// </summary>
        private void EZMDefaultButtonControl_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
