/*
 * A message-box-style dialog for entering a streaming reference value. The constructor stores the
 * message, title and button set, and SetupWindow copies them into the window and shows only the
 * matching buttons. Each button records a MessageBoxResult and closes the window, and the static
 * Show returns that result. OK also sets DialogResult from the view model's ReferenceInput.
 */
using MyPod.ViewModel.Dialogs;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for StreamingReferenceInputDialog.xaml
    /// </summary>
    public partial class StreamingReferenceInputDialog
    {
        public StreamingReferenceInputDialog(string message, string label, MessageBoxButton buttons = MessageBoxButton.OK)
        {
            InitializeComponent();
            Message = message;
            Label = label;
            Buttons = buttons;
            // Called after InitializeComponent and after the three properties are assigned,
            // because it reads them and writes to the named controls.
            SetupWindow();
        }

        /// <summary>
        /// Backed by DataContext; only Ok_clicked reads it, so a view model must be assigned before
        /// OK is pressed.
        /// </summary>
        public StreamingReferenceInputDialogViewModel ViewModel
        {
            get => DataContext as StreamingReferenceInputDialogViewModel;
            set => DataContext = value;
        }

        private string Message { get; set; }
        private string Label { get; set; }
        private MessageBoxButton Buttons { get; set; }
        /// <summary>
        /// Starts as MessageBoxResult.None; the button handlers are the only places that change it.
        /// </summary>
        private MessageBoxResult Result { get; set; }

        /// <summary>
        /// Shows the dialog modally and returns Result once it closes. Result stays None unless the
        /// OK, Yes, No or Cancel button set it.
        /// </summary>
        public static MessageBoxResult Show(string message, string label = "", MessageBoxButton buttons = MessageBoxButton.OK)
        {
            var window = new StreamingReferenceInputDialog(message, label, buttons);
            window.ShowDialog();
            return window.Result;
        }

        private void SetupWindow()
        {
            // The label becomes the window title, not a label control.
            Title = Label;
            messageTextBlock.Text = Message;
            SetupButtons();
        }

        private void SetupButtons()
        {
            // Each case sets all four buttons. OKCancel, for example, shows OK and Cancel and
            // collapses Yes and No; any other value changes nothing, so the visibility from the
            // XAML stays.
            switch (Buttons)
            {
                case MessageBoxButton.OK:
                    okButton.Visibility = Visibility.Visible;
                    cancelButton.Visibility = Visibility.Collapsed;
                    yesButton.Visibility = Visibility.Collapsed;
                    noButton.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    okButton.Visibility = Visibility.Visible;
                    cancelButton.Visibility = Visibility.Visible;
                    yesButton.Visibility = Visibility.Collapsed;
                    noButton.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.YesNo:
                    okButton.Visibility = Visibility.Collapsed;
                    cancelButton.Visibility = Visibility.Collapsed;
                    yesButton.Visibility = Visibility.Visible;
                    noButton.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNoCancel:
                    okButton.Visibility = Visibility.Collapsed;
                    cancelButton.Visibility = Visibility.Visible;
                    yesButton.Visibility = Visibility.Visible;
                    noButton.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        private async void Ok_clicked(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.OK;
            // Result is OK whatever was entered, but DialogResult is true only for a non-null,
            // non-zero ReferenceInput; an input of 0 gives false.
            DialogResult = ViewModel.ReferenceInput != null && ViewModel.ReferenceInput != 0;
            Close();
        }

        private async void noButton_Click(object sender, RoutedEventArgs e)
        {
            // The No, Cancel and Yes handlers set only Result and close, leaving DialogResult
            // unset.
            Result = MessageBoxResult.No;
            Close();
        }

        private async void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.Cancel;
            Close();
        }

        private async void yesButton_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.Yes;
            Close();
        }
    }
}
