/*
 * Message-box-style modal window that also asks for a buffer size. The static Show builds the
 * window, blocks on ShowDialog, and then reads both the button result and the typed size. The
 * constructor stores the text and button set, and SetupWindow pushes them into the named controls.
 */
using DevExpress.Xpf.Core;
using MyPod.ViewModel.Dialogs;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Dialogs
{
    public partial class FailedBufferAllocationDialog : ThemedWindow
    {
        private string Message { get; set; }
        private string Label { get; set; }
        private MessageBoxButton Buttons { get; set; }

        /// <summary>
        /// This keeps its default of None unless a button handler sets it.
        /// </summary>
        private MessageBoxResult Result { get; set; }


        /// <summary>
        /// Shows the MessageBox with the given parameters.
        /// </summary>
        /// <returns>The message box result.</returns>
        public static MessageBoxResult Show(string message, out int bufferSize, string label = "", MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage image = MessageBoxImage.None)
        {
            var window = new FailedBufferAllocationDialog(message, label, buttons, image);
            window.ShowDialog();

            // The size is parsed whichever button closed the window. For example, "4096" gives
            // 4096, while "", "abc" or " " give 1. A negative number such as "-5" parses and is
            // returned as -5.
            if (int.TryParse(window.bufferSizeInput.Text, out int buffer))
                bufferSize = buffer;
            else
                bufferSize = 1;

            // None when the window is closed through the title bar without a button.
            return window.Result;
        }

        public FailedBufferAllocationDialog(string message, string label, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage image = MessageBoxImage.None)
        {
            InitializeComponent();

            Message = message;
            Label = label;
            Buttons = buttons;

            // This must run after InitializeComponent, because it writes to named controls that
            // exist only after that call.
            SetupWindow();
        }

        private void SetupWindow()
        {
            Title = Label;
            messageTextBlock.Text = Message;
            SetupButtons();
        }

        /// <summary>
        /// YesNoCancel shows Cancel but hides OK. Any other value leaves the visibility that the
        /// XAML sets.
        /// </summary>
        private void SetupButtons()
        {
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
            Close();
        }

        private async void noButton_Click(object sender, RoutedEventArgs e)
        {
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
            // Yes closes the window only when some text was typed. Whitespace passes this check
            // but still fails the parse in Show, which then falls back to 1.
            if (!string.IsNullOrEmpty(bufferSizeInput.Text))
            {
                Result = MessageBoxResult.Yes;
                Close();
            }
        }
    }
}
