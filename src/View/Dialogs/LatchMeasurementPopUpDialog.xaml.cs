using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    public partial class LatchMeasurementPopUpDialog : ThemedWindow
    {
        /// <summary>
        /// DataContext doubles as the view model; the getter yields null for any other type.
        /// </summary>
        public LatchMeasurementPopUpDialogViewModel ViewModel
        {
            get => DataContext as LatchMeasurementPopUpDialogViewModel;
            set => DataContext = value;
        }

        public LatchMeasurementPopUpDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All three choices close the window; the choice itself is not recorded in this handler.
        /// </summary>
        private void CloseWindow_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
