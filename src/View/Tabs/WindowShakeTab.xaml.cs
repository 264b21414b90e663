/*
 * Edits a window tolerance table, and cell edits flow into WindowToleranceEntry objects that
 * validate themselves. Each cell edit is written into its entry first and then any error the entry
 * reports is read back. Row validation reports the entry's own errors. Spin editors push their
 * value to the binding source once they lose keyboard focus.
 */
using System.Windows.Controls;
using System.Linq;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using MyPod.ViewModel.ToleranceTable;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for WindowShakeTab.xaml
    /// </summary>
    public partial class WindowShakeTab : UserControl
    {
        public ViewModel.Tabs.WindowShakeTabViewModel ViewModel
        {
            // Null whenever DataContext holds something other than a WindowShakeTabViewModel.
            get { return DataContext as ViewModel.Tabs.WindowShakeTabViewModel; }
            set { DataContext = value; }
        }

        public WindowShakeTab()
        {
            InitializeComponent();
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // HACK
            // We have to just always update the source, because otherwise we will do weird things like not allowing the value to be zero
            // It kind of makes sense, because the EditValueChanged event does NOT trigger when it is set
            var spinEdit = sender as SpinEdit;
            // The value is committed only while keyboard focus is outside the editor, so an edit
            // in progress is left alone.
            var bindingExpression = (spinEdit != null && !spinEdit.IsKeyboardFocusWithin) ? spinEdit.GetBindingExpression(SpinEdit.EditValueProperty) : null;
            if (bindingExpression != null)
                bindingExpression.UpdateSource();
        }

        private void TableView_ValidateRow(object sender, GridRowValidationEventArgs e)
        {
            var toleranceEntry = (WindowToleranceEntry)e.Row;
            if (toleranceEntry != null && toleranceEntry.HasErrors)
            {
                // GetErrors(null) asks the entry for its entity-level errors; only the first one
                // is shown on the row.
                var firstError = toleranceEntry.GetErrors(null).Cast<object>().FirstOrDefault();
                e.SetError(firstError);
            }
        }

        private void TableView_ValidateCell(object sender, GridCellValidationEventArgs e)
        {
            var toleranceEntry = (WindowToleranceEntry)e.Row;
            // The edited value is written straight onto the entry before the error check, so the
            // entry's own validation decides acceptance. Example: a cell value of 12.5 becomes
            // 12.5m, and a null value converts to 0.
            switch (e.Cell.Property)
            {
                case nameof(WindowToleranceEntry.Speed):
                    toleranceEntry.Speed = System.Convert.ToDecimal(e.Value);
                    break;
                case nameof(WindowToleranceEntry.Nominal):
                    toleranceEntry.Nominal = System.Convert.ToDecimal(e.Value);
                    break;
                default:
                    throw new System.NotImplementedException("Validation for " + e.Cell.Property + " not implemented yet.");
            }
            if (toleranceEntry.HasErrors)
            {
                // Only errors for the edited property are read, so an error on another column does
                // not block this cell.
                var firstError = toleranceEntry.GetErrors(e.Cell.Property).Cast<object>().FirstOrDefault();
                e.SetError(firstError);
            }
        }
    }
}
