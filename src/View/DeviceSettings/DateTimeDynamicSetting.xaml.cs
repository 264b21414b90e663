/*
 * Code-behind for a WPF user control whose only code loads its XAML through InitializeComponent.
 */
using System.Windows.Controls;


namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for DateTimeDynamicSetting.xaml
    /// </summary>
    public partial class DateTimeDynamicSetting : UserControl
    {
        public DateTimeDynamicSetting()
        {
            InitializeComponent();
        }
    }
}
