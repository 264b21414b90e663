/*
 * Code-behind for the friction tab. It exposes a typed view model, writes unfocused spin-editor
 * changes to their bindings, and validates a grid of window tolerance entries. Cell validation
 * writes the edited value into the row's entry and shows the entry's own errors for that column.
 * Row validation shows the first error the entry reports for a null property name.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

using MyPod.ViewModel;
using ToleranceTable = MyPod.ViewModel.ToleranceTable;
using MyPod.ViewModel.Tabs;

using System;
using System.Linq;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for FrictionTab.xaml
    /// </summary>
    public partial class FrictionTab
    {
        public FrictionTab()
        {
            InitializeComponent();
        }

        public FrictionTabViewModel ViewModel
        {
            get => DataContext as FrictionTabViewModel;
            set => DataContext = value;
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (sender is SpinEdit spinEdit && !spinEdit.IsKeyboardFocusWithin && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }

        /// <summary>
        /// Row validation happens before cell validation, so <see cref="TableView_ValidateCell"/> will add the errors back to the row as needed.
        /// </summary>
        private void TableView_ValidateRow(object sender, GridRowValidationEventArgs e)
        {
            // A null row skips the error check, but any row that is not a WindowToleranceEntry
            // makes the cast throw.
            var tableRow = (ToleranceTable.WindowToleranceEntry)e.Row;
            if (tableRow?.HasErrors ?? false)
            {
                // If HasErrors is true but no error comes back for a null name, null is passed to
                // SetError.
                var err = tableRow.GetErrors(null).Cast<object>().FirstOrDefault();
                e.SetError(err);
            }
        }

        private void TableView_ValidateCell(object sender, GridCellValidationEventArgs e)
        {
            var tableRow = (ToleranceTable.WindowToleranceEntry)e.Row;
            // The edited value is stored in the entry before its errors are read, so the entry's
            // own rules decide validity. A null value converts to 0, and text that is not a number
            // throws. Any column other than Speed and Nominal throws, so each new editable column
            // needs a case here.
            switch (e.Cell.Property)
            {
                case nameof(ToleranceTable.WindowToleranceEntry.Speed):
                    tableRow.Speed = Convert.ToDecimal(e.Value);
                    break;
                case nameof(ToleranceTable.WindowToleranceEntry.Nominal):
                    tableRow.Nominal = Convert.ToDecimal(e.Value);
                    break;
                default:
                    throw new NotImplementedException($"Validation for {e.Cell.Property} not implemented yet.");
            }

            if (tableRow.HasErrors)
            {
                // Only errors for the edited column are shown on the cell.
                var err = tableRow.GetErrors(e.Cell.Property).Cast<object>().FirstOrDefault();
                e.SetError(err);
            }
        }
    }
}
