/*
 * Code-behind that loads the control's XAML; its Expander preview-key handler leaves e.Handled
 * unset, so key presses keep routing.
 */
using MyPod.Model.DeviceSettings;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for UncatagorizedDeviceSetting.xaml
    /// </summary>
    public partial class UncatagorizedDeviceSetting : UserControl
    {
        public UncatagorizedDeviceSetting()
        {
            InitializeComponent();
        }

        private void Expander_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
        }
    }
}
