/*
 * Code-behind for a window asking whether a measured latch held. The view model, held as the
 * DataContext, receives the user's answer as a LatchState or a discard, and then the window
 * closes.
 */
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything.Data.LatchDetect;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    public partial class LatchMeasurementPopUpDialog : ThemedWindow
    {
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
        /// All three choices close the window after giving the choice to the view model.
        /// </summary>
        private void CloseWindow_Click(object sender, RoutedEventArgs e)
        {
            // The sender is matched by reference to the named buttons: Latched sends PASS and Not
            // latched sends FAIL through the same command, while Discard uses its own command with
            // no argument.
            if (sender == ButtonLatched)
                ViewModel.AcknowledgeMeasurementCommand.Execute(LatchState.PASS);
            else if (sender == ButtonNotLatched)
                ViewModel.AcknowledgeMeasurementCommand.Execute(LatchState.FAIL);
            else if (sender == ButtonDiscard)
                ViewModel.DiscardMeasurementCommand.Execute(null);
            Close();
        }
    }
}
