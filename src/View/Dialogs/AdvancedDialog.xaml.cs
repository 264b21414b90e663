/*
 * Code-behind for a themed dialog that exposes its DataContext as the typed view model and
 * controls when grid cell editors open. A key other than Return stops the next editor from
 * opening, and the button closes the window.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using MyPod.ViewModel.Dialogs;
using System.Windows;
using System.Windows.Input;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for AdvancedDialog.xaml
    /// </summary>
    public partial class AdvancedDialog : ThemedWindow
    {
        public AdvancedDialogViewModel ViewModel
        {
            get { return DataContext as AdvancedDialogViewModel; }
            set { DataContext = value; }
        }

        public AdvancedDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts true so editors open on mouse input. A key other than Return clears it, and the
        /// next ShowingEditor cancels once and then sets it back to true.
        /// </summary>
        bool canShowEditor = true;

        private void TableView_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            e.Cancel = !canShowEditor;
            canShowEditor = true;
        }

        private void TableView_KeyDown(object sender, KeyEventArgs e)
        {
            canShowEditor = e.Key == Key.Return;
        }

        private void TableView_GetActiveEditorNeedsKey(object sender, GetActiveEditorNeedsKeyEventArgs e)
        {
            // Lets Return reach the open editor instead of the grid in a column whose FieldName is
            // empty.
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
