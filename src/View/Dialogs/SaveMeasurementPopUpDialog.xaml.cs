/*
 * Show opens a topmost modal dialog backed by a fresh SaveMeasurementPopUpDialogViewModel. The
 * save button accepts only when the view model's file name is not null, and Show then returns true
 * with that name. Any other close yields false and a null name.
 */
using System;
using System.Windows;
using MyPod.ViewModel.Dialogs;

namespace MyPod.View.Dialogs
{
    public partial class SaveMeasurementPopUpDialog
    {
        public SaveMeasurementPopUpDialogViewModel ViewModel
        {
            get => (DataContext as SaveMeasurementPopUpDialogViewModel);
            set => DataContext = value;
        }

        public SaveMeasurementPopUpDialog()
        {
            InitializeComponent();
        }

        private void btnSaveMeasurement_Clicked(object sender, EventArgs e)
        {
            // Only null is rejected, so an empty file name "" still gives DialogResult true.
            DialogResult = (ViewModel.MeasurementFileName != null);
            Close();
        }

        public static bool Show(out string measurementFileName)
        {
            var viewModel = new SaveMeasurementPopUpDialogViewModel();
            var dialog = new SaveMeasurementPopUpDialog
            {
                ViewModel = viewModel,
                Topmost = true,
            };

            if (dialog.ShowDialog() == true)
            {
                measurementFileName = viewModel.MeasurementFileName;
                return true;
            }
            else
            {
                measurementFileName = null;
                return false;
            }
        }
    }
}
