using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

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

        /// <summary>
        /// A list box's selected items cannot be bound, so each list's selection is copied into the
        /// view model's selection, which its add and remove commands read.
        /// </summary>
        private void AvailableChannels_SelectionChanged(object sender, SelectionChangedEventArgs e) => CopySelection(e, ViewModel.SelectedAvailableCanChannels);

        private void ActiveChannels_SelectionChanged(object sender, SelectionChangedEventArgs e) => CopySelection(e, ViewModel.SelectedActiveCanChannels);

        private static void CopySelection(SelectionChangedEventArgs e, ICollection<CanChannelInfoViewModel> selection)
        {
            foreach (CanChannelInfoViewModel channel in e.RemovedItems) selection.Remove(channel);
            foreach (CanChannelInfoViewModel channel in e.AddedItems) selection.Add(channel);
        }
    }
}
