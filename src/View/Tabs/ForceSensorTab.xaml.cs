/*
 * Code-behind for the force sensor tab. Unlike most tabs here, it has no typed ViewModel property.
 */
using DevExpress.Xpf.Editors;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for ForceSensorTab.xaml
    /// </summary>
    public partial class ForceSensorTab
    {
        public ForceSensorTab()
        {
            InitializeComponent();
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Forces an immediate source update for changes made while the editor lacks keyboard
            // focus.
            if (sender is SpinEdit spinEdit && !spinEdit.IsKeyboardFocusWithin && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }
    }
}
