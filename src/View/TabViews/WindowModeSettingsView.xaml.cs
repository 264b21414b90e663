/*
 * Editable grid of window tolerance entries. New rows come from the view model with zero speed and
 * nominal. Cell validation writes the edited value into the entry before reading its errors. When
 * the entry or row has no errors, CheckAndUpdateCommand is run.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using MyPod.ViewModel.SettingCategories;
using MyPod.ViewModel.ToleranceTable;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for WindowModeSettingsView.xaml
    /// </summary>
    public partial class WindowModeSettingsView : UserControl
    {
        private WindowSettingsViewModel wmVM => DataContext as WindowSettingsViewModel;

        public WindowModeSettingsView()
        {
            InitializeComponent();
        }

        private void TableView_AddingNewRow(object sender, AddingNewEventArgs e)
        {
            // Both arguments are 0M, so a new row starts with speed 0 and nominal 0 until edited.
            e.NewObject = wmVM.CreateNewEntry(0M, 0M);
        }

        private void TableView_ValidateRow(object sender, GridRowValidationEventArgs e)
        {
            WindowToleranceEntry window = (WindowToleranceEntry)e.Row;
            if (window?.HasErrors ?? false)
            {
                // Only the first error returned by GetErrors(null) is shown on the row.
                object error = window.GetErrors(null).Cast<object>().FirstOrDefault();
                e.SetError(error);
            }
            else
                wmVM.CheckAndUpdateCommand.Execute(null);
        }

        private void TableView_ValidateCell(object sender, GridCellValidationEventArgs e)
        {
            WindowToleranceEntry table = (WindowToleranceEntry)e.Row;
            switch (e.Cell.Property)
            {
                case nameof(WindowToleranceEntry.Speed):
                    // Convert.ToDecimal parses the cell value, for example "12.5" gives 12.5M
                    // under a culture that uses a dot, and throws FormatException for non-numeric
                    // text.
                    table.Speed = System.Convert.ToDecimal(e.Value);
                    break;
                case nameof(WindowToleranceEntry.Nominal):
                    table.Nominal = System.Convert.ToDecimal(e.Value);
                    break;
                default:
                    // Any column other than Speed or Nominal throws, so a newly added editable
                    // column needs its own case.
                    throw new System.NotImplementedException($"Validation for {e.Cell.Property} not implemented yet.");
            }

            if (table.HasErrors)
            {
                // Only errors for the edited property are shown, so an error on another property
                // does not block this cell.
                object error = table.GetErrors(e.Cell.Property).Cast<object>().FirstOrDefault();
                e.SetError(error);
            }
            else
                wmVM.CheckAndUpdateCommand.Execute(null);
        }
    }
}
