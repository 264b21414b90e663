/*
 * Code-behind for the streaming dialog. Its close button marks the view model as closed, stops any
 * active stream, then closes the window.
 */
using MyPod.Model.Actors;
using MyPod.ViewModel.Dialogs;
using System.Diagnostics.PerformanceData;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for StreamingDialog.xaml
    /// </summary>
    public partial class StreamingDialog
    {
        public StreamingDialog()
        {
            InitializeComponent();

        }

        bool canShowEditor = true;
        public StreamingDialogViewModel ViewModel
        {
            get => DataContext as StreamingDialogViewModel;
            set => DataContext = value;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Set before stopping the stream, so view model code that checks dialogClosed sees the
            // closed state while streaming shuts down.
            ViewModel.dialogClosed = true;
            // Null-conditional, so closing works even when no stream was created.
            ViewModel.Stream?.StopStreaming();
            Close();
        }
    }
}
