/*
 * Code-behind for a grid window backed by a view model. Key handling limits when cell editors
 * open. The close button runs the view model's close command before shutting the window.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using MyPod.ViewModel.Dialogs;
using System.Windows;
using System.Windows.Input;

namespace MyPod.View.Dialogs
{
    public partial class FactoryDialog : ThemedWindow
    {
        public FactoryDialogViewModel ViewModel
        {
            get => DataContext as FactoryDialogViewModel;
            set => DataContext = value;
        }

        private bool canShowEditor = true;

        public FactoryDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The flag blocks only the next editor opening and then resets, so a non-Return key press
        /// suppresses one editor. Editing with no preceding key press stays allowed because the
        /// flag starts true.
        /// </summary>
        private void TableView_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            e.Cancel = canShowEditor == false;
            canShowEditor = true;
        }

        private void TableView_GetActiveEditorNeedsKey(object sender, GetActiveEditorNeedsKeyEventArgs e)
        {
            // For a column with an empty FieldName, Return goes to the active editor instead of
            // the grid.
            if (e.Column.FieldName == string.Empty &&
                e.Key == Key.Return)
            {
                e.NeedsKey = true;
                e.Handled = false;
            }
        }
        private void TableView_KeyDown(object sender, KeyEventArgs e)
        {
            // This gate works only when KeyDown is raised before ShowingEditor.
            canShowEditor = (e.Key == Key.Return);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.CloseDialogCommand.Execute(null);
            Close();
        }
    }
}
