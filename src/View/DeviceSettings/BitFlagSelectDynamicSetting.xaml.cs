/*
 * Code-behind for a WPF user control that only loads its XAML layout through InitializeComponent
 * and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    public partial class BitFlagSelectDynamicSetting : UserControl
    {
        /// <summary>
        /// Its tooltip reads DataContext.ToolTipText.
        /// </summary>
        public BitFlagSelectDynamicSetting()
        {
            InitializeComponent();
        }
    }
}
