/*
 * Dialog window whose grid opens a cell editor only when no key or Return was the last key
 * pressed. KeyDown records whether the key was Return, ShowingEditor cancels the editor when it
 * was not and then re-arms the flag, and the button closes the window.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace MyPod.View.DialogViews
{
    public partial class AdvancedDialog : ThemedWindow
    {
        bool canShowEditor = true;
        public AdvancedDialog()
        {
            InitializeComponent();
        }

        private void TableView_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            e.Cancel = !canShowEditor;
            // Resetting here means a later open that follows no key press, such as a mouse click,
            // is allowed again.
            canShowEditor = true;
        }

        private void TableView_KeyDown(object sender, KeyEventArgs e)
        {
            canShowEditor = e.Key == Key.Return;
        }

        private void TableView_GetActiveEditorNeedsKey(object sender, DevExpress.Xpf.Grid.GetActiveEditorNeedsKeyEventArgs e)
        {
            // For a column with an empty field name, Return is handed to the active editor instead
            // of being handled by the grid.
            if (e.Column.FieldName == "" && e.Key == Key.Return)
            {
                e.NeedsKey = true;
                e.Handled = false;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
