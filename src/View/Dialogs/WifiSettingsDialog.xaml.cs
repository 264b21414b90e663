/*
 * Code-behind for the Wi-Fi settings dialog: the view model lives in DataContext, and the button
 * closes the window.
 */
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for WifiSettingsDialog.xaml
    /// </summary>
    public partial class WifiSettingsDialog
    {
        public WifiSettingsDialog()
        {
            InitializeComponent();
        }

        public WifiSettingsDialogViewModel ViewModel
        {
            get => DataContext as WifiSettingsDialogViewModel;
            set => DataContext = value;
        }
         
        /// <summary>
        /// Closes without setting DialogResult, so any apply or save step has to happen through the
        /// bound view model.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
