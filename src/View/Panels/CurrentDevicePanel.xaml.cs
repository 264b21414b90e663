/*
 * User control code-behind for the current device panel. The ViewModel property reads and writes
 * the DataContext, and yields null if the DataContext is not a CurrentDevicePanelViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using MyPod.ViewModel.Panels;

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for CurrentDevicePanel.xaml
    /// </summary>
    public partial class CurrentDevicePanel : UserControl
    {
        public CurrentDevicePanelViewModel ViewModel
        {
            get { return DataContext as CurrentDevicePanelViewModel; }
            set { DataContext = value; }
        }

        public CurrentDevicePanel()
        {
            InitializeComponent();
        }
    }
}
