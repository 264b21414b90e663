/*
 * Dialog showing device information, with a button that simply closes it.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// DeviceInformationDialog.xaml 的交互逻辑
    /// </summary>
    public partial class DeviceInformationDialog : ThemedWindow
    {
        /// <summary>
        /// Casts DataContext on every read and throws InvalidCastException if it holds another
        /// type.
        /// </summary>
        public MyPod.ViewModel.ConnectViewModel ViewModel => (MyPod.ViewModel.ConnectViewModel)DataContext;
        public DeviceInformationDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
