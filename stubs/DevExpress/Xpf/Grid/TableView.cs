// Stand-in for DevExpress: the table view holds the grid events the views handle; GridControl raises them.
using System.ComponentModel;
using System.Windows.Input;

namespace DevExpress.Xpf.Grid
{
    public delegate void ShowingEditorEventHandler(object sender, ShowingEditorEventArgs e);

    public delegate void GetActiveEditorNeedsKeyEventHandler(object sender, GetActiveEditorNeedsKeyEventArgs e);

    public delegate void GridRowValidationEventHandler(object sender, GridRowValidationEventArgs e);

    public delegate void GridCellValidationEventHandler(object sender, GridCellValidationEventArgs e);

    public class TableView
    {
        public event ShowingEditorEventHandler ShowingEditor;

        public event GetActiveEditorNeedsKeyEventHandler GetActiveEditorNeedsKey;

        public event KeyEventHandler KeyDown;

        public event GridRowValidationEventHandler ValidateRow;

        public event GridCellValidationEventHandler ValidateCell;

        public event AddingNewEventHandler AddingNewRow;

        internal void RaiseShowingEditor(ShowingEditorEventArgs e) => ShowingEditor?.Invoke(this, e);

        internal void RaiseGetActiveEditorNeedsKey(GetActiveEditorNeedsKeyEventArgs e) => GetActiveEditorNeedsKey?.Invoke(this, e);

        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

        internal void RaiseValidateRow(GridRowValidationEventArgs e) => ValidateRow?.Invoke(this, e);

        internal void RaiseValidateCell(GridCellValidationEventArgs e) => ValidateCell?.Invoke(this, e);

        internal void RaiseAddingNewRow(AddingNewEventArgs e) => AddingNewRow?.Invoke(this, e);
    }
}
