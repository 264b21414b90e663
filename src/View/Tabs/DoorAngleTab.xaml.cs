/*
 * Code-behind for the door angle tab. It exposes its DataContext as a typed view model, which is
 * null for any other type.
 */
using DevExpress.Xpf.Editors;

using MyPod.ViewModel.Tabs;

using System.Windows;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for DoorAngleTab.xaml
    /// </summary>
    public partial class DoorAngleTab
    {
        public DoorAngleTab()
        {
            InitializeComponent();
        }

        public DoorAngleTabViewModel ViewModel
        {
            get => DataContext as DoorAngleTabViewModel;
            set => DataContext = value;
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Writes the new value to the binding source at once when the change happens without
            // keyboard focus inside the editor.
            if (sender is SpinEdit spinEdit && !spinEdit.IsKeyboardFocusWithin && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }
    }
}
