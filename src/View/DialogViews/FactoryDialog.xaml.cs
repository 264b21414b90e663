/*
 * Dialog with a DevExpress grid that refuses to open a cell editor right after any key other than
 * Enter was pressed. KeyDown records whether the key was Enter, and ShowingEditor consumes and
 * resets that flag, so the block lasts for one editor attempt.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Data;
using DevExpress.Xpf.Grid;
using EZMetrology.EZAnything;
using EZMetrology.UI;
using EZMetrology.UI.Controls;
using EZMetrology.UI.Languages;
using MyPod.ViewModel;
using System.CodeDom;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// FactoryDialog.xaml 的交互逻辑
    /// </summary>
    public partial class FactoryDialog : ThemedWindow
    {
        /// <summary>
        /// Starts true so editors open normally until a non-Enter key is pressed.
        /// </summary>
        private bool canShowEditor = true;
        public FactoryDialog()
        {
            InitializeComponent();
        }

        private void TableView_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            // For example, typing 'A' sets the flag false, the next ShowingEditor is canceled, and
            // the reset lets a later mouse-triggered open proceed.
            e.Cancel = !canShowEditor;
            canShowEditor = true;
        }

        private void TableView_GetActiveEditorNeedsKey(object sender, GetActiveEditorNeedsKeyEventArgs e)
        {
            // To actually show the editor:
            if (e.Column.FieldName == "" && e.Key == Key.Return)
            {
                e.NeedsKey = true;
                e.Handled = false;
            }
        }

        private void TableView_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow an editor to be activated when ENTER is pressed while the view is focused:
            canShowEditor = e.Key == Key.Return;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
