/*
 * Code-behind for a language selection window that takes its data from a view model held as the
 * DataContext and closes when its button is clicked.
 */
using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    public partial class LanguageDialog : ThemedWindow
    {
        public LanguageDialogViewModel ViewModel
        {
            get => DataContext as LanguageDialogViewModel;
            set => DataContext = value;
        }

        public LanguageDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
