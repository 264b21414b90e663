/*
 * Records the user's verdict on one latch measurement. Acknowledging sets Acknowledgement to a
 * chosen LatchState, discarding clears it, and both mark IsAcknowledged. Each change to those
 * properties re-queries the command CanExecute checks that depend on them.
 */
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.Command;
using System;
using System.ComponentModel;

namespace MyPod.ViewModel.Dialogs
{
    public class LatchMeasurementPopUpDialogViewModel : BindableBase
    {
        #region Construction

        public LatchMeasurementPopUpDialogViewModel(LatchDetectMeasurement measurement)
        {
            Measurement = measurement;
            
            // Acknowledge is enabled only for defined LatchState values other than the one already
            // chosen, so picking the same state twice is disabled while switching to another state
            // stays possible.
            AcknowledgeMeasurementCommand = new RelayCommand<LatchState>(latchInput => AcknowledgeMeasurement(latchInput), 
                latchInput => Enum.IsDefined(typeof(LatchState), latchInput) && Acknowledgement != latchInput);
            // Discard stays enabled until a discard has happened: after one, Acknowledgement is
            // null and IsAcknowledged is true, so both tests fail.
            DiscardMeasurementCommand = new RelayCommand(() => DiscardMeasurement(), () => Acknowledgement != null || !IsAcknowledged);
        }

        #endregion

        #region Properties
       
        private bool _isAcknowledged;
        private LatchState? _acknowledgement;

        /// <summary> The measurement for which to solicit instructions. </summary>
        public LatchDetectMeasurement Measurement { get; }

        /// <summary>
        /// True if the user has acknowledged the measurement results.
        /// </summary>
        public bool IsAcknowledged { get => _isAcknowledged; private set => SetValue(ref _isAcknowledged, value, this, (vmdl, prev, curr) => DiscardMeasurementCommand.RaiseCanExecuteChanged()); }

        /// <summary>
        /// The latch the user has determined to be accurate (overriding or confirming the analysis report).
        /// </summary>
        public LatchState? Acknowledgement { get => _acknowledgement; private set => SetValue(ref _acknowledgement, value, this, (vmdl, prev, curr) =>
        {
            AcknowledgeMeasurementCommand.RaiseCanExecuteChanged();
            DiscardMeasurementCommand.RaiseCanExecuteChanged();
        }); }
        #endregion

        #region Commands

        public RelayCommand<LatchState> AcknowledgeMeasurementCommand { get; }
        public RelayCommand DiscardMeasurementCommand { get; }
        #endregion

        #region Command Implementation

        public void AcknowledgeMeasurement(LatchState latchInput)
        {
            // The public method repeats the command's definedness check so that direct callers are
            // guarded too; a cast value that matches no member throws
            // InvalidEnumArgumentException.
            if(!Enum.IsDefined(typeof(LatchState), latchInput))
                throw new InvalidEnumArgumentException(nameof(latchInput), (int) latchInput, typeof(LatchState));
            
            Acknowledgement = latchInput;
            IsAcknowledged = true;
        }
        public void DiscardMeasurement()
        {
            // Null marks a discard and sets it apart from an acknowledgement, while IsAcknowledged
            // still records that the user responded.
            Acknowledgement = null;
            IsAcknowledged = true;
        }
        #endregion
    }
}
