/*
 * Code-behind for the settings dialog: it exposes its view model through DataContext and closes
 * itself when its button is clicked.
 */
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for SettingsDialog.xaml
    /// </summary>
    public partial class SettingsDialog
    {
        public SettingsDialog()
        {
            InitializeComponent();
        }

        public SettingsDialogViewModel ViewModel
        {
            get => DataContext as SettingsDialogViewModel;
            set => DataContext = value;
        }

        /// <summary>
        /// Only closes the window and leaves DialogResult unset.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
