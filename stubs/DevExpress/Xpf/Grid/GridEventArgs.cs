// Stand-in for DevExpress: event arguments and cell data of the grid's table view.
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A grid column as the view's events report it.</summary>
    public class GridColumn
    {
        public GridColumn(string fieldName)
        {
            FieldName = fieldName ?? string.Empty;
        }

        /// <summary>The row property the column shows; empty for a column bound to no property.</summary>
        public string FieldName { get; }

        internal static GridColumn From(DataGridColumn column)
        {
            return new GridColumn(column?.SortMemberPath);
        }
    }

    /// <summary>A cell as the view's validation reports it.</summary>
    public class GridCell
    {
        public GridCell(string property)
        {
            Property = property ?? string.Empty;
        }

        /// <summary>The field name of the cell's column.</summary>
        public string Property { get; }
    }

    /// <summary>Raised before a cell editor opens; setting Cancel keeps it closed.</summary>
    public class ShowingEditorEventArgs : CancelEventArgs
    {
    }

    /// <summary>Asks whether the open editor takes a key itself instead of the grid.</summary>
    public class GetActiveEditorNeedsKeyEventArgs : EventArgs
    {
        public GetActiveEditorNeedsKeyEventArgs(GridColumn column, Key key)
        {
            Column = column;
            Key = key;
        }

        public GridColumn Column { get; }

        public Key Key { get; }

        public bool NeedsKey { get; set; }

        public bool Handled { get; set; }
    }

    /// <summary>Raised when a row's edit is committed; an error set here keeps the row in edit.</summary>
    public class GridRowValidationEventArgs : EventArgs
    {
        public GridRowValidationEventArgs(object row)
        {
            Row = row;
        }

        public object Row { get; }

        internal object Error { get; private set; }

        public void SetError(object error)
        {
            Error = error;
        }
    }

    /// <summary>Raised when a cell's edit is committed, with the edited value; an error set here keeps the cell in edit.</summary>
    public class GridCellValidationEventArgs : GridRowValidationEventArgs
    {
        public GridCellValidationEventArgs(GridCell cell, object row, object value) : base(row)
        {
            Cell = cell;
            Value = value;
        }

        public GridCell Cell { get; }

        public object Value { get; }
    }

    /// <summary>A grid row and the object it shows.</summary>
    public class RowData
    {
        public object Row { get; set; }
    }

    /// <summary>The data a cell template is chosen for: the cell's row.</summary>
    public class GridCellData
    {
        public RowData RowData { get; set; }
    }

    /// <summary>The data of a cell being edited.</summary>
    public class EditGridCellData : GridCellData
    {
    }
}
