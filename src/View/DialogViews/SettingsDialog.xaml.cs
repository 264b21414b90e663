/*
 * Settings dialog whose code-behind does nothing beyond loading its XAML content and closing
 * itself on a button click.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Data;
using DevExpress.Xpf.Grid;
using EZMetrology.EZAnything;
using EZMetrology.UI;
using EZMetrology.UI.Controls;
using MyPod.ViewModel;
using System.CodeDom;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// SettingsDialog.xaml 的交互逻辑
    /// </summary>
    public partial class SettingsDialog : ThemedWindow
    {
        public SettingsDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
