/*
 * Code-behind for a WPF user control whose only work is loading its XAML-defined content in the
 * constructor.
 */
using EZMetrology.UI.Controls;
using MyPod.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// BooleanDynamicSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class BooleanDynamicSettingView : UserControl
    {
        public BooleanDynamicSettingView()
        {
            InitializeComponent();
        }
    }
}
