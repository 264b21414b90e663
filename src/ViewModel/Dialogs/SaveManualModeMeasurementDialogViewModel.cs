/*
 * Builds and persists the name of a manual-mode measurement file from a comment, door, serial
 * number, run number, action and latch status, unless the user chooses to type the name. Every
 * input property's setter raises MeasurementFileName so that bound views re-read the composed
 * name. Form state is saved to and restored from a string collection in application settings. The
 * constructor restores that state before it stores the serial number.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.MVVM;
using MyPod.Properties;
using System;
using System.Collections.Specialized;

namespace MyPod.ViewModel.Dialogs
{
    public class SaveManualModeMeasurementDialogViewModel : ReactiveBindableBase
    {
        #region Construction

        public SaveManualModeMeasurementDialogViewModel(string serialNumber)
        {
            LoadSettings();
            SerialNumber = serialNumber;
        }
        #endregion

        #region Properties
        #region Private
        private string _measurementFileName;
        private string _comment;
        private DoorLocation _selectedDoor;
        private int _runNumber;
        private DoorAction _selectedAction;
        private LatchStatus _selectedLatchStatus;
        private bool _isFileNameEnteredManually;
        #endregion

        public string MeasurementFileName
        {
            get
            {
                // In automatic mode the getter rebuilds the name on every read and overwrites the
                // backing field, so a name assigned through the setter only lasts while
                // IsFileNameEnteredManually is true.
                if (!IsFileNameEnteredManually)
                {
                    // Action and latch status each contribute only the first character of their
                    // enum member name.
                    var actionLetter = SelectedAction.ToString()[0];
                    var latchStatusLetter = SelectedLatchStatus.ToString()[0];
                    // Door locations without a listed code map to U.
                    var doorName = SelectedDoor switch
                    {
                        DoorLocation.RightFront => "RF",
                        DoorLocation.RightRear => "RR",
                        DoorLocation.LeftRear => "LR",
                        DoorLocation.LeftFront => "LF",
                        DoorLocation.TailGate => "TR",
                        DoorLocation.Hood => "HD",
                        _ => "U"
                    };
                    var runNumber = RunNumber.ToString("D3");
                    // Example: comment "T1", RightFront, serial "S42" and run 7 give
                    // "T1_RF_S42_007_a_l", where a and l are the action and status letters. A null
                    // comment formats as empty, so the name then starts with an underscore.
                    _measurementFileName = string.Format("{0}_{1}_{2}_{3}_{4}_{5}", Comment, doorName, SerialNumber, runNumber, actionLetter, latchStatusLetter);
                }
                return _measurementFileName;
            }
            set
            {
                if (_measurementFileName != value)
                {
                    _measurementFileName = value;
                    OnPropertyChanged(nameof(MeasurementFileName));
                }
            }
        }

        public string Comment { get => _comment; set => SetValue(ref _comment, value, this, (vmdl, prev, curr) => vmdl.OnPropertyChanged(nameof(MeasurementFileName))); }

        public DoorLocation SelectedDoor { get => _selectedDoor; set => SetValue(ref _selectedDoor, value, this, (vmdl, prev, curr) => vmdl.OnPropertyChanged(nameof(MeasurementFileName))); }

        public string SerialNumber { get; private set; }

        public int RunNumber { get => _runNumber; set => SetValue(ref _runNumber, value, this, (vmdl, prev, curr) => vmdl.OnPropertyChanged(nameof(MeasurementFileName))); }

        public DoorAction SelectedAction { get => _selectedAction; set => SetValue(ref _selectedAction, value, this, (vmdl, prev, curr) => vmdl.OnPropertyChanged(nameof(MeasurementFileName))); }

        public LatchStatus SelectedLatchStatus { get => _selectedLatchStatus; set => SetValue(ref _selectedLatchStatus, value, this, (vmdl, prev, curr) => vmdl.OnPropertyChanged(nameof(MeasurementFileName))); }

        public bool IsFileNameEnteredManually { get => _isFileNameEnteredManually; set => SetValue(ref _isFileNameEnteredManually, value, this, (vmdl, prev, curr) => vmdl.OnPropertyChanged(nameof(MeasurementFileName))); }
        #endregion

        #region Settings
        public void SaveSettings()
        {
            // The collection is padded to seven entries with "Undefined" so every index written
            // below exists. Slots are 0 comment, 1 run number, 2 file name, 3 action, 4 latch
            // status, 5 door and 6 manual flag.
            var manualMeasurementSettings = Settings.Default.ManualMeasurement ?? new StringCollection();
            while (manualMeasurementSettings.Count < 7) manualMeasurementSettings.Add("Undefined");
            manualMeasurementSettings[0] = Comment ?? string.Empty;
            // Stored zero-padded, so 7 is saved as "007", which int.TryParse reads back as 7.
            manualMeasurementSettings[1] = RunNumber.ToString("D3");
            manualMeasurementSettings[2] = MeasurementFileName ?? string.Empty;
            manualMeasurementSettings[3] = SelectedAction.ToString();
            manualMeasurementSettings[4] = SelectedLatchStatus.ToString();
            manualMeasurementSettings[5] = SelectedDoor.ToString();
            manualMeasurementSettings[6] = IsFileNameEnteredManually.ToString();
            // Assigning the collection back before Save covers the case where a new one was
            // created above.
            Settings.Default.ManualMeasurement = manualMeasurementSettings;
            Settings.Default.Save();
        }

        public void LoadSettings()
        {
            // Restoring depends on the collection's length. Three entries restore comment, run
            // number and file name, six add the three enums, and seven add the manual flag.
            // Entries that fail to parse leave the current value unchanged.
            if(Settings.Default?.ManualMeasurement is StringCollection settings && settings.Count >= 3)
            {
                Comment = settings[0];
                if (int.TryParse(settings[1], out var runNumber))
                    RunNumber = runNumber;
                MeasurementFileName = settings[2];
                if (settings.Count >= 6)
                {
                    if (Enum.TryParse<DoorAction>(settings[3], out var action))
                        SelectedAction = action;
                    if (Enum.TryParse<LatchStatus>(settings[4], out var latchStatus))
                        SelectedLatchStatus = latchStatus;
                    if (Enum.TryParse<DoorLocation>(settings[5], out var location))
                        SelectedDoor = location;
                }
                if(settings.Count >= 7 && bool.TryParse(settings[6], out var manual))
                    IsFileNameEnteredManually = manual;
            }
        }
        #endregion
    }
}
