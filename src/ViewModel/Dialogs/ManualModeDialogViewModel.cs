/*
 * View model for the manual recording dialog: it starts and stops a device-side recording, shows a
 * seconds countdown, and saves the result either on the device's SD card or as a CSV file on the
 * PC. The constructor picks a per-device countdown view model from the device type, sets the
 * initial State and mode, and builds four relay commands whose CanExecute predicates read State,
 * the mode booleans and the device's IsBusy flag. State mirrors the MeasurementManager's
 * ManualRecordState through the Measurements binding, and every State change re-queries those
 * commands. A one-second System.Timers.Timer counts ActualCountdown down from the countdown view
 * model's StartingCountdown, and ResetCountdown stops it and reloads the start value after stops,
 * saves, disconnects and certain states. The manual mode enumeration setting is exposed as three
 * radio-style booleans, and Dispose releases the timer and the disconnect subscription.
 */
using EZMetrology.Data;
using EZMetrology.DataTypes.Enum;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.MessageBuilders;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.MVVM;
using EZMetrology.UI.Windows;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Properties;
using MyPod.View.Dialogs;
using MyPod.ViewModel.Actors.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;

namespace MyPod.ViewModel.Dialogs
{
    public class ManualModeDialogViewModel : GeneralSettingsViewModelBase, IDisposable
    {
        /// <summary>
        /// Target folder for PC exports; ExportDownloadedData creates it before writing.
        /// OUTPUT_FOLDER is a compile-time constant, so declaring it after this initializer is
        /// fine.
        /// </summary>
        private static string OutputDirectoryPath = Path.Combine(EZMetrology.Data.Settings.AppFullPath, OUTPUT_FOLDER);
        private const string OUTPUT_FOLDER = "SensorData";

        /// <summary>
        /// Raised by one on every start attempt, and replaced by whatever run number the user
        /// confirms in the save dialog.
        /// </summary>
        private int _runNumber;
        private string _comment;
        /// <summary>
        /// Set only when the user typed the measurement name by hand in the save dialog; otherwise
        /// reset to null.
        /// </summary>
        private string _fileName;

        public int RunNumber
        {
            get => _runNumber;
            set => SetValue(ref _runNumber, value);
        }
        public string Comment
        {
            get => _comment;
            set => SetValue(ref _comment, value);
        }
        public string FileName
        {
            get => _fileName;
            set => SetValue(ref _fileName, value);
        }

        /// <summary>
        /// Chosen once in the constructor from the device type; left null for a device type the
        /// switch does not list.
        /// </summary>
        public IManualModeCountdownViewModel CountdownViewModel { get; }

        /// <summary>
        /// Separate indexer over the factory settings, unlike the base Indexer; OnSettingsChanged
        /// rebinds it when the settings manager changes.
        /// </summary>
        readonly DynamicSettingIndexer _factoryIndexer;

        #region Dispose/Cleanup
        private bool disposedValue;

        /// <summary>
        /// Disposes the base first; disposedValue makes repeated calls do the managed cleanup only
        /// once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (!disposedValue)
            {
                if (disposing)
                {
                    _countdownTimer.Dispose();
                    if (ConfiguringDevice != null)
                    {
                        // Removes the handler added in the constructor, so the connection no
                        // longer calls into this disposed view model.
                        ConfiguringDevice.Connection.Disconnecting -= OnDeviceDisconnection;
                    }
                }

                disposedValue = true;
            }
        }
        #endregion

        private MeasurementManager _measurements;
        public MeasurementManager Measurements
        {
            get => _measurements;
            private set
            {             
                // Watches ManualRecordState on the new manager; the callback copies it into State,
                // falling back to DEVICE_DISCONNECTED when no manager is set, so State follows the
                // device-side recording state.
                SetObservableValue(ref _measurements, value, this, nameof(MeasurementManager.ManualRecordState), b => b.State = Measurements?.ManualRecordState ?? ManualRecordState.DEVICE_DISCONNECTED, nameof(Measurements));
            }
        }

        ManualRecordState _state;

        public ManualRecordState State
        {
            get => _state;
            // Every change re-queries all four commands because each CanExecute predicate reads
            // State. Reaching MEASUREMENT_SAVED_ON_SD or RECORDING_TIMED_OUT stops the timer and
            // reloads the countdown.
            private set => this.SetValue(ref _state, value, this, (vmdl, prev, curr) =>
            {
                vmdl.StartManualRecordingCommand?.RaiseCanExecuteChanged();             
                vmdl.StopManualRecordingCommand?.RaiseCanExecuteChanged();
                vmdl.SaveMeasurementToPCCommand?.RaiseCanExecuteChanged();
                vmdl.SaveMeasurementToSDCommand?.RaiseCanExecuteChanged();
                switch (curr)
                {
                    case ManualRecordState.MEASUREMENT_SAVED_ON_SD:
                    case ManualRecordState.RECORDING_TIMED_OUT:
                        {
                            ResetCountdown();
                            break;
                        }
                }
            });
        }

        /// <summary>
        /// Cleared at the start of each stop attempt and set true only when StopManualRecording
        /// throws.
        /// </summary>
        private bool _stopRecordingFailed;
        public bool StopRecordingFailed
        { 
                get => _stopRecordingFailed;
            private set => SetValue(ref _stopRecordingFailed, value); 
        }

       


        private EnumerationDynamicSetting _manualModeSetting;
        public EnumerationDynamicSetting ManualModeSetting
        {
            get => _manualModeSetting;
            // Watches SelectedEnum on the assigned setting. On a change it refreshes the three
            // mode booleans, recomputes IsManualModeEnabled and re-queries start and stop.
            set => SetObservableValue(ref _manualModeSetting, value, this, nameof(EnumerationDynamicSetting.SelectedEnum), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(IsSaveToPCMode));
                    vmdl.OnPropertyChanged(nameof(IsSaveToSDMode));
                    vmdl.OnPropertyChanged(nameof(IsManualModeOff));
                    // The result is true for any mode other than OFF. With a null setting, null ==
                    // false evaluates to false, so manual mode counts as disabled.
                    vmdl.IsManualModeEnabled = ManualModeSetting?.SelectedEnum.Value.Equals(ManualMode.OFF) == false;
                    vmdl.StartManualRecordingCommand?.RaiseCanExecuteChanged();
                    vmdl.StopManualRecordingCommand?.RaiseCanExecuteChanged();
                }, nameof(ManualModeSetting));
        }

        public bool _isManualModeEnabled;
        public bool IsManualModeEnabled
        {
            get => _isManualModeEnabled; 
            // Start and stop both read this flag in their predicates, so they are re-queried on
            // every change.
            set =>this.SetValue(ref _isManualModeEnabled, value, this, (d, _) => {
                d.StopManualRecordingCommand?.RaiseCanExecuteChanged();
                d.StartManualRecordingCommand?.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// This property and the two after it act like a radio group over the single
        /// ManualModeSetting enum. Each getter returns false when there is no setting. Writing
        /// false is ignored, so only the option being selected writes the setting.
        /// </summary>
        public bool IsManualModeOff
        {
            get
            {
                return ManualModeSetting?.SelectedEnum.Value.Equals(ManualMode.OFF) ?? false;
            }
            set
            {
                if (ManualModeSetting == null) return;
                if (value)
                {

                    ManualModeSetting.Value = (UEnum8)ManualMode.OFF;
                }
            }
        }

        public bool IsSaveToPCMode
        {
            get
            {
                return ManualModeSetting?.SelectedEnum.Value.Equals(ManualMode.SAVE_TO_PC) ?? false;
            }
            set
            {
                if (ManualModeSetting == null) return;
                if (value)
                {

                    ManualModeSetting.Value = (UEnum8)ManualMode.SAVE_TO_PC;
                }
            }
        }

        public bool IsSaveToSDMode
        {
            get
            {
                return ManualModeSetting?.SelectedEnum.Value.Equals(ManualMode.SAVE_ON_SD) ?? false;
            }
            set
            {
                if (ManualModeSetting == null) return;
                if (value)
                {
                    ManualModeSetting.Value = (UEnum8)ManualMode.SAVE_ON_SD;
                    // Unlike the other two setters, this one also enables manual mode at once
                    // instead of relying only on the SelectedEnum callback.
                    IsManualModeEnabled = true;
                }
            }
        }

        public RelayCommand SaveMeasurementToPCCommand { get; }
        public RelayCommand SaveMeasurementToSDCommand { get; }
        public RelayCommand StartManualRecordingCommand { get; }
        public RelayCommand StopManualRecordingCommand { get; }

        public RelayCommand DownloadManualRecordingDataCommand { get; }

        /// <summary>
        /// Read from the factory-settings indexer rather than the device Indexer;
        /// SaveMeasurementToSDCommand requires it to be true.
        /// </summary>
        public BooleanDynamicSetting CSVModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.KEY_CSV_MODULE_ENABLED, nameof(CSVModuleEnabledSetting)] as BooleanDynamicSetting;

        /// <summary>
        /// The second indexer argument is the name passed back to OnIndexerSettingChanged, which
        /// raises a change for this property when the underlying setting changes.
        /// </summary>
        public UnitEnumerationDynamicSetting SpeedUnitSetting => Indexer[DynamicSettingInfo.KEY_SPEED_UNIT, nameof(SpeedUnitSetting)] as UnitEnumerationDynamicSetting;
        public UnitEnumerationDynamicSetting DisplacementUnitSetting => Indexer[DynamicSettingInfo.KEY_DISPLACEMENT_UNIT, nameof(DisplacementUnitSetting)] as UnitEnumerationDynamicSetting;
        public UnitEnumerationDynamicSetting PressureUnitSetting => Indexer[DynamicSettingInfo.KEY_PRESSURE_UNIT, nameof(PressureUnitSetting)] as UnitEnumerationDynamicSetting;

        public BooleanDynamicSetting LogToSDCardSetting => Indexer[DynamicSettingInfo.KEY_LOG_TO_SD, nameof(LogToSDCardSetting)] as BooleanDynamicSetting;
        /// <summary>
        /// This setting and LogToSDCardSetting are listed by EnumerateAllSettings.
        /// </summary>
        public BooleanDynamicSetting SaveMeasurentsSDSetting => Indexer[DynamicSettingInfo.KEY_SD_SAVE_MEASUREMENTS, nameof(SaveMeasurentsSDSetting)] as BooleanDynamicSetting;

        /// <summary>
        /// Seconds left on the displayed countdown; the timer decrements it until it reaches 0.
        /// </summary>
        private int _actualCountDown;
        public int ActualCountdown
        {
            get => _actualCountDown;
            private set => SetValue(ref _actualCountDown, value);
        }

        /// <summary>
        /// Ticks every 1000 ms and repeats until stopped. Elapsed is raised on a thread-pool
        /// thread, so ActualCountdown is written off the UI thread.
        /// </summary>
        readonly System.Timers.Timer _countdownTimer = new System.Timers.Timer(1000) { AutoReset = true };

        /// <summary>
        /// State and ManualModeSetting are assigned before the commands exist, so the
        /// null-conditional RaiseCanExecuteChanged calls in their callbacks are skipped during
        /// construction.
        /// </summary>
        public ManualModeDialogViewModel(MyPodApp model)
            : base(model)
        {
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            ConfiguringDevice.Connection.Disconnecting += OnDeviceDisconnection;


            switch (ConfiguringDevice?.Device.Type)
            {
                case EZMetrology.EZAnything.Data.DeviceType.InertialPod:
                    {
                        // InertialPod and GNSS_VelocityPod share this countdown type and differ
                        // only in the constructor argument.
                        CountdownViewModel = new InertialSensorManualModeCountdownViewModel(model, 2000);
                        break;
                    }
                case EZMetrology.EZAnything.Data.DeviceType.PressurePod:
                    {
                        CountdownViewModel = new PressurePodManualModeCountdownViewModel(model);
                        break;
                    }
                case EZMetrology.EZAnything.Data.DeviceType.ForcePod:
                    {
                        CountdownViewModel = new ForcePodManualModeCountdownViewModel(model);
                        break;
                    }
                case EZMetrology.EZAnything.Data.DeviceType.SpeedPod:
                    {
                        CountdownViewModel = new SensorPodManualModeCountdownViewModel(model);
                        break;
                    }
                case EZMetrology.EZAnything.Data.DeviceType.GNSS_VelocityPod:
                    {
                        CountdownViewModel = new InertialSensorManualModeCountdownViewModel(model,1800);
                        break;
                    }
            }

            // IDLE matches no case in the State callback, so this assignment does not touch the
            // timer.
            State = ManualRecordState.IDLE;
            ManualModeSetting = GetManualModeSetting();

            // Start needs a non-busy device (IsBusy == false is also false when there is no
            // device) and enabled manual mode. The current state must not be MANUAL_RECORDING or
            // SAVE_TO_PC. For example, after MEASUREMENT_SAVED_ON_SD a new run can start.
            StartManualRecordingCommand = new RelayCommand(() => StartManualRecording(),
                () => ConfiguringDevice?.IsBusy == false && IsManualModeEnabled &&
                State != ManualRecordState.MANUAL_RECORDING &&
                State != ManualRecordState.SAVE_TO_PC);

            // Stop is only offered while a recording is running.
            StopManualRecordingCommand = new RelayCommand(() => StopManualRecording(),
                () => ConfiguringDevice?.IsBusy == false && IsManualModeEnabled &&
                State == ManualRecordState.MANUAL_RECORDING);

            // A PC download is only offered in PC mode once the device reports the measurement
            // saved on SD.
            SaveMeasurementToPCCommand = new RelayCommand(() => SaveMeasurementToPC(),
                () => ConfiguringDevice?.IsBusy == false && IsSaveToPCMode &&
                State == ManualRecordState.MEASUREMENT_SAVED_ON_SD);

            // Same as the PC save, plus the factory CSV-module setting must be true.
            SaveMeasurementToSDCommand = new RelayCommand(() => SaveMeasurementToSD(),
                 () => ConfiguringDevice?.IsBusy == false && IsSaveToSDMode &&
                 State == ManualRecordState.MEASUREMENT_SAVED_ON_SD && CSVModuleEnabledSetting.IsTrue);

            // Uses a weak event subscription. When the starting countdown changes and no recording
            // is running, the shown countdown jumps to the new start value. A countdown that is
            // already running is left alone.
            PropertyChangedEventManager.AddHandler(CountdownViewModel, (_, __) =>
            {
                if (State != EZMetrology.EZAnything.Data.ManualRecordState.MANUAL_RECORDING)
                    ActualCountdown = (CountdownViewModel?.StartingCountdown).Value;
            }, nameof(IManualModeCountdownViewModel.StartingCountdown));

            // The timer is stopped at 1, but the decrement still runs, so the count ends at 0. For
            // example, from 3 the ticks give 2, 1, and then 0, with the timer stopped on the third
            // tick.
            _countdownTimer.Elapsed += (s, e) =>
            {
                if (ActualCountdown == 1)
                {
                    _countdownTimer.Stop();
                } 
                ActualCountdown--;
            };
            // Initializes the displayed value before the dialog is shown.
            ResetCountdown();
        }

        /// <summary>
        /// Stops the timer and reloads the start value, using 0 when there is no countdown view
        /// model.
        /// </summary>
        private void ResetCountdown()
        {
            _countdownTimer?.Stop();
            ActualCountdown = CountdownViewModel?.StartingCountdown ?? 0;

        }

        /// <summary>
        /// Reloads the start value before starting, so each run counts from the full value;
        /// CountdownViewModel must be non-null here.
        /// </summary>
        private void StartCountdown()
        {
            ActualCountdown = CountdownViewModel.StartingCountdown;
            _countdownTimer.Start();
        }

        /// <summary>
        /// Handler for the connection's Disconnecting event. All of its work is synchronous, so it
        /// returns an already completed task.
        /// </summary>
        private Task OnDeviceDisconnection()
        {
            State = ManualRecordState.DEVICE_DISCONNECTED;
            ResetCountdown();
            SaveMeasurementToPCCommand?.RaiseCanExecuteChanged();
            SaveMeasurementToSDCommand?.RaiseCanExecuteChanged();
            StartManualRecordingCommand?.RaiseCanExecuteChanged();
            StopManualRecordingCommand?.RaiseCanExecuteChanged();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes data as a CSV file at file. data is a flat array with one CurveData per channel,
        /// grouped per sample; each row takes its time from the first entry of its group.
        /// data.Length must be a multiple of the group size for the device type, or the last group
        /// indexes past the end.
        /// </summary>
        public void ExportDownloadedData(string file, CurveData[] data)
        {

            // CreateDirectory does nothing if the folder already exists; the caller builds file
            // inside this folder.
            Directory.CreateDirectory(OutputDirectoryPath);

            // The current culture's list separator is used so columns match the user's locale (for
            // example ";" where the comma is the decimal separator). The first line, "sep=…",
            // tells Excel which separator the file uses.
            var cultureInfo = CultureInfo.CurrentCulture;
            var listSeparator = cultureInfo.TextInfo.ListSeparator;


            switch (Device.Type)
            {
                case EZMetrology.EZAnything.Data.DeviceType.InertialPod:
                    {
                        // WriteAllLines creates or overwrites the file with the two header lines.
                        // Each row is then appended, and every append opens and closes the file.
                        File.WriteAllLines(file, new[]
                        {
                            $"sep={listSeparator}",
                            string.Join(listSeparator,
                            "Time(ms)",
                            "Gyro X","Gyro Y","Gyro Z",
                            "Accel X","Accel Y","Accel Z")
                        });
                        // Six channels per sample: entries i to i+2 are gyro X/Y/Z and i+3 to i+5
                        // are accel X/Y/Z. For example, 12 entries give 2 rows.
                        for (var i = 0; i < data.Length; i += 6)
                        {
                            File.AppendAllText(file, string.Join(listSeparator, data[i].Time, data[i].ActualValue, data[i + 1].ActualValue, data[i + 2].ActualValue, data[i + 3].ActualValue,  data[i + 4].ActualValue, data[i + 5].ActualValue));
                            File.AppendAllText(file, Environment.NewLine);
                        }
                        break;
                    }
                case EZMetrology.EZAnything.Data.DeviceType.GNSS_VelocityPod:
                    {
                        File.WriteAllLines(file, new[]
                        {
                        $"sep={listSeparator}",
                        string.Join(listSeparator,
                        "Time(ms)",
                        "Gyro X","Gyro Y","Gyro Z",
                        "Accel X","Accel Y","Accel Z",
                        "Force X", "Force Y", "Force Z")
                    });
                        // Nine channels per sample: gyro, accel and force, three axes each.
                        for (var i = 0; i < data.Length; i += 9)
                        {
                            File.AppendAllText(file, string.Join(listSeparator,
                                data[i].Time,
                                data[i].ActualValue,
                                data[i + 1].ActualValue,
                                data[i + 2].ActualValue,
                                data[i + 3].ActualValue,
                                data[i + 4].ActualValue,
                                data[i + 5].ActualValue,
                                data[i + 6].ActualValue,
                                data[i + 7].ActualValue,
                                data[i + 8].ActualValue));
                            File.AppendAllText(file, Environment.NewLine);
                        }
                        break;
                    }
                case EZMetrology.EZAnything.Data.DeviceType.PressurePod:
                    {
                        File.WriteAllLines(file, new[]
                        {
                        $"sep={listSeparator}",
                        string.Join(listSeparator,"Time(ms)", "Pressure")
                    });
                        // One channel, so every entry becomes its own row.
                        for (var i = 0; i < data.Length; i++)
                        {
                            File.AppendAllText(file, string.Join(listSeparator, data[i].Time, data[i].ActualValue));
                            File.AppendAllText(file, Environment.NewLine);
                        }
                        break;
                    }
                case EZMetrology.EZAnything.Data.DeviceType.ForcePod:
                    {
                        File.WriteAllLines(file, new[]
                        {
                        $"sep={listSeparator}",
                        string.Join(listSeparator, "Time(ms)", "Force X","Force Y","Force Z")
                    });
                        // Three force axes per sample.
                        for (var i = 0; i < data.Length; i += 3)
                        {
                            File.AppendAllText(file, string.Join(listSeparator, data[i].Time, data[i].ActualValue, data[i + 1].ActualValue, data[i + 2].ActualValue));
                            File.AppendAllText(file, Environment.NewLine);
                        }
                        break;
                    }
                case EZMetrology.EZAnything.Data.DeviceType.SpeedPod:
                    {
                        File.WriteAllLines(file, new[]
                        {
                        $"sep={listSeparator}",
                        string.Join(listSeparator, "Time(ms)", "Channel 1", "Channel 2", "Channel 3", "Channel 4")
                    });

                        // Four channels per sample.
                        for (var i = 0; i < data.Length; i += 4)
                        {
                            File.AppendAllText(file, string.Join(listSeparator, data[i].Time, data[i].ActualValue, data[i + 1].ActualValue, data[i + 2].ActualValue, data[i + 3].ActualValue));
                            File.AppendAllText(file, Environment.NewLine);
                        }
                        break;
                    }
                default:
                    {
                        // Unsupported device types throw. In SaveMeasurementToPC this exception is
                        // caught and shown with an OK/Cancel retry prompt.
                        throw new InvalidOperationException($"Manual record not implemented for {Device.Type} yet.");
                    }
            }
        }

        BooleanDynamicSetting GetManualRecordModeSetting() => Indexer[DynamicSettingInfo.KEY_MANUAL_RECORD_MODE, nameof(GetManualRecordModeSetting)] as BooleanDynamicSetting;
        /// <summary>
        /// The caller name nameof(GetManualModeSetting) is what OnIndexerSettingChanged matches to
        /// reassign ManualModeSetting.
        /// </summary>
        EnumerationDynamicSetting GetManualModeSetting() => Indexer[DynamicSettingInfo.KEY_MANUAL_MODE, nameof(GetManualModeSetting)] as EnumerationDynamicSetting;
        public EnumerationDynamicSetting GetSpeedPodFrequencySetting() => Indexer[DynamicSettingInfo.KEY_FREQUENCY, nameof(GetSpeedPodFrequencySetting)] as EnumerationDynamicSetting;
        public NumericDynamicSetting GetBufferSizeSetting() => Indexer[DynamicSettingInfo.KEY_BUFFER_SIZE, nameof(GetBufferSizeSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Rebinding Measurements also rebinds State. The IsBusy subscription moves from the
        /// previous device to the new one, and the callback re-queries every command, because each
        /// CanExecute predicate reads IsBusy.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            Measurements = ConfiguringDevice?.Measurements;

            OnObservablePropertyChanged(previous, this, ConfiguringDevice, nameof(ConfiguringDevice), nameof(ConfiguringDevice.IsBusy), vmdl =>
            {
                // Dispatcher.Invoke runs the re-query on the UI thread, whatever thread changed
                // IsBusy.
                Application.Current.Dispatcher.Invoke((System.Action)delegate
                {
                    vmdl.StopManualRecordingCommand?.RaiseCanExecuteChanged();
                    vmdl.StartManualRecordingCommand?.RaiseCanExecuteChanged();
                    vmdl.SaveMeasurementToPCCommand?.RaiseCanExecuteChanged();
                    vmdl.SaveMeasurementToSDCommand?.RaiseCanExecuteChanged();
                });
            });

            OnPropertyChanged(nameof(IsConfiguringDevice));
        }

        /// <summary>
        /// _factoryIndexer is null until this class's constructor assigns it, so an earlier call
        /// skips the rebind.
        /// </summary>
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// callerName is the name given to the indexer. The manual mode setting is fetched again
        /// and reassigned, so its SelectedEnum subscription moves to the new object. Any other name
        /// just raises PropertyChanged under that name.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(GetManualModeSetting):
                    {
                        ManualModeSetting = GetManualModeSetting();
                        break;
                    }
                default:
                    {
                        OnPropertyChanged(callerName);
                        break;
                    }
            }
        }

        /// <summary>
        /// The settings this dialog edits. Any of them can be null, because the as casts give null
        /// on a type mismatch.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return ManualModeSetting;
            yield return LogToSDCardSetting;
            yield return SaveMeasurentsSDSetting;
        }
        /// <summary>
        /// The guard checks throw before the try, so the caller sees those exceptions. RunNumber
        /// grows even if the device call then fails. State is not set here; it follows the
        /// manager's ManualRecordState through the Measurements binding.
        /// </summary>
        public async Task StartManualRecording()
        {
            if (!IsManualModeEnabled)
                throw new InvalidOperationException($"Manual Mode Setting must be enable.");

            if (State == EZMetrology.EZAnything.Data.ManualRecordState.MANUAL_RECORDING)
                throw new InvalidOperationException($"Manual recording already started.");

            RunNumber += 1;
            try
            {
                StartCountdown();

                await Measurements.StartManualRecording();
                StopRecordingFailed = false;
              
            }
            catch (Exception ex)
            {
                EZMDialogView.Show(ex.Message, strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.None);
            }
        }

        /// <summary>
        /// StopRecordingFailed is cleared before the device call and set only in the catch. The
        /// countdown is reset only after a successful stop.
        /// </summary>
        public async Task StopManualRecording()
        {
            if (!IsManualModeEnabled)
                throw new InvalidOperationException($"Manual Mode Setting must be enabled.");

            if (State != EZMetrology.EZAnything.Data.ManualRecordState.MANUAL_RECORDING)
                throw new InvalidOperationException($"No manual recording to stop.");

            try
            {
                StopRecordingFailed = false;
                await Measurements.StopManualRecording();
                ResetCountdown();

            }
            catch (Exception ex)
            {
                StopRecordingFailed = true;
                EZMDialogView.Show(ex.Message, strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.None);
            }
        }

        /// <summary>
        /// Loops until the user either gives a valid name or gives up. Cancelling the name dialog,
        /// or pressing Cancel on the invalid-name warning, ends in MEASUREMENT_ABORTED, while OK on
        /// the warning asks again. The finally block resets the countdown on every path, including
        /// returns and errors.
        /// </summary>
        public async Task SaveMeasurementToSD()
        {
            try
            {
                if (Measurements == null) throw new InvalidOperationException($"Measurement Manager is null.");
                if (ConfiguringDevice == null) throw new InvalidOperationException($"ConfiguringDevice is null.");
                MessageBoxResult boxResult;
                do
                {
                    if (!ShowSaveManualModeMeasurement(RunNumber, Comment, out string measurementFileName))
                    {
                        break;
                    }
                    else
                    {
                        
                        if (SaveMeasurementHolder.FilePathValid(measurementFileName))
                        {
                            // SAVE_TO_PC is used while the device writes the file, which also
                            // blocks starting a new recording until the save finishes.
                            State = ManualRecordState.SAVE_TO_PC;
                            await Measurements.SaveManualRecording(measurementFileName);
                            State = ManualRecordState.MEASUREMENT_SAVED;
                            return;
                        }
                        else
                        {
                            boxResult = EZMDialogView.Show(strings.A_SaveMeasurementInvalidFileName_255,
                            strings.A_SaveMeasurementErrorDialogTitle_255, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                        }
                        
                    }
                } while (boxResult == MessageBoxResult.OK);
                State = ManualRecordState.MEASUREMENT_ABORTED;
                return;
            }
            catch (Exception ex)
            {
                // Also catches the two null checks above, so their messages are shown in the error
                // dialog.
                State = ManualRecordState.MEASUREMENT_FAILED;
                EZMDialogView.Show(ex.Message, strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.None);
                return;
            }
            finally
            {
                ResetCountdown();
            }
        }

        /// <summary>
        /// Works in two phases: it first downloads the recording from the device with a retry
        /// prompt, then asks for a name and writes the CSV with a second retry prompt. The outer
        /// catch shows no message; it only sets MEASUREMENT_FAILED for errors outside the inner
        /// handlers, such as the null checks. The finally block resets the countdown on every path.
        /// </summary>
        public async Task SaveMeasurementToPC()
        {
            try
            {
                CurveData[] data;
                if (Measurements == null) throw new InvalidOperationException($"Measurement Manager is null.");
                if (ConfiguringDevice == null) throw new InvalidOperationException($"ConfiguringDevice is null.");

                // The loop ends only through the break after a successful download, so data is
                // always assigned before the second loop uses it.
                for (; ; )
                {
                    try
                    {
                        data = await Measurements.DownloadManualRecording();
                        State = ManualRecordState.SAVE_TO_PC;
                        break;
                    }
                    catch (Exception ex)
                    {
                        var boxResult = EZMDialogView.Show(ex.Message, strings.A_SaveMeasurementErrorDialogTitle_255, MessageBoxButton.OKCancel, MessageBoxImage.Error);
                        // Any answer other than Cancel retries the download.
                        if (boxResult != MessageBoxResult.Cancel) continue;
                        State = ManualRecordState.MEASUREMENT_ABORTED;
                        return;
                    }
                }
                for (; ; )
                {
                    if (!ShowSaveManualModeMeasurement(RunNumber, Comment, out string measurementFileName))
                    {
                        break;
                    }
                    else
                    {
                        if (!SaveMeasurementHolder.FilePathValid(measurementFileName))
                        {
                            var boxResultt = EZMDialogView.Show(strings.A_SaveMeasurementInvalidFileName_255,
                      strings.A_SaveMeasurementErrorDialogTitle_255, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                            // Here only OK asks for a name again; any other answer aborts.
                            if (boxResultt != MessageBoxResult.OK) break;
                        }
                        else
                        {
                            try
                            {
                                // The timestamp prefix, for example <timestamp>_run7.csv, keeps
                                // exports with the same name apart; WriteAllLines would otherwise
                                // overwrite an earlier file, unless both are written within the
                                // same second.
                                string fileName = $@"{OutputDirectoryPath}\{DateTime.Now:yyyy-MM-dd_HH-mm-ss}_{measurementFileName}.csv";
                                // Task.Run keeps the file writes off the UI thread; any exception
                                // surfaces through the await into the catch below.
                                await Task.Run(() => ExportDownloadedData(fileName, data));
                                State = ManualRecordState.MEASUREMENT_SAVED;
                                return;
                            }
                            catch (Exception ex)
                            {
                                var boxResult = EZMDialogView.Show(ex.Message, strings.A_SaveMeasurementErrorDialogTitle_255, MessageBoxButton.OKCancel, MessageBoxImage.Error);
                                // OK loops back to the name dialog and reuses the already
                                // downloaded data.
                                if (boxResult != MessageBoxResult.OK) break;
                            }
                        }
                    }
                }
                // Reached when the name dialog is cancelled or the user declines a retry.
                State = ManualRecordState.MEASUREMENT_ABORTED;
                return;
            }
            catch
            {
                State = ManualRecordState.MEASUREMENT_FAILED;
                return;
            }
            finally
            {
                ResetCountdown();
            }
        }

        /// <summary>
        /// Shows a modal dialog prefilled with the current run number and comment. When the dialog
        /// is accepted, the edited values are kept for the next save, and FileName is set only if
        /// the name was typed by hand. ShowDialog returns a nullable bool, so both false and null
        /// count as cancelled, with a null name returned.
        /// </summary>
        public bool ShowSaveManualModeMeasurement(int runNumber, string comment, out string measurementFileName)
        {
            var vm = new SaveManualModeMeasurementDialogViewModel(ConfiguringDevice.Device.SerialNumber) { RunNumber = runNumber, Comment = comment };
            var dlg = new SaveManualModeMeasurementDialog
            {
                ViewModel = vm,
                Topmost = true
            };
            if (dlg.ShowDialog() == true)
            {
                RunNumber = vm.RunNumber;
                Comment = vm.Comment;
                if (vm.IsFileNameEnteredManually)
                    FileName = vm.MeasurementFileName;
                else
                    FileName = null;
                measurementFileName = vm.MeasurementFileName;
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
