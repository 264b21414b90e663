/*
 * Code-behind for a modal dialog that collects a comment, a file name, a door action, a latch
 * status and a door location for saving a manual-mode measurement. Each click handler writes one
 * fixed enum value into the view model. The two DevExpress validation handlers cap the length of
 * the comment and the file name. Saving asks the view model to persist its settings, then sets
 * DialogResult from whether a file name came back.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using EZMetrology.EZAnything.Data;
using MyPod.ViewModel.Dialogs;
using System.Windows;

namespace MyPod.View.Dialogs
{
    /// <summary>
    /// Interaction logic for SaveManualModeMeasurementDialog.xaml
    /// </summary>
    public partial class SaveManualModeMeasurementDialog
    {
        public SaveManualModeMeasurementDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent because CommentTextBox only exists once the XAML tree
            // is built.
            CommentTextBox.Focus();
        }

        /// <summary>
        /// Reads and writes DataContext, so the XAML bindings and these handlers share one view
        /// model; the getter yields null when DataContext holds another type.
        /// </summary>
        public SaveManualModeMeasurementDialogViewModel ViewModel
        {
            get => DataContext as SaveManualModeMeasurementDialogViewModel;
            set => DataContext = value;
        }

        private void btnSaveMeasurement_Clicked(object sender, RoutedEventArgs e)
        {
            ViewModel.SaveSettings();
            // Checked after SaveSettings, so the caller sees true only when the view model holds a
            // non-null MeasurementFileName once saving has run; a null name reports failure.
            DialogResult = ViewModel.MeasurementFileName != null;      
            Close();
        }

        /// <summary>
        /// Each of the next three handlers sets SelectedAction to one fixed DoorAction value; none
        /// reads the current selection, so clicking the same button twice has no further effect.
        /// </summary>
        private void OnClickSetActionUndefined(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedAction = DoorAction.Undefined;
        }

        private void OnClickSetActionOpening(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedAction = DoorAction.Opening;
        }

        private void OnClickSetActionClosing(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedAction = DoorAction.Closing;
        }

        /// <summary>
        /// Each latch handler overwrites SelectedLatchStatus with one LatchStatus value, Undefined
        /// included, so that value can be chosen again after another one.
        /// </summary>
        private void OnClickSetLatchStatusUndefined(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedLatchStatus = LatchStatus.Undefined;
        }

        private void OnClickSetLatchStatusLatched(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedLatchStatus = LatchStatus.Latched;
        }

        private void OnClickSetLatchStatusNotLatched(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedLatchStatus = LatchStatus.NotLatched;
        }

        /// <summary>
        /// Each door handler assigns one fixed DoorLocation to SelectedDoor, from Undefined through
        /// the hood, trunk and four doors.
        /// </summary>
        private void OnClickSetDoorLocationUndefined(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedDoor = DoorLocation.Undefined;
        }

        private void OnClickSetDoorLocationTrunk(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedDoor = DoorLocation.Trunk;
        }

        private void OnClickSetDoorLocationRightRear(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedDoor = DoorLocation.RightRear;
        }

        private void OnClickSetDoorLocationRightFront(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedDoor = DoorLocation.RightFront;
        }
        
        private void OnClickSetDoorLocationLeftRear(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedDoor = DoorLocation.LeftRear;
        }

        private void OnClickSetDoorLocationLeftFront(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedDoor = DoorLocation.LeftFront;
        }

        private void OnClickSetDoorLocationHood(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedDoor = DoorLocation.Hood;
        }

        /// <summary>
        /// A null value passes, and so does any text of up to 14 characters; a 15-character comment
        /// is marked invalid with an information-level error and this message.
        /// </summary>
        private void ValidateComment(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (e.Value == null)
                return;
            if (e.Value.ToString().Length <= 14)
                return;
            e.IsValid = false;
            e.ErrorType = ErrorType.Information;
            e.ErrorContent = "Comment cannot be more than 14 characters.";
        }

        /// <summary>
        /// Same pattern as ValidateComment with a limit of 31: a 31-character name passes and a
        /// 32-character name fails.
        /// </summary>
        private void ValidateFileName(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (e.Value == null)
                return;
            if (e.Value.ToString().Length <= 31)
                return;
            e.IsValid = false;
            e.ErrorType = ErrorType.Information;
            e.ErrorContent = "File Name cannot be more than 31 characters.";
        }

        private void btnCancel_Clicked(object sender, RoutedEventArgs e)
        {
            // Reports false whatever the view model holds, so nothing typed here counts as saved.
            DialogResult = false;
            Close();
        }
    }
}
