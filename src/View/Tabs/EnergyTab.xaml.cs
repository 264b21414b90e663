/*
 * Code-behind for the energy tab. It exposes its DataContext as a typed view model and writes
 * spin-editor changes to their bindings.
 */
using DevExpress.Xpf.Editors;

using MyPod.ViewModel.Tabs;

using System.Windows;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for EnergyTab.xaml
    /// </summary>
    public partial class EnergyTab
    {
        public EnergyTab()
        {
            InitializeComponent();
        }

        public EnergyTabViewModel ViewModel
        {
            get => DataContext as EnergyTabViewModel;
            set => DataContext = value;
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // When keyboard focus is not inside the editor, the new value goes to the binding
            // source immediately. Editors without an EditValue binding are skipped.
            if (sender is SpinEdit spinEdit && !spinEdit.IsKeyboardFocusWithin && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }

        private void EZMSettingControl_Loaded(object sender, RoutedEventArgs e) { }
    }
}
