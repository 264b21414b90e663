/*
 * Code-behind for a themed imaging dialog. Its ViewModel property stores into and reads from the
 * DataContext, and reads null for any other type.
 */
using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for ImagingDialog.xaml
    /// </summary>
    public partial class ImagingDialog : ThemedWindow
    {
        public ImagingDialogViewModel ViewModel
        {
            get { return DataContext as ImagingDialogViewModel; }
            set { DataContext = value; }
        }
        public ImagingDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes without setting DialogResult, so ShowDialog returns false.
        /// </summary>
        private void EZMDefaultButtonControl_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
