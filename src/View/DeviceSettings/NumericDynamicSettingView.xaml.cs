/*
 * Code-behind for a numeric setting editor that pushes each new SpinEdit value straight to its
 * binding source, but only when keyboard focus is not inside the editor; while focused, the
 * binding's own update timing applies.
 */
using DevExpress.Xpf.Editors;
using System.Windows;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for NumericDynamicSettingView.xaml
    /// </summary>
    public partial class NumericDynamicSettingView
    {
        public NumericDynamicSettingView()
        {
            InitializeComponent();
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (sender is SpinEdit { IsKeyboardFocusWithin: false } spinEdit &&
                spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } bindingExpression)
            {
                bindingExpression.UpdateSource();
            }
        }
    }
}
