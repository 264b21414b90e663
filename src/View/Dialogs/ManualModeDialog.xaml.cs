/*
 * Code-behind for a themed dialog window whose view model is kept in DataContext, with a button
 * handler that closes the window.
 */
using System.Windows;
using MyPod.ViewModel.Dialogs;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// ManualModeDialog.xaml 的交互逻辑
    /// </summary>
    public partial class ManualModeDialog : DevExpress.Xpf.Core.ThemedWindow
    {
        /// <summary>
        /// Typed view of DataContext; the getter returns null when DataContext is unset or of
        /// another type, because "as" does not throw.
        /// </summary>
        public ManualModeDialogViewModel ViewModel
        {
            get
            {
                return this.DataContext as ManualModeDialogViewModel;
            }
            set
            {
                    this.DataContext = value;
            }
        }

        public ManualModeDialog()
        {
            InitializeComponent();
        }

        private void Close_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
