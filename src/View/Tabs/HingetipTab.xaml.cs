/*
 * Code-behind for the hinge tip tab. It exposes its DataContext as a typed view model and writes
 * spin-editor changes to their bindings.
 */
using DevExpress.Xpf.Editors;

using MyPod.ViewModel.Tabs;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for HingetipTab.xaml
    /// </summary>
    public partial class HingetipTab
    {
        public HingetipTab()
        {
            InitializeComponent();
        }

        public HingetipTabViewModel ViewModel
        {
            get => DataContext as HingetipTabViewModel;
            set => DataContext = value;
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Pushes the value to the binding source at once only when keyboard focus is not
            // inside the editor and an EditValue binding exists.
            if (sender is SpinEdit spinEdit && !spinEdit.IsKeyboardFocusWithin && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }
    }
}
