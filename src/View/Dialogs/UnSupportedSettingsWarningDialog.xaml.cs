/*
 * A three-way warning dialog shown through the static Show. Each button stores a
 * WarningDialogResult (activate the device, copy the measurement or cancel) and closes the window,
 * and Show returns the stored value after the modal loop ends.
 */
using EZMetrology.EZAnything.Data;
using MyPod.ViewModel.Dialogs;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for UnSupportedSettingsWarningDialog.xaml
    /// </summary>
    public partial class UnSupportedSettingsWarningDialog
    {
        public UnSupportedSettingsWarningDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the three button handlers set it, so closing the window any other way leaves the
        /// enum's default value.
        /// </summary>
        private WarningDialogResult Result { get; set; }

        public static WarningDialogResult Show()
        {
            var window = new UnSupportedSettingsWarningDialog();
            // Blocks until one of the handlers below or the window itself closes the dialog.
            window.ShowDialog();
            return window.Result;
        }

        private async void Activate_clicked(object sender, RoutedEventArgs e)
        {
            Result = WarningDialogResult.ActivateDevice;
            Close();
        }

        private async void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            Result = WarningDialogResult.CopyMeasurement;
            Close();
        }

        private async void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Result = WarningDialogResult.Cancel;
            Close();
        }
    }
}
