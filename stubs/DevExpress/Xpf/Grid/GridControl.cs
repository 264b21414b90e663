// Stand-in for DevExpress: a WPF DataGrid that raises the events of its table view.
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// The view raises only ShowingEditor, KeyDown, GetActiveEditorNeedsKey, ValidateCell,
    /// ValidateRow and AddingNewRow here, each from one of DataGrid's editing or key overrides
    /// below.
    /// </summary>
    public class GridControl : DataGrid
    {
        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register(nameof(View), typeof(TableView), typeof(GridControl));

        private bool editingCell;

        public TableView View
        {
            get => (TableView)GetValue(ViewProperty);
            set => SetValue(ViewProperty, value);
        }

        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            if (View != null)
            {
                var args = new ShowingEditorEventArgs();
                View.RaiseShowingEditor(args);
                e.Cancel = args.Cancel;
            }
            base.OnBeginningEdit(e);
        }

        protected override void OnPreparingCellForEdit(DataGridPreparingCellForEditEventArgs e)
        {
            editingCell = true;
            base.OnPreparingCellForEdit(e);
        }

        /// <summary>Keys go to the view's KeyDown first; while a cell is edited the view may claim a key for the editor.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            View?.RaiseKeyDown(e);
            if (e.Handled) return;
            if (editingCell && View != null)
            {
                var args = new GetActiveEditorNeedsKeyEventArgs(GridColumn.From(CurrentColumn), e.Key);
                View.RaiseGetActiveEditorNeedsKey(args);
                if (args.NeedsKey) return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnCellEditEnding(DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit && View != null)
            {
                object row = e.Row?.Item;
                var cell = new GridCell(e.Column?.SortMemberPath);
                var args = new GridCellValidationEventArgs(cell, row, EditedValue(e.EditingElement, row, cell.Property));
                View.RaiseValidateCell(args);
                e.Cancel = args.Error != null;
            }
            base.OnCellEditEnding(e);
            if (!e.Cancel) editingCell = false;
        }

        protected override void OnRowEditEnding(DataGridRowEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit && View != null)
            {
                var args = new GridRowValidationEventArgs(e.Row?.Item);
                View.RaiseValidateRow(args);
                e.Cancel = args.Error != null;
            }
            base.OnRowEditEnding(e);
        }

        protected override void OnAddingNewItem(AddingNewItemEventArgs e)
        {
            if (View != null)
            {
                var args = new AddingNewEventArgs();
                View.RaiseAddingNewRow(args);
                if (args.NewObject != null) e.NewItem = args.NewObject;
            }
            base.OnAddingNewItem(e);
        }

        /// <summary>The value in a cell's editor; for an editor of another kind, the row's current value.</summary>
        private static object EditedValue(FrameworkElement editor, object row, string property)
        {
            switch (editor)
            {
                case TextBox textBox: return textBox.Text;
                case ToggleButton toggle: return toggle.IsChecked;
                case Selector selector: return selector.SelectedValue;
            }
            PropertyInfo info = string.IsNullOrEmpty(property) ? null : row?.GetType().GetProperty(property);
            return info?.GetValue(row);
        }
    }
}
