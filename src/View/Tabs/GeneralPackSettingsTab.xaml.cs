/*
 * Code-behind for the general pack settings tab. It exposes its DataContext as a typed view model,
 * which is null for other types, and writes spin-editor changes to their bindings.
 */
using DevExpress.Xpf.Editors;

using MyPod.Model;
using MyPod.ViewModel.Tabs;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for GeneralPackSettingsTab.xaml
    /// </summary>
    public partial class GeneralPackSettingsTab
    {
        public GeneralPackSettingsTab()
        {
            InitializeComponent();
        }

        public GeneralPackSettingsTabViewModel ViewModel
        {
            get => DataContext as GeneralPackSettingsTabViewModel;
            set => DataContext = value;
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // When the editor does not hold keyboard focus, the new value is written to the
            // binding source immediately.
            if (sender is SpinEdit spinEdit && !spinEdit.IsKeyboardFocusWithin && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }
    }
}
