using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    public partial class LatchInfoDialog : ThemedWindow
    {
        /// <summary>
        /// DataContext doubles as the view model; the getter yields null for any other type.
        /// </summary>
        public LatchInfoDialogViewModel ViewModel
        {
            get => DataContext as LatchInfoDialogViewModel;
            set => DataContext = value;
        }

        public LatchInfoDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the bottom button closes; the settings buttons run the view model's commands.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
