using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for CanFileImportDialog.xaml
    /// </summary>
    public partial class CanFileImportDialog : ThemedWindow
    {
        public CanFileImportDialogViewModel ViewModel
        {
            get { return DataContext as CanFileImportDialogViewModel; }
            set { DataContext = value; }
        }
        public CanFileImportDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DialogResult may only be set when the dialog was opened with ShowDialog; the caller then
        /// receives true.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
