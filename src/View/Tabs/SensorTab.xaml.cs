using System.Windows;
using System.Windows.Controls;
using EZMetrology.UI.Controls;
using MyPod.ViewModel.Tabs;
using DevExpress.Xpf.Editors;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for SensorTab.xaml
    /// </summary>
    public partial class SensorTab : UserControl
    {
        /// <summary>
        /// Null when DataContext is not a SensorTabViewModel, and the setter replaces the whole
        /// DataContext.
        /// </summary>
        public SensorTabViewModel ViewModel
        {
            get { return DataContext as SensorTabViewModel; }
            set { DataContext = value; }
        }

        public SensorTab()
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
