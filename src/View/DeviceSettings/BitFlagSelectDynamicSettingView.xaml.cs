/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined content, so the
 * control adds no logic of its own.
 */
using EZMetrology.UI.Controls;
using MyPod.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// BitFlagSelectDynamicSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class BitFlagSelectDynamicSettingView : UserControl
    {
        public BitFlagSelectDynamicSettingView()
        {
            InitializeComponent();
        }
    }
}
