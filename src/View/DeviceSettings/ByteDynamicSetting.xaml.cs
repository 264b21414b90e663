/*
 * Code-behind whose only work is loading the control's XAML layout.
 */
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    public partial class ByteDynamicSetting : UserControl
    {
        public ByteDynamicSetting()
        {
            InitializeComponent();
        }
    }
}
