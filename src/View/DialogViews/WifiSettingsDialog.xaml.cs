/*
 * Wi-Fi settings dialog whose code-behind only loads its XAML content and closes the window from a
 * button.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// WifiSettingsDialog.xaml 的交互逻辑
    /// </summary>
    public partial class WifiSettingsDialog : ThemedWindow
    {
        public WifiSettingsDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
