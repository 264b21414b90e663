/*
 * Code-behind for a themed diagnostics dialog. Its typed ViewModel property wraps the DataContext
 * and returns null when the DataContext holds another type.
 */
using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for DiagnosticDialog.xaml
    /// </summary>
    public partial class DiagnosticDialog : ThemedWindow
    {
        public DiagnosticDialogViewModel ViewModel
        {
            get { return DataContext as DiagnosticDialogViewModel; }
            set { DataContext = value; }
        }
        public DiagnosticDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes without setting DialogResult, so a ShowDialog caller gets false.
        /// </summary>
        private void EZMDefaultButtonControl_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
