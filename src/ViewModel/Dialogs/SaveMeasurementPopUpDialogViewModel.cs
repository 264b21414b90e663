/*
 * Holds one editable measurement file name for a save pop-up and raises property-changed
 * notification through SetValue when it is assigned.
 */
using EZMetrology.MVVM;

namespace MyPod.ViewModel.Dialogs
{
    public class SaveMeasurementPopUpDialogViewModel : BindableBase
    {
        #region Construction

        public SaveMeasurementPopUpDialogViewModel()
        {
           
        }
        #endregion

        #region Properties

        private string _measurementFileName;
        public string MeasurementFileName { get => _measurementFileName; set => SetValue(ref _measurementFileName, value); }
        #endregion
    }
}
