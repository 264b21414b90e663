/*
 * Code-behind for a numeric editor with a unit that commits SpinEdit changes to the binding source
 * at once when keyboard focus is outside the editor. It also adds click shortcuts: a double-click
 * selects all text, and a triple-click selects the text after the decimal separator.
 */
using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Input;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for UnitizedNumericDynamicSettingView.xaml
    /// </summary>
    public partial class UnitizedNumericDynamicSettingView
    {
        public UnitizedNumericDynamicSettingView()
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

        private void SpinEdit_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                var textBox = (TextEdit)sender;
                textBox.SelectAll();
                e.Handled = true;
            }
            if (e.ClickCount == 3)
            {
                var textBox = (TextEdit)sender;
                if (textBox.Text.Contains("."))
                {
                    // For "12.345" the dot is at index 2, so selection starts at 3 with length
                    // 6-2-1=3, covering "345"; a period is checked before a comma.
                    textBox.Select(textBox.Text.IndexOf('.') + 1, textBox.Text.Length - textBox.Text.IndexOf('.') - 1);
                }
                else if (textBox.Text.Contains(","))
                {
                    textBox.Select(textBox.Text.IndexOf(',') + 1, textBox.Text.Length - textBox.Text.IndexOf(',') - 1);
                }
                e.Handled = true;
            }
        }
    }
}
