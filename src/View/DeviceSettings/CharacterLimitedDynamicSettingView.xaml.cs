/*
 * Code-behind for a WPF user control whose constructor just loads its XAML content; the file adds
 * no behavior.
 */
using EZMetrology.UI.Controls;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// CharacterLimitedDynamicSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class CharacterLimitedDynamicSettingView : UserControl
    {
        public CharacterLimitedDynamicSettingView()
        {
            InitializeComponent();
        }
    }
}
