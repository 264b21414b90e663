/*
 * Code-behind that only loads this WPF user control's XAML layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    public partial class MultiDimensionArrayDynamicSetting : UserControl
    {
        public MultiDimensionArrayDynamicSetting()
        {
            InitializeComponent();
        }
    }
}
