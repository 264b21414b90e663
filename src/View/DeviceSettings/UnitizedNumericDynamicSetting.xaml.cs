using MyPod.Model.DeviceSettings;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for UnitizedNumericDynamicSetting.xaml
    /// </summary>
    public partial class UnitizedNumericDynamicSetting : UserControl
    {
        public UnitizedNumericDynamicSetting()
        {
            InitializeComponent();
        }

        // This should fix our problem of the input not being update unless Enter is pressed.
        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Same rule as the plain numeric editor: push to the source only when keyboard focus
            // is outside.
            if (sender is SpinEdit { IsKeyboardFocusWithin: false } spinEdit && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }

        private void SpinEdit_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the event keeps the editor's default click from replacing the full
            // selection.
            if (e.ClickCount == 2) //If the edit box is double clicked, the full text should be highlighted.  
            {
                // SpinEdit derives from TextEdit, so the cast holds for the wired editor.
                TextEdit textBox = (TextEdit)sender;

                textBox.SelectAll();
                e.Handled = true;
            }
            // Example: "12.345" gives Select(3, 3), selecting "345".
            if (e.ClickCount == 3) //On a triple left click, the text subsequent to the decimal point should be highlighted: useful for entering a new decimal. 
            {
                TextEdit textBox = (TextEdit)sender;
                // The period is checked first, so text with both separators selects after the
                // period.
                if (textBox.Text.Contains(".")) //Allow a period to denote the decimal point...
                {
                    textBox.Select(textBox.Text.IndexOf('.') + 1, textBox.Text.Length - textBox.Text.IndexOf('.') - 1);
                }
                else if (textBox.Text.Contains(",")) //...or allow a comma. We assume that the text entry will be only that, a comma or a period with no numbers, but they will be filtered out by the validation setting.
                {
                    textBox.Select(textBox.Text.IndexOf(',') + 1, textBox.Text.Length - textBox.Text.IndexOf(',') - 1);
                }
                // Handled even when there is no separator, so the default triple-click never runs.
                e.Handled = true;
            }
        }
    }
}
