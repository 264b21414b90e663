using EZMetrology.EZAnything.Data;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;

using System.Collections.Generic;

namespace MyPod.ViewModel.Calibration
{
    /// <summary>
    /// View model for a calibration orientation
    /// </summary>
    public class CalibrationOrientationViewModel : GeneralSettingsViewModelBase
    {
        #region Data

        private string _name;
        /// <summary>
        /// Gets or sets the name of the calibration test
        /// </summary>
        public string Name
        {
            get => _name;
            set => SetValue(ref _name, value);
        }

        private CalibrationTestStatus _evaluationState;
        /// <summary>
        /// Gets or sets the state of the evaluation
        /// </summary>
        public CalibrationTestStatus EvaluationState
        {
            get => _evaluationState;
            set => SetValue(ref _evaluationState, value);
        }

        /// <summary>
        /// Gets or sets if the calibration is currently selected.
        /// </summary>
        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetValue(ref _isSelected, value);
        }
        #endregion Data
        #region Construciton
        /// <summary>
        /// An orientation starts unselected. The name and test state come from the caller, and the
        /// setters raise change notifications when either is changed later.
        /// </summary>
        public CalibrationOrientationViewModel(MyPodApp model, string name, CalibrationTestStatus state) : base(model)
        {
            Name = name;
            EvaluationState = state;
            IsSelected = false;
        }
        #endregion Construciton
        #region GeneralSettings and FactorySettings Overrides
        /// <summary>
        /// Yields nothing, so an orientation exposes no general or factory device settings through
        /// the base class.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield break;
        }
        #endregion GeneralSettings and FactorySettings Overrides
    }
}
