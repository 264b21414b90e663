/*
 * Code-behind for the force tab. It exposes a typed view of the DataContext and writes spin-editor
 * changes to their bindings.
 */
using DevExpress.Xpf.Editors;

using MyPod.ViewModel.Tabs;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for ForceTab.xaml
    /// </summary>
    public partial class ForceTab
    {
        public ForceTab()
        {
            InitializeComponent();
        }

        public ForceTabViewModel ViewModel
        {
            get => DataContext as ForceTabViewModel;
            set => DataContext = value;
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Updates the binding source right away if the change happened while keyboard focus
            // was not inside the editor.
            if (sender is SpinEdit spinEdit && !spinEdit.IsKeyboardFocusWithin && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }
    }
}
