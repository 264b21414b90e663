/*
 * Code-behind for a WPF user control that adds no logic of its own beyond loading its XAML layout
 * through InitializeComponent.
 */
using MyPod.Model.DeviceSettings;
using System.Windows;
using System.Windows.Controls;
using MyPod.Model;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for BooleanDynamicSetting.xaml
    /// </summary>
    public partial class BooleanDynamicSetting : UserControl
    {
        public BooleanDynamicSetting()
        {
            InitializeComponent();
        }
    }
}
