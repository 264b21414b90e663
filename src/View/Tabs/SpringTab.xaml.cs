using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for SpringTab.xaml
    /// </summary>
    public partial class SpringTab : UserControl
    {
        public SpringTab()
        {
            InitializeComponent();
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // HACK
            // We have to just always update the source, because otherwise we will do weird things like not allowing the value to be zero
            // It kind of makes sense, because the EditValueChanged event does NOT trigger when it is set
            var spinEdit = sender as SpinEdit;
            // The source is pushed only when keyboard focus is outside the editor, so typed edits
            // keep the binding's normal update timing.
            var bindingExpression = (spinEdit != null && !spinEdit.IsKeyboardFocusWithin) ? spinEdit.GetBindingExpression(SpinEdit.EditValueProperty) : null;
            if (bindingExpression != null)
                bindingExpression.UpdateSource();
        }
    }
}
