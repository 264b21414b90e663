/*
 * Code-behind for a device information window that takes its data from a view model held as the
 * DataContext and closes when its button is clicked.
 */
using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    public partial class DeviceInformationDialog : ThemedWindow
    {
        public DeviceInformationDialogViewModel ViewModel
        {
            get => DataContext as DeviceInformationDialogViewModel;
            set => DataContext = value;
        }

        public DeviceInformationDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
