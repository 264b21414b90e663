/*
 * Backs the measurement panel: it holds one child view model per measurement kind, exposes the
 * message mode and SD-card logging settings read through the base Indexer, and offers a command
 * that saves the last measurement to the device's SD card under a name the user enters. Both
 * settings are read in the constructor and read again when OnIndexerSettingChanged reports the
 * matching getter name. The save command is enabled only while a configuring device is idle, has
 * measurements and SD logging is on. It is re-evaluated when the logging flag or the device's
 * IsBusy changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.DeviceSettings;
using MyPod.Model.Actors;
using MyPod.ViewModel.Measurement;
using EZMetrology.DataTypes.Enum;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.MessageBuilders;
using MyPod.ViewModel.Actors.Base;
using EZMetrology.MVVM;
using EZMetrology.UI.Windows;
using MyPod.View.Dialogs;
using System.Windows;
using MyPod.Properties;
using System.Collections;

namespace MyPod.ViewModel.Panels
{
    public class MeasurementPanelViewModel : GeneralSettingsViewModelBase
    {
        #region Settings
        /// <summary>
        /// Message mode setting. Its setter watches the setting's Value, so a change of mode also
        /// raises FinalMeasurementOnly.
        /// </summary>
        private EnumerationDynamicSetting _messageModeSetting;
        public EnumerationDynamicSetting MessageModeSetting
        {
            get =>
                _messageModeSetting;
            private set =>
                SetObservableValue(ref _messageModeSetting, value, this, nameof(EnumerationDynamicSetting.Value), m => m.OnPropertyChanged(nameof(FinalMeasurementOnly)), nameof(MessageModeSetting));
        }

        /// <summary>
        /// SD logging flag. A change of IsTrue re-evaluates SaveMeasurementCommand, since saving
        /// needs logging to be on.
        /// </summary>
        private BooleanDynamicSetting _logToSDCardSetting;
        public BooleanDynamicSetting LogToSDCardSetting
        {
            get =>
                _logToSDCardSetting;
            private set =>
                SetObservableValue(ref _logToSDCardSetting, value, this, nameof(BooleanDynamicSetting.IsTrue), m => m.SaveMeasurementCommand.RaiseCanExecuteChanged(), nameof(LogToSDCardSetting));
        }

        /// <summary>
        /// Boolean view of the message mode. It is true only when Value equals Simple, and false
        /// for any other mode or when the setting is null. Writing true stores Simple and writing
        /// false stores Complete. With no setting, the write is dropped.
        /// </summary>
        public bool FinalMeasurementOnly
        {
            get => MessageModeSetting?.Value.Equals(MeasurementMode.Simple) ?? false;
            set
            {
                if (MessageModeSetting is null)
                    return;
                
                if (value)
                    MessageModeSetting.Value = MeasurementMode.Simple;
                else
                    MessageModeSetting.Value = MeasurementMode.Complete;
            }
        }
        #endregion Settings

        public WindowShakeMeasurementViewModel WindowShake { get; }
        public CSVModuleViewModel CSVModule { get; }
        public ClosingSpeedMeasurementViewModel ClosingSpeed { get; }
        public ForceMeasurementViewModel Force { get; }
        public DoorAngleMeasurementViewModel DoorAngle { get; }
        public HingeTipMeasurementViewModel Hingetip { get; }
        public FrictionMeasurementViewModel Friction { get; }
        public PressureMeasurementViewModel Pressure { get; }
        public SpringMeasurementViewModel Spring { get; }
        public EnergyMeasurementViewModel Energy { get; }
        public PushMeasurementViewModel Push { get; }
        public ActiveDoorsViewModel ActiveDoors { get; }
        
        public RelayCommand SaveMeasurementCommand { get; }

        public MeasurementPanelViewModel(MyPodApp model, CSVModuleViewModel csvModule, WindowShakeMeasurementViewModel windowShake = null, ClosingSpeedMeasurementViewModel closingSpeed = null,
            ForceMeasurementViewModel force = null, DoorAngleMeasurementViewModel doorAngle = null, HingeTipMeasurementViewModel hingetip = null, FrictionMeasurementViewModel friction = null, ActiveDoorsViewModel activeDoors = null,
            SpringMeasurementViewModel spring = null, EnergyMeasurementViewModel energy = null, PressureMeasurementViewModel pressure = null, PushMeasurementViewModel push = null) : base(model)
        {
            // A child view model passed in is used as given. A null argument gets a new one built
            // on the same Model.
            CSVModule = csvModule ?? new CSVModuleViewModel(Model);
            WindowShake = windowShake ?? new WindowShakeMeasurementViewModel(Model);
            ClosingSpeed = closingSpeed ?? new ClosingSpeedMeasurementViewModel(Model);
            Force = force ?? new ForceMeasurementViewModel(Model);
            DoorAngle = doorAngle ?? new DoorAngleMeasurementViewModel(Model);
            Hingetip = hingetip ?? new HingeTipMeasurementViewModel(Model);
            Friction = friction ?? new FrictionMeasurementViewModel(Model);
            ActiveDoors = activeDoors ?? new ActiveDoorsViewModel(Model);
            Pressure = pressure ?? new PressureMeasurementViewModel(Model);
            Spring = spring ?? new SpringMeasurementViewModel(Model);
            Energy = energy ?? new EnergyMeasurementViewModel(Model);
            Push = push ?? new PushMeasurementViewModel(Model);

            // The settings are read after the children exist. Either may be null when the indexer
            // entry is missing or of another type.
            MessageModeSetting = GetMessageModeSetting();
            LogToSDCardSetting = GetLogToSDCardSetting();

            // RelayCommand runs this async lambda as async void, so exceptions from
            // SaveMeasurement are caught here and shown in an error dialog. In CanExecute, a null
            // device gives null for IsBusy, which is not false, so the command stays disabled; it
            // also needs Measurements to be non-null and IsTrue to be true.
            SaveMeasurementCommand = new RelayCommand(async () =>
            {
                try
                {
                    await SaveMeasurement();
                }
                catch (Exception ex)
                {
                    EZMDialogView.Show(ex.Message, strings.A_SaveMeasurementErrorDialogTitle_255, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }, () => (ConfiguringDevice?.IsBusy == false && ConfiguringDevice?.Measurements is not null && LogToSDCardSetting?.IsTrue is true));
        }

        /// <summary>
        /// The second index argument is the name that OnIndexerSettingChanged later receives to
        /// pick the getter to rerun. The as cast yields null for a setting of another type.
        /// </summary>
        private BooleanDynamicSetting GetLogToSDCardSetting() =>
            Indexer[DynamicSettingInfo.Key.LogToSDCard, nameof(GetLogToSDCardSetting)] as BooleanDynamicSetting;
        private EnumerationDynamicSetting GetMessageModeSetting() =>
            Indexer[DynamicSettingInfo.Key.RequestMessageMode, nameof(GetMessageModeSetting)] as EnumerationDynamicSetting;
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            // After the base handling, moves the IsBusy subscription from the previous device to
            // the current one, so the save command's enabled state follows the device's busy
            // state.
            OnObservablePropertyChanged(previous, this, ConfiguringDevice, nameof(ConfiguringDevice), nameof(ConfiguringDevice.IsBusy), m =>
            {
                m.SaveMeasurementCommand.RaiseCanExecuteChanged();
            });
            OnPropertyChanged(nameof(IsConfiguringDevice));
        }
        /// <summary>
        /// Reads again the setting whose getter name matches. Any other name is raised as a
        /// property change under that name.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(GetLogToSDCardSetting):
                    LogToSDCardSetting = GetLogToSDCardSetting();
                    break;
                case nameof(GetMessageModeSetting):
                    MessageModeSetting = GetMessageModeSetting();
                    break;
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }
        /// <summary>
        /// Yields the logging setting, then the message mode, null entries included.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return LogToSDCardSetting;
            yield return MessageModeSetting;
        }

        /// <summary>
        /// Throws when no device is being configured. Failures from the save itself propagate to
        /// the caller, which is the command's catch when invoked from the UI.
        /// </summary>
        public async Task SaveMeasurement()
        {
            var TITLE_ERROR = strings.A_SaveMeasurementErrorDialogTitle_255;
            var MSG_ERROR = strings.A_SaveMeasurementInvalidFileName_255;

            if (ConfiguringDevice == null)
            {
                throw new InvalidOperationException("ConfiguringDevice is null.");
            }
            string measurementFileName;
            // A valid name saves and ends the loop. An invalid name shows a warning: OK reopens
            // the name dialog and Cancel ends the loop. Closing the name dialog without a name
            // also ends it.
            while (SaveMeasurementPopUpDialog.Show(out measurementFileName))
            {
                if(SaveMeasurementHolder.FilePathValid(measurementFileName))
                {
                    await Measurements.SaveLastMeasurementToDeviceSD(measurementFileName);
                    break;
                }

                string userMessage = MSG_ERROR;
                var result = EZMDialogView.Show(userMessage, TITLE_ERROR,
                MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Cancel)
                    break;
            }
        }
    }
}
