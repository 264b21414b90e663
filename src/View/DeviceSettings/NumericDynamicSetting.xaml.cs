using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for NumericDynamicSetting.xaml
    /// </summary>
    public partial class NumericDynamicSetting : UserControl
    {
        public NumericDynamicSetting()
        {
            InitializeComponent();
        }

        // This should fix our problem of the input not being update unless Enter is pressed.
        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Changes made while the editor lacks keyboard focus reach the source at once. While
            // typing, the binding's own trigger applies.
            if (sender is SpinEdit { IsKeyboardFocusWithin: false } spinEdit && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }
    }
}
