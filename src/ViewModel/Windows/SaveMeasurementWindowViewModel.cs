/*
 * Holds the file name typed for saving a measurement and treats it as valid whenever it is neither
 * null nor empty.
 */
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.MVVM;
using System;

namespace MyPod.ViewModel.Windows
{
    public class SaveMeasurementWindowViewModel : BindableBase
    {
        private string _measurementFileName;

        public string MeasurementFileName
        {
            get { return _measurementFileName; }
            set { SetValue(ref _measurementFileName, value); }
        }

        /// <summary>
        /// A name made only of spaces still counts as valid, since only null and empty are
        /// rejected.
        /// </summary>
        public bool FileNameIsValid()
        {
            if(!String.IsNullOrEmpty(MeasurementFileName))
                return true;
            else
                return false;
        }

        public SaveMeasurementWindowViewModel()
        {
            
        }
    }
}
