/*
 * Code-behind for a WPF user control that adds no logic beyond loading its XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for CharacterLimitedDynamicSetting.xaml
    /// </summary>
    public partial class CharacterLimitedDynamicSetting : UserControl
    {
        public CharacterLimitedDynamicSetting()
        {
            InitializeComponent();
        }
    }
}
