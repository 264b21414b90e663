/*
 * Drives a calibration and verification window for a bay calibrator. It exposes device and factory
 * settings for binding, runs the calibrator's tests and turns the recorded samples into percent
 * deviations stored in Results. From there the results go to the device flash, a report, and
 * per-orientation CSV files. Every command's CanExecute reads the calibrator's connection, door
 * and test status, so the property hooks on Calibrator, BayDevice, GyroRangeSetting and
 * SelectedTest re-raise them. StartTest sets the sensor to 100 Hz and records samples while
 * streaming a live graph. It then computes the result, restores the old frequency, writes the CSV
 * files and refreshes the orientation indicators, in that order.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.Extensions;
using GalaSoft.MvvmLight.Command;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Properties;
using MyPod.Reports;
using MyPod.ViewModel.Actors;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Calibration;
using MyPod.ViewModel.Verification;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows;

namespace MyPod.ViewModel.Windows
{
    /// <summary>
    /// Results, SelectedTest and SelectedCalibrationOrientation are shared state. The test runners
    /// write them, and the save, report and CSV methods read them afterwards.
    /// </summary>
    public class CalibrateWindowViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// The ratio DETROIT_G / STANDARD_G, about 0.99964, is the expected mean acceleration
        /// magnitude in the static test. The static deviation is measured against this ratio, not
        /// against 1.
        /// </summary>
        private const double STANDARD_G = 9.80665;
        private const double DETROIT_G = 9.80309;

        /// <summary>
        /// Reads the factory settings collection, separate from the base Indexer over device
        /// settings. OnSettingsChanged points it at the new collection when Settings is replaced.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;
        private EnumerationDynamicSetting _gyroRangeSetting;
        private Calibrator _calibrator;
        private EZSimpleDevice _bayDevice;
        private StreamManager _stream;
        private VerificationTest _selectedTest;
        /// <summary>
        /// Points for the graph: rolling live buffers during a run, the full run afterwards, and
        /// null when a test is cleared or fails.
        /// </summary>
        private IEnumerable<VerificationGraphValues> _currentValues;
        private VerificationResults _results;
        private double _gyroCalculatedAngle;
        private double _gyroDeviationPercent;
        private double _calculatedAcceleration;
        private double _accelDeviationPercent;
        private bool _showBlurEffect;
        private List<CalibrationOrientationViewModel> _calibrationOrientationList;
        private CalibrationOrientationViewModel _selectedCalibrationOrientation;

        /// <summary>
        /// Goes through BayDevice rather than the factory indexer, so it reflects whichever bay is
        /// attached. A missing bay, a missing setting, or a value Convert.ToDateTime cannot parse
        /// all return null instead of throwing.
        /// </summary>
        public DateTime? CalibratorCalibrationDate
        {
            get
            {
                try
                {
                    var calibrationDateVar = BayDevice?.FactorySettings[DynamicSettingInfo.Key.CalibrationDate]?.Value;
                    if (calibrationDateVar != null)
                    {
                        return Convert.ToDateTime(calibrationDateVar);
                    }
                    return null;
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Each of these looks the key up in the factory settings on every read; the as-cast gives
        /// null when the key is absent or holds another setting type.
        /// </summary>
        public NumericDynamicSetting AccelerationXOffsetSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialAccelerometerXOffset] as NumericDynamicSetting;
        public NumericDynamicSetting AccelerationYOffsetSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialAccelerometerYOffset] as NumericDynamicSetting;
        public NumericDynamicSetting AccelerationZOffsetSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialAccelerometerZOffset] as NumericDynamicSetting;
        public NumericDynamicSetting GyroXOffsetSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialGyroXOffset] as NumericDynamicSetting;
        public NumericDynamicSetting GyroYOffsetSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialGyroYOffset] as NumericDynamicSetting;
        public NumericDynamicSetting GyroZOffsetSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialGyroZOffset] as NumericDynamicSetting;
        public NumericDynamicSetting AccelerationXScaleSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialAccelerometerXScale] as NumericDynamicSetting;
        public NumericDynamicSetting AccelerationYScaleSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialAccelerometerYScale] as NumericDynamicSetting;
        public NumericDynamicSetting AccelerationZScaleSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialAccelerometerZScale] as NumericDynamicSetting;
        public NumericDynamicSetting GyroXScaleSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialGyroXScale] as NumericDynamicSetting;
        public NumericDynamicSetting GyroYScaleSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialGyroYScale] as NumericDynamicSetting;
        public NumericDynamicSetting GyroZScaleSetting => _factoryIndexer[DynamicSettingInfo.Key.InertialGyroZScale] as NumericDynamicSetting;
        public DateTimeDynamicSetting CalibrationDateSetting => _factoryIndexer[DynamicSettingInfo.Key.CalibrationDate] as DateTimeDynamicSetting;

        public EnumerationDynamicSetting GyroRangeSetting
        {
            get { return _gyroRangeSetting; }
            // The hook watches the setting's Value, because IsTestAllowed reads it and
            // StartCommand's CanExecute depends on IsTestAllowed(SelectedTest).
            set { SetObservableValue(ref _gyroRangeSetting, value, this, nameof(EnumerationDynamicSetting.Value), obj => obj.StartCommand?.RaiseCanExecuteChanged()); }
        }

        /// <summary>
        /// Prefers the device's own verification date setting and falls back to the factory
        /// verification date when the device lookup is null or not a date setting.
        /// </summary>
        public DateTimeDynamicSetting VerificationDateSetting => Indexer[DynamicSettingInfo.Key.VerificationDate] as DateTimeDynamicSetting ?? _factoryIndexer[DynamicSettingInfo.Key.FactoryVerificationDate] as DateTimeDynamicSetting;
        /// <summary>
        /// These result settings come from the device Indexer; GetResultSetting maps each
        /// VerificationTest to one of them, and SaveResultsToFlash writes into them.
        /// </summary>
        public NumericDynamicSetting StaticResultSetting => Indexer[DynamicSettingInfo.Key.VerificationStaticTestResult] as NumericDynamicSetting;
        public NumericDynamicSetting _6DPSResultSetting => Indexer[DynamicSettingInfo.Key.Verification6DPSTestResult] as NumericDynamicSetting;
        public NumericDynamicSetting _25DPSResultSetting => Indexer[DynamicSettingInfo.Key.Verification25DPSTestResult] as NumericDynamicSetting;
        public NumericDynamicSetting _50DPSResultSetting => Indexer[DynamicSettingInfo.Key.Verification50DPSTestResult] as NumericDynamicSetting;
        public NumericDynamicSetting _100DPSResultSetting => Indexer[DynamicSettingInfo.Key.Verification100DPSTestResult] as NumericDynamicSetting;
        public NumericDynamicSetting _190DPSResultSetting => Indexer[DynamicSettingInfo.Key.Verification190DPSTestResult] as NumericDynamicSetting;
        public NumericDynamicSetting _390DPSResultSetting => Indexer[DynamicSettingInfo.Key.Verification390DPSTestResult] as NumericDynamicSetting;
        public EnumerationDynamicSetting VerificationIntervalSetting => Indexer[DynamicSettingInfo.Key.VerificationInterval] as EnumerationDynamicSetting;
        /// <summary>
        /// Each pair names a Calibrator property and the action run with this view model when it
        /// changes. Door and test status feed the command predicates, and a new bay on the
        /// calibrator is copied into BayDevice. The ?. calls matter because the constructor assigns
        /// Calibrator before any command exists.
        /// </summary>
        public Calibrator Calibrator { get => _calibrator; set => SetObservableValue(ref _calibrator, value, this, nameof(Calibrator), new (string, Action<CalibrateWindowViewModel>)[]
        {
            (nameof(MyPod.Model.Actors.Calibrator.DoorStatus), (b) =>
            {
                b.StartCommand?.RaiseCanExecuteChanged();
                b.StopCommand?.RaiseCanExecuteChanged();
                b.HomeCommand?.RaiseCanExecuteChanged();
                b.StartNewTestCommand?.RaiseCanExecuteChanged();
                b.RunAllTestsCommand?.RaiseCanExecuteChanged();
                b.GenerateReportCommand?.RaiseCanExecuteChanged();

                // The sender is this view model and the event args are null, so handlers can only
                // react, not inspect what changed.
                b.CalibratorDoorStatusChanged?.Invoke(this, null);
            }),
            (nameof(MyPod.Model.Actors.Calibrator.TestStatus), (c) =>
            {
                // TestStatus drives the Start, Stop, Home, Save and Run-all predicates;
                // StartNewTest and GenerateReport depend only on connection and results, so they
                // are not refreshed here.
                c.StartCommand?.RaiseCanExecuteChanged();
                c.StopCommand?.RaiseCanExecuteChanged();
                c.HomeCommand?.RaiseCanExecuteChanged();
                c.SaveResultsToFlashCommand?.RaiseCanExecuteChanged();
                c.RunAllTestsCommand?.RaiseCanExecuteChanged();
            }),
            (nameof(MyPod.Model.Actors.Calibrator.BayDevice), (d) => d.BayDevice = d.Calibrator?.BayDevice)
        }); }

        /// <summary>
        /// ConnectionStatus is tested by every command predicate except ShowConnectDialogCommand,
        /// so each of those is re-raised, and listeners get CalibratorConnectionStatusChanged.
        /// </summary>
        public EZSimpleDevice BayDevice { get => _bayDevice; set => SetObservableValue(ref _bayDevice, value, this, nameof(BayDevice), new (string, Action<CalibrateWindowViewModel>)[]
        {
            (nameof(EZSimpleDevice.ConnectionStatus), (b) =>
            {
                b.StartCommand?.RaiseCanExecuteChanged();
                b.StopCommand?.RaiseCanExecuteChanged();
                b.HomeCommand?.RaiseCanExecuteChanged();
                b.StartNewTestCommand?.RaiseCanExecuteChanged();
                b.SaveResultsToFlashCommand?.RaiseCanExecuteChanged();
                b.RunAllTestsCommand?.RaiseCanExecuteChanged();
                b.GenerateReportCommand?.RaiseCanExecuteChanged();

                b.CalibratorConnectionStatusChanged?.Invoke(this, null);
            }),
            (string.Empty, _ => OnPropertyChanged(nameof(CalibratorCalibrationDate)))
        }); }
        public StreamManager Stream { get => _stream; private set => SetValue(ref _stream, value); }
        /// <summary>
        /// Re-raises StartCommand because its predicate calls IsTestAllowed on the selected test.
        /// </summary>
        public VerificationTest SelectedTest { get => _selectedTest; set => this.SetValue(ref _selectedTest, value, this, (_, __) => StartCommand?.RaiseCanExecuteChanged()); }
        public IEnumerable<VerificationGraphValues> CurrentValues { get => _currentValues; private set => SetValue(ref _currentValues, value); }
        public VerificationResults Results { get => _results; private set => SetValue(ref _results, value); }
        public double GyroCalculatedAngle { get => _gyroCalculatedAngle; set => SetValue(ref _gyroCalculatedAngle, value); }
        public double GyroDeviationPercent { get => _gyroDeviationPercent; set => SetValue(ref _gyroDeviationPercent, value); }
        public double CalculatedAcceleration { get => _calculatedAcceleration; set => SetValue(ref _calculatedAcceleration, value); }
        public double AccelDeviationPercent { get => _accelDeviationPercent; set => SetValue(ref _accelDeviationPercent, value); }
        public bool ShowBlurEffect { get => _showBlurEffect; set => SetValue(ref _showBlurEffect, value); }
        public List<CalibrationOrientationViewModel> CalibrationOrientationList { get => _calibrationOrientationList; set => SetValue(ref _calibrationOrientationList, value); }
        public CalibrationOrientationViewModel SelectedCalibrationOrientation { get => _selectedCalibrationOrientation; set => SetValue(ref _selectedCalibrationOrientation, value); }
        /// <summary>
        /// Re-exposes the base FactorySettingsFeature through this class;
        /// SaveCalibrationTestResults writes CSV files only while it is enabled.
        /// </summary>
        public new Feature FactorySettingsFeature => base.FactorySettingsFeature;

        /// <summary>
        /// Both events are raised with this view model as sender and null arguments from the
        /// Calibrator and BayDevice hooks.
        /// </summary>
        public event PropertyChangedEventHandler CalibratorConnectionStatusChanged;
        public event PropertyChangedEventHandler CalibratorDoorStatusChanged;


        /// <summary>
        /// All commands are built once in the constructor; their CanExecute results are refreshed
        /// only by the explicit RaiseCanExecuteChanged calls in the hooks and test methods.
        /// </summary>
        public RelayCommand StartCommand { get; }
        public RelayCommand StopCommand { get; }
        public RelayCommand HomeCommand { get; }
        public RelayCommand StartNewTestCommand { get; }
        public RelayCommand SaveResultsToFlashCommand { get; }
        public RelayCommand GenerateReportCommand { get; }
        public RelayCommand RunAllTestsCommand { get; }
        public RelayCommand ShowConnectDialogCommand { get; }

        /// <summary>
        /// Initializes a new instance of the CalibrateWindowViewModel class.
        /// </summary>
        public CalibrateWindowViewModel(MyPodApp model)
            : base(model)
        {
            // The indexer reports setting changes through OnIndexerSettingChanged, which re-raises
            // the matching property or re-fetches the gyro range.
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            // Calibrator and Stream come from the configuring device; OnConfiguringDeviceChanged
            // repeats this when the device is swapped.
            Calibrator = ConfiguringDevice?.Calibrator;
            Stream = ConfiguringDevice?.Stream;

            // Must run before Results is built, because IsTestAllowed reads GyroRangeSetting to
            // decide which tests go into the dictionary.
            GyroRangeSetting = GetGyroRangeSetting();

            // Maps every allowed test to its result setting, which is null for tests that have
            // none. Results keeps this test set for the life of the view model, even if the gyro
            // range later changes.
            var results = Enum.GetValues(typeof(VerificationTest))
                .Cast<VerificationTest>()
                .Where(IsTestAllowed)
                .ToDictionary(b => b, GetResultSetting);
            Results = new VerificationResults(results, VerificationDateSetting);

            // Enabled whenever a calibrator exists; the action itself decides between
            // disconnecting and opening the connect dialog.
            ShowConnectDialogCommand = new RelayCommand(DisconnectOrConnect, () => Calibrator is object);
            // Start needs a connected bay, a closed door, a calibrator idle in Complete status and
            // a test the gyro range permits.
            StartCommand = new RelayCommand(() => StartTest(), () => Calibrator?.BayDevice?.ConnectionStatus == ConnectionStatuses.Connected && Calibrator?.DoorStatus == CalibratorDoorStatus.Closed && Calibrator?.TestStatus == VerificationTestStatus.Complete && IsTestAllowed(SelectedTest));
            // Stop is offered only while a test is Running, Paused or Finishing, with the bay
            // connected and the door closed.
            StopCommand = new RelayCommand(() => StopTest(), () => Calibrator?.BayDevice?.ConnectionStatus == ConnectionStatuses.Connected && Calibrator?.DoorStatus == CalibratorDoorStatus.Closed && (Calibrator?.TestStatus == VerificationTestStatus.Running || Calibrator?.TestStatus == VerificationTestStatus.Paused || Calibrator?.TestStatus == VerificationTestStatus.Finishing));
            // Home is offered only after a test was Disposed or Canceled, with the bay connected
            // and the door closed.
            HomeCommand = new RelayCommand(() => GoToHomePosition(), () => Calibrator?.BayDevice?.ConnectionStatus == ConnectionStatuses.Connected && Calibrator?.DoorStatus == CalibratorDoorStatus.Closed && (Calibrator?.TestStatus == VerificationTestStatus.Disposed || Calibrator?.TestStatus == VerificationTestStatus.Canceled));
            // b is bool is true for a non-null bool?, so a new test can be started once at least
            // one test has been evaluated.
            StartNewTestCommand = new RelayCommand(() => StartNewTest(), () => Calibrator?.BayDevice?.ConnectionStatus == ConnectionStatuses.Connected && TestEvaluations().Any(b => b is bool));
            // The report needs every test in Results to have an evaluation, pass or fail.
            GenerateReportCommand = new RelayCommand(() => GenerateReport(), () => Calibrator?.BayDevice?.ConnectionStatus == ConnectionStatuses.Connected && TestEvaluations().All(b => b is bool));
            // CanSaveResultsToFlash requires every evaluation to be true, so a single failed or
            // missing test blocks saving.
            SaveResultsToFlashCommand = new RelayCommand(() => SaveResultsToFlash(), CanSaveResultsToFlash);
            RunAllTestsCommand = new RelayCommand(() => RunAllTests(), () => Calibrator?.BayDevice?.ConnectionStatus == ConnectionStatuses.Connected && Calibrator?.DoorStatus == CalibratorDoorStatus.Closed && Calibrator?.TestStatus == VerificationTestStatus.Complete);
            CurrentValues = null;
            // "None" starts as NoData and the four real orientations as Incomplete;
            // UpdateCalibrationIndicator and CalibratonOrientation look entries up by these exact
            // names.
            CalibrationOrientationList = new List<CalibrationOrientationViewModel>() { new CalibrationOrientationViewModel(model, "None", CalibrationTestStatus.NoData), new CalibrationOrientationViewModel(model, "X", CalibrationTestStatus.Incomplete), new CalibrationOrientationViewModel(model, "Y", CalibrationTestStatus.Incomplete), new CalibrationOrientationViewModel(model, "Z", CalibrationTestStatus.Incomplete), new CalibrationOrientationViewModel(model, "XYZ", CalibrationTestStatus.Incomplete) };
            SelectedCalibrationOrientation = CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("None"));
            // The list was just built with a "None" entry, so FirstOrDefault cannot return null
            // here.
            SelectedCalibrationOrientation.IsSelected = true;
        }

        #region Test Setups
        /// <summary>
        /// Relies on VerificationTest being declared in rising speed order, since the limits
        /// compare enum values with &lt;=.
        /// </summary>
        private bool IsTestAllowed(VerificationTest test)
        {
            var gyroRangeSetting = GyroRangeSetting;
            if (gyroRangeSetting is object)
            {
                // For example, a 250 DPS range allows tests up to Test_100DPS, so Test_190DPS and
                // Test_390DPS are excluded. Range values other than these three fall through to
                // the default.
                switch ((GyroRanges)Enum.ToObject(typeof(GyroRanges), gyroRangeSetting.Value))
                {
                    case GyroRanges.GYRO_250DPS: return test <= VerificationTest.Test_100DPS;
                    case GyroRanges.GYRO_500DPS: return test <= VerificationTest.Test_190DPS;
                    case GyroRanges.GYRO_1000DPS: return test <= VerificationTest.Test_390DPS;
                }
            }

            // With no gyro range setting, or an unlisted range, every test is allowed.
            return true;
        }

        /// <summary>
        /// Tests without a case get null; SaveResultsToFlash skips those, and the Results
        /// dictionary still holds them with a null setting.
        /// </summary>
        private NumericDynamicSetting GetResultSetting(VerificationTest test)
        {
            switch (test)
            {
                case VerificationTest.Static: return StaticResultSetting;
                case VerificationTest.Test_6DPS: return _6DPSResultSetting;
                case VerificationTest.Test_25DPS: return _25DPSResultSetting;
                case VerificationTest.Test_50DPS: return _50DPSResultSetting;
                case VerificationTest.Test_100DPS: return _100DPSResultSetting;
                case VerificationTest.Test_190DPS: return _190DPSResultSetting;
                case VerificationTest.Test_390DPS: return _390DPSResultSetting;
                default: return null;
            }
        }

        /// <summary>
        /// OnIndexerSettingChanged matches this method's name to know that the gyro range setting
        /// changed.
        /// </summary>
        private EnumerationDynamicSetting GetGyroRangeSetting() => Indexer[DynamicSettingInfo.Key.GyroRange] as EnumerationDynamicSetting;

        /// <summary>
        /// One nullable evaluation per test in Results; null means that test has no new value yet.
        /// </summary>
        private IEnumerable<bool?> TestEvaluations() => Results.Tests.Select(b => b.New.Evaluation);

        /// <summary>
        /// b == true on a bool? is false for null, so every test must be evaluated and passing, and
        /// no test may be running.
        /// </summary>
        private bool CanSaveResultsToFlash()
        {
            return Calibrator?.BayDevice?.ConnectionStatus == ConnectionStatuses.Connected
                && Calibrator?.TestStatus != VerificationTestStatus.Running
                && TestEvaluations().All(b => b == true);
        }

        /// <summary>
        /// Acts as a toggle: a connected bay is disconnected, and any other state, including no
        /// bay, opens the connect dialog.
        /// </summary>
        public async void DisconnectOrConnect()
        {
            if (Calibrator is null)
                return;

            if (Calibrator.BayDevice?.ConnectionStatus == ConnectionStatuses.Connected)
            {
                await Calibrator.Disconnect();
            }
            else
            {
                ShowConnectDialog();
            }
        }

        /// <summary>
        /// The dialog's view model receives this window's model and the current Calibrator, so
        /// connecting acts on this calibrator.
        /// </summary>
        public bool? ShowConnectDialog() => ShowDialog((vmdl) => new View.Dialogs.ConnectDialog() { ViewModel = new ViewModel.Dialogs.ConnectBayDialogViewModel(vmdl.Model, Calibrator) });
        /// <summary>
        /// Returns whatever the modal dialog returns, after blurring this window for the duration.
        /// </summary>
        public bool? ShowDialog(Func<CalibrateWindowViewModel, Window> dialogFactory)
        {
            if (dialogFactory is null)
                throw new ArgumentNullException(nameof(dialogFactory));

            try
            {
                // The finally clears the blur even when the factory or the dialog throws.
                ShowBlurEffect = true;
                return dialogFactory(this).ShowDialog();
            }
            finally
            {
                ShowBlurEffect = false;
            }
        }

        public void StartNewTest()
        {
            // Clearing is destructive, so it needs a Yes from the user; No leaves everything
            // unchanged.
            var test = EZMetrology.UI.Windows.EZMDialogView.Show(strings.A_NewTestMessage_255, strings.A_NewTestTitle_255, MessageBoxButton.YesNo, MessageBoxImage.Warning);

            switch (test)
            {
                case MessageBoxResult.Yes:
                    // Setting every New value and the date to null makes every evaluation null,
                    // which disables the report and saving again and disables StartNewTest itself.
                    Results.Tests.ForEach(b => b.New.Value = null);
                    Results.Date.New.Value = null;
                    StartNewTestCommand.RaiseCanExecuteChanged();
                    GenerateReportCommand.RaiseCanExecuteChanged();
                    SaveResultsToFlashCommand.RaiseCanExecuteChanged();
                    CurrentValues = null;
                    break;
                case MessageBoxResult.No:
                    break;
            }
        }

        /// <summary>
        /// Copies the new results into the device's result settings and the date setting, then asks
        /// the device to write RAM to flash. Completion is reported by OnSaveToFlashReceived.
        /// </summary>
        public void SaveResultsToFlash()
        {
            // Every test in the enum that has a result setting is visited, including ones left out
            // of Results because of the gyro range: their lookup throws, and 0 is stored for them
            // instead. A test with no result setting (the m/s tests) has nothing to save.
            foreach (VerificationTest item in Enum.GetValues(typeof(VerificationTest)))
            {
                var resultSetting = GetResultSetting(item);
                if (resultSetting == null) continue;

                try
                {
                    // A null New value is written through as null, not as 0.
                    resultSetting.Value = Results[item].New.Value;
                }
                catch
                {
                    resultSetting.Value = 0d;
                }
            }
            // DateTimeOffset takes the local offset for a local or unspecified date. Going to UTC
            // and adding the offset back keeps the wall-clock time with a zero offset: 14:00 at
            // +02:00 becomes 12:00 UTC, then 14:00 +00:00.
            if (Results.Date.New.Value is DateTime date)
            {
                var stamp = new DateTimeOffset(date);
                VerificationDateSetting.Value = stamp.ToUniversalTime().Add(stamp.Offset); // set it to UTC time, without offset
            }
            else
            {
                VerificationDateSetting.Value = null;
            }
            // OnSaveToFlashReceived is attached to SaveToFlashReceived in
            // OnConfiguringDeviceChanged.
            ConfiguringDevice.SaveToFlash(SaveToFlashOption.RAM2FLASH);
        }

        /// <summary>
        /// Shows the success dialog; it ignores the event arguments.
        /// </summary>
        private void OnSaveToFlashReceived(object sender, SaveToFlashReceivedEventArgs e)
        {
            // Show dialog to user.
            EZMetrology.UI.Windows.EZMDialogView.Show(strings.A_SaveSuccessMessage_255, strings.A_SaveSuccessTitle_255, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// With throwOnCancel set, cancellation and a user Cancel after a failure surface as
        /// OperationCanceledException, which is how RunAllTests stops the whole series. Without it
        /// the method just returns.
        /// </summary>
        public async Task StartTest(bool throwOnCancel = false)
        {
            // Works on a local copy, so replacing Calibrator during the run does not switch the
            // calibrator being tested or restored.
            Calibrator calibrator = this.Calibrator;
            if (calibrator is null)
                return;

            bool retry;
            do
            {
                retry = false;
                try
                {
                    GyroAndAccelFrequencies frequency;
                    var test = calibrator.TestStatus;

                    // Only an idle calibrator starts a test. Any other status returns silently,
                    // without an error dialog or retry, and this is also checked on each retry
                    // pass.
                    if (test != VerificationTestStatus.Complete)
                        return;

                    // Set device frequency to 100Hz, before we can run the test
                    try
                    {
                        // The returned frequency is the one handed back later to restore the
                        // sensor. A failure here is rewrapped with a readable message and ends in
                        // the error dialog below.
                        frequency = await calibrator.ExchangeTestFrequency(GyroAndAccelFrequencies.ODR_100HZ);
                    }
                    catch (Exception error)
                    {
                        throw new Exception("Could not set device inertial sensor to required frequency of 100Hz.", error);
                    }

                    // Restore back to the original sensor frequency, in case start test fails
                    var restoreFrequency = Task.CompletedTask;

                    try
                    {
                        VerificationGraphValues[] samples;
                        try
                        {
                            // The calibrator returns the task for the whole run and, through the
                            // out parameter, the stream of live samples.
                            var testTask = calibrator.StartTest(SelectedTest, out var liveValues);
                            using (ShowLiveValues())
                            {
                                // Awaiting an observable yields its last value. The task's single
                                // result becomes the full-run graph, replacing the rolling live
                                // buffers once the run completes.
                                CurrentValues = await testTask.ToObservable()
                                    .Select(b => SpeedBayVerificationReportSource.GraphValues(b))
                                    .Select(b => b.ToArray());
                            }
                            // The task has already completed at this point, so this only takes its
                            // samples array without waiting again.
                            samples = await testTask;

                            // Results are computed before the restore starts, while the device
                            // frequency setting still holds the 100 Hz the samples were recorded
                            // at; CalculateDynamicTestResults reads it.
                            switch (SelectedTest)
                            {
                                case VerificationTest.Static: CalculateStaticTestResults(samples); break;
                                default: CalculateDynamicTestResults(samples); break;
                            }

                            // Show a rolling window of the latest samples while the test runs
                            IDisposable ShowLiveValues()
                            {
                                // Publish shares one subscription to the live samples between the
                                // windowing and the throttle. Connect is called only after both
                                // are wired, so no sample is missed.
                                var live = liveValues.Publish();
                                // Throttle fires after a second without samples, closing the
                                // current window and opening a new one. Each window is prefixed
                                // with 199 NaN points so Buffer(200, 1) emits a 200-point graph
                                // from its first real sample. Switch shows only the newest window.
                                return new CompositeDisposable(
                                    live.Window(() => live.Throttle(TimeSpan.FromSeconds(1)))
                                        .Select(window => SpeedBayVerificationReportSource.GraphValues(window)
                                            .StartWith(Enumerable.Repeat(VerificationGraphValues.NaN, 199))
                                            .Buffer(200, 1))
                                        .Switch()
                                        .Subscribe(buffer => CurrentValues = buffer, error => CurrentValues = null),
                                    live.Connect());
                            }
                        }
                        finally
                        {
                            // The original frequency is restored as soon as sampling and its
                            // results end, even on failure. The restore is only awaited in the
                            // outer finally, so a failure to restore is reported separately and
                            // does not hide the test error.
                            try
                            {
                                restoreFrequency = calibrator.ExchangeTestFrequency(frequency);
                            }
                            catch (Exception error)
                            {
                                // A synchronous throw becomes a faulted task, so it is reported by
                                // the same await as an asynchronous failure.
                                restoreFrequency = Task.FromException(error);
                            }
                        }

                        // automatically save the results to csv file
                        SaveCalibrationTestResults(SelectedTest, samples);
                    }
                    finally
                    {
                        // The CSV files are written only when sampling and the result calculation
                        // succeeded. This finally still runs after a failure, awaiting the restore
                        // first and refreshing the orientation indicators only if the restore
                        // succeeded.
                        try
                        {
                            await restoreFrequency;
                            UpdateCalibrationIndicator();
                        }
                        catch (Exception error)
                        {
                            Console.WriteLine(error);
                            // Turns an enum name such as ODR_200HZ into "200" for the message.
                            var frequencyName = Enum.GetName(typeof(GyroAndAccelFrequencies), frequency).Replace("ODR_", "").Replace("HZ", "");
                            var message = "Device inertial sensor frequency was automatically changed to 100Hz for the previous test. However, the software could not automatically restore it back to the original " + frequencyName + "Hz. You may want to eventually do this manually in the Advanced Settings window.";
                            EZMetrology.UI.Windows.EZMDialogView.Show(message, MyPod.Properties.strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                }
                catch (Exception error)
                {
                    // Any failure clears the graph, so stale live buffers are not left on screen.
                    this.CurrentValues = null;
                    // Cancellation is never shown as an error dialog.
                    if (error is OperationCanceledException)
                    {
                        if (throwOnCancel)
                            throw error;

                        return;
                    }

                    Console.WriteLine(error);
                    // OK reruns the whole sequence from the status check; Cancel ends the attempt,
                    // turning into OperationCanceledException when throwOnCancel is set.
                    var choice = EZMetrology.UI.Windows.EZMDialogView.Show(error.Message, strings.A_GenericErrorTitle_5, MessageBoxButton.OKCancel, MessageBoxImage.Error);
                    switch (choice)
                    {
                        case MessageBoxResult.Cancel:
                            if (throwOnCancel)
                                throw new OperationCanceledException("User canceled failed test.");
                            break;
                        case MessageBoxResult.OK:
                            // Retry the failed test
                            retry = true;
                            break;
                    }
                }
            } while (retry);
        }
        /// <summary>
        /// Stop current test, if any.
        /// </summary>
        public async Task StopTest()
        {
            // A disposed test has nothing left to stop.
            if (Calibrator.TestStatus == VerificationTestStatus.Disposed)
                return;
            await Calibrator?.StopTest();
            this.CurrentValues = null;
            // The selected orientation is marked Stopped even though its files may be partial;
            // UpdateCalibrationIndicator recomputes orientation states from the files after the
            // next completed test.
            SelectedCalibrationOrientation.EvaluationState = CalibrationTestStatus.Stopped;
        }

        /// <summary>
        /// Go to home position
        /// </summary>
        public async Task GoToHomePosition()
        {
            var calibrator = Calibrator;
            if (calibrator is object)
            {
                await calibrator.GoToHomePosition();
            }
        }

        /// <summary>
        /// Runs the tests that were allowed when Results was built, in dictionary order. A test
        /// that finds the calibrator busy returns early, and the loop moves on.
        /// </summary>
        public async Task RunAllTests()
        {
            if (Calibrator is null)
                return;

            try
            {
                // Run all tests
                foreach (var test in Results.Tests.Select(b => b.Test))
                {
                    // StartTest and the result calculations read SelectedTest, so it must be set
                    // before each run.
                    SelectedTest = test;
                    await StartTest(true);
                }
            }
            catch (OperationCanceledException) { }
        }

        /// <summary>
        /// The report is built from the device, the bay and the current Results; any failure,
        /// including in the preview, is shown as a dialog.
        /// </summary>
        public void GenerateReport()
        {
            try
            {
                var report = new MyPod.Reports.SpeedBayVerificationReport(Device, BayDevice, Results);

                // The print tool is disposed once the modal preview closes.
                using (var tool = new DevExpress.XtraReports.UI.ReportPrintTool(report))
                {
                    tool.ShowPreviewDialog();
                }
            }
            catch (Exception error)
            {
                EZMetrology.UI.Windows.EZMDialogView.Show(error.Message, strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.None);
            }
        }
        #region Calibration orientation

        /// <summary>
        /// Switches the orientation used for CSV naming. The previous entry loses its selection,
        /// and the new one is marked InProgress whatever its earlier state was, Evaluated included.
        /// </summary>
        public void CalibratonOrientation(CalibrationOrientationViewModel calibrationOrientation)
        {
            SelectedCalibrationOrientation.IsSelected = false;
            // Only an InProgress entry is reset to Incomplete when left; Evaluated, Stopped or
            // NoData states stay as they were.
            if (SelectedCalibrationOrientation.EvaluationState == CalibrationTestStatus.InProgress) SelectedCalibrationOrientation.EvaluationState = CalibrationTestStatus.Incomplete;
            SelectedCalibrationOrientation = calibrationOrientation;
            SelectedCalibrationOrientation.EvaluationState = CalibrationTestStatus.InProgress;
            SelectedCalibrationOrientation.IsSelected = true;
            EZMetrology.UI.Windows.EZMDialogView.Show($"Calibration orientation selected: {calibrationOrientation.Name}", "", MessageBoxButton.OK, MessageBoxImage.Information);

        }

        /// <summary>
        /// Save the results of a calibration test to csv files
        /// </summary>
        /// <param name="testType"> Test that produced the results </param>
        /// <param name="results"> Results from the test </param>
        public void SaveCalibrationTestResults(VerificationTest testType, VerificationGraphValues[] results)
        {
            // CSV files are written only with the factory settings feature enabled, a real
            // orientation chosen and a device present.
            if (FactorySettingsFeature.IsEnabled == false) return;

            if (SelectedCalibrationOrientation == null) return;
            if (SelectedCalibrationOrientation.Name == "None") return;
            if (this.Device == null) return;

            // Test type with respect to gyro range
            var testTypeString = "";
            // Only these four tests get a tag; UpdateCalibrationIndicator needs Static, Slow, Med
            // and Fast files per orientation to mark it Evaluated.
            switch (testType)
            {
                case VerificationTest.Static:
                    testTypeString = "Static";
                    break;
                case VerificationTest.Test_25DPS:
                    testTypeString = "Slow";
                    break;
                case VerificationTest.Test_50DPS:
                    testTypeString = "Med";
                    break;
                case VerificationTest.Test_100DPS:
                    testTypeString = "Fast";
                    break;
                default:
                    testTypeString = "";
                    break;
            }

            // Date and time information for CSV file name
            var time = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            // The folder name carries only the date, so all tests run on one day for one serial
            // share a folder, and UpdateCalibrationIndicator rebuilds the same path.
            var date = DateTime.Now.ToString("yyyy-MM-dd");

            var calibrationOrientationString = this.SelectedCalibrationOrientation.Name;

            // We're going to use this to separate the device name and device's serial number
            //ex: EZ-SPEED 0544

            var stringSeparators = new string[] { " " };
            // The serial is the last space-separated token of the device name: "Unit 42" gives
            // "42", and a name without spaces is used whole.
            var serialNumber = this.Device?.Name.Split(stringSeparators, StringSplitOptions.None).Last();

            // For example, orientation X, a 25 DPS test and serial 42 give "<time>_XSlow_42.csv".
            var fileName = time + "_" + calibrationOrientationString + testTypeString + "_" + serialNumber + ".csv";

            // All calibration spreadsheets should go within a directory, and that directory should also have the date of verification to which all calibration files belong
            var curPath = Path.Combine(EZMetrology.Data.Settings.AppFullPath, $@"Verification\SpeedBay\{date}_{serialNumber}");

            // Create the path if it doesn't exist
            Directory.CreateDirectory(curPath);

            // Fill csv file with data
            var listSeparator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            // List separator corrects the issue with comma format for values in the CSV file
            var header = new[] { $"sep={listSeparator}", String.Join(listSeparator, "Time(ms)", "Gyro X", "Gyro Y", "Gyro Z", "Accel X", "Accel Y", "Accel Z") };

            // T is divided by 1000 to match the Time(ms) header, the same microsecond scale the
            // dynamic calculation divides by 1e6. Values are joined with the culture's list
            // separator, so numbers using a decimal comma do not clash with it.
            void AppendRow(string path, VerificationGraphValues row)
            {
                // Each row reopens the file twice, once for the values and once for the line
                // break.
                File.AppendAllText(path, String.Join(listSeparator, row.T / 1000d, row.GX, row.GY, row.GZ, row.AX, row.AY, row.AZ));
                File.AppendAllText(path, Environment.NewLine);
            }

            // Static results go to four numbered files. Other tests go to one file, and only for
            // two device types.
            if (testTypeString.Equals("Static"))
            {
                // Static results are split into four files wherever the recording pauses for more than a second
                var segmentStart = 0;
                // Every segment file gets the header even when the data holds fewer gaps. A
                // segment that reaches the end without a gap leaves segmentStart unchanged, so the
                // next file repeats the same rows.
                for (int segment = 1; segment <= 4; segment++)
                {
                    var segmentPath = Path.Combine(curPath, $"{time}_{calibrationOrientationString}{testTypeString}{segment}_{serialNumber}.csv");
                    File.WriteAllLines(segmentPath, header);

                    // Each segment continues from where the previous one broke off.
                    for (int i = segmentStart; i < results.Length; i++)
                    {
                        AppendRow(segmentPath, results[i]);

                        // The gap test divides the T difference by 1000 to get milliseconds; for
                        // example, a jump of 1,500,000 gives 1500 ms and starts a new segment
                        // after this row.
                        if (i + 1 < results.Length && (results[i + 1].T - results[i].T) / 1000d > 1000d)
                        {
                            segmentStart = i + 1;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Non-static tests use the single file name built above.
                var filePath = Path.Combine(curPath, fileName);

                // Only Lighthouse and Glasssphere devices get a file; other device types write
                // nothing for non-static tests.
                switch (Device.Type)
                {
                    case DeviceType.Lighthouse:
                    case DeviceType.Glasssphere:
                        File.WriteAllLines(filePath, header);

                        for (int i = 0; i < results.Length; i++)
                        {
                            AppendRow(filePath, results[i]);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Scans today's CSV folder for the current serial and marks an orientation Evaluated once
        /// its Static, Slow, Med and Fast files all exist. StartTest calls it after each successful
        /// frequency restore.
        /// </summary>
        public void UpdateCalibrationIndicator()
        {
            // The serial and date must be derived exactly as in SaveCalibrationTestResults, or the
            // folder is not found.
            var serialNumber = this.Device?.Name.Split(new string[] { " " }, StringSplitOptions.None).Last();

            var date = DateTime.Now.ToString("yyyy-MM-dd");

            var curPath = Path.Combine(EZMetrology.Data.Settings.AppFullPath, $@"Verification\SpeedBay\{date}_{serialNumber}");

            // Check if directory exists and also if directory was created today
            if (Directory.Exists(curPath))
            {
                // A folder created on an earlier day is ignored, even if it matches today's name.
                if (Directory.GetCreationTime(curPath).Date == DateTime.Today)
                {
                    // Contains all files in specific calibration directory
                    var files = Directory.GetFiles(curPath, "*.csv");

                    // Indicate if X orientation has all data populated for four verification tests
                    int[] xOrientation = new int[4];

                    // Indicate if Y orientation has all data populated for four verification tests
                    int[] yOrientation = new int[4];

                    // Indicate if Z orientation has all data populated for four verification tests
                    int[] zOrientation = new int[4];

                    // Indicate if XYZ orientation has all data populated for four verification tests
                    int[] xyzOrientation = new int[4];

                    // The four flag arrays start at zero on every call, so completeness is judged
                    // only from files present in the folder now.
                    foreach (var file in files)
                    {
                        var fileName = Path.GetFileName(file);

                        // X, Y and Z files are recognised by the letter while excluding XYZ. The X
                        // test comes first, so a name containing several letters is classified as
                        // X.
                        if (fileName.Contains("X") && !fileName.Contains("XYZ"))
                        {
                            // Already evaluated, don't have to recheck
                            if (CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("X")).EvaluationState == CalibrationTestStatus.Evaluated)
                            {
                                continue;
                            }

                            // Slot 0 to 3 stand for Static, Slow, Med and Fast; untagged files set
                            // no slot but still pass through the state update below.
                            if (fileName.Contains("Static"))
                            {
                                xOrientation[0] = 1;
                            }
                            else if (fileName.Contains("Slow"))
                            {
                                xOrientation[1] = 1;
                            }
                            else if (fileName.Contains("Med"))
                            {
                                xOrientation[2] = 1;
                            }
                            else if (fileName.Contains("Fast"))
                            {
                                xOrientation[3] = 1;
                            }

                            // All four slots set makes the orientation Evaluated; after that its
                            // files are skipped, so the state is never downgraded here.
                            if (xOrientation.All(val => val == 1))
                            {
                                CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("X")).EvaluationState = CalibrationTestStatus.Evaluated;
                            }
                            else if (xOrientation.Any(val => val == 1) && !this.SelectedCalibrationOrientation.Name.Equals("X"))
                            {
                                // A partial set becomes Incomplete only for an orientation that is
                                // not currently selected, so the selected one keeps its InProgress
                                // or Stopped state.
                                CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("X")).EvaluationState = CalibrationTestStatus.Incomplete;
                            }
                        }
                        else if (fileName.Contains("Y") && !fileName.Contains("XYZ"))
                        {
                            // Already evaluated, don't have to recheck
                            if (CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("Y")).EvaluationState == CalibrationTestStatus.Evaluated)
                            {
                                continue;
                            }

                            if (fileName.Contains("Static"))
                            {
                                yOrientation[0] = 1;
                            }
                            else if (fileName.Contains("Slow"))
                            {
                                yOrientation[1] = 1;
                            }
                            else if (fileName.Contains("Med"))
                            {
                                yOrientation[2] = 1;
                            }
                            else if (fileName.Contains("Fast"))
                            {
                                yOrientation[3] = 1;
                            }

                            if (yOrientation.All(val => val == 1))
                            {
                                CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("Y")).EvaluationState = CalibrationTestStatus.Evaluated;
                            }
                            else if (yOrientation.Any(val => val == 1) && !this.SelectedCalibrationOrientation.Name.Equals("Y"))
                            {
                                CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("Y")).EvaluationState = CalibrationTestStatus.Incomplete;
                            }
                        }
                        else if (fileName.Contains("Z") && !fileName.Contains("XYZ"))
                        {
                            // Already evaluated, don't have to recheck
                            if (CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("Z")).EvaluationState == CalibrationTestStatus.Evaluated)
                            {
                                continue;
                            }

                            if (fileName.Contains("Static"))
                            {
                                zOrientation[0] = 1;
                            }
                            else if (fileName.Contains("Slow"))
                            {
                                zOrientation[1] = 1;
                            }
                            else if (fileName.Contains("Med"))
                            {
                                zOrientation[2] = 1;
                            }
                            else if (fileName.Contains("Fast"))
                            {
                                zOrientation[3] = 1;
                            }

                            if (zOrientation.All(val => val == 1))
                            {
                                CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("Z")).EvaluationState = CalibrationTestStatus.Evaluated;
                            }
                            else if (zOrientation.Any(val => val == 1) && !this.SelectedCalibrationOrientation.Name.Equals("Z"))
                            {
                                CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("Z")).EvaluationState = CalibrationTestStatus.Incomplete;
                            }
                        }
                        else if (fileName.Contains("XYZ"))
                        {
                            // Already evaluated, don't have to recheck
                            if (CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("XYZ")).EvaluationState == CalibrationTestStatus.Evaluated)
                            {
                                continue;
                            }

                            if (fileName.Contains("Static"))
                            {
                                xyzOrientation[0] = 1;
                            }
                            else if (fileName.Contains("Slow"))
                            {
                                xyzOrientation[1] = 1;
                            }
                            else if (fileName.Contains("Med"))
                            {
                                xyzOrientation[2] = 1;
                            }
                            else if (fileName.Contains("Fast"))
                            {
                                xyzOrientation[3] = 1;
                            }

                            if (xyzOrientation.All(val => val == 1))
                            {
                                CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("XYZ")).EvaluationState = CalibrationTestStatus.Evaluated;
                            }
                            else if (xyzOrientation.Any(val => val == 1) && !this.SelectedCalibrationOrientation.Name.Equals("XYZ"))
                            {
                                CalibrationOrientationList.FirstOrDefault(x => x.Name.Equals("XYZ")).EvaluationState = CalibrationTestStatus.Incomplete;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Call when Settings property is replaced with a new reference.
        /// </summary>
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            // The base class handles its own settings first; then the factory indexer is pointed
            // at the new factory collection.
            base.OnSettingsChanged(previous);

            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// Call when a DynamicSettingIndexer has a Setting Changed.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            // callerName is matched against the names of members that read an indexer.
            switch (callerName)
            {
                case nameof(GetGyroRangeSetting):
                    // A gyro range change re-fetches and reassigns the setting so its Value hook
                    // follows the new object; Results is not rebuilt.
                    GyroRangeSetting = GetGyroRangeSetting();
                    break;
                default:
                    // Any other name is raised as a property change, so bindings to that setting
                    // property re-read it.
                    OnPropertyChanged(callerName);
                    break;
            }
        }
        #endregion
        #region Metrics

        /// <summary>
        /// Turns the static test samples into the mean acceleration magnitude and its deviation
        /// from the expected ratio.
        /// </summary>
        public void CalculateStaticTestResults(VerificationGraphValues[] testValues)
        {
            // StartTest catches this and offers a retry.
            if (testValues.Length == 0)
                throw new InvalidOperationException("No data recorded during Static Test");
            // The magnitude of each sample is sqrt(AX² + AY² + AZ²); the mean of these is
            // CalculatedAcceleration.
            IEnumerable<double> netAccels = testValues.Select(mmt => Math.Sqrt(Math.Pow(mmt.AX, 2) + Math.Pow(mmt.AY, 2) + Math.Pow(mmt.AZ, 2)));
            CalculatedAcceleration = netAccels.Average();
            // For example, a mean of 1.002 gives |0.99964 - 1.002| × 100, about 0.24 percent.
            AccelDeviationPercent = Math.Abs(DETROIT_G / STANDARD_G - CalculatedAcceleration) * 100;
            // The value is rounded to two places, and an exact zero deviation is stored as null.
            Results[VerificationTest.Static].New.Value = AccelDeviationPercent != 0 ? Math.Round(AccelDeviationPercent, 2) : (double?)null;

            // Samples and the shared date are stored, then the commands that depend on evaluations
            // are refreshed.
            Results[VerificationTest.Static].Samples = testValues;
            Results.Date.New.Value = DateTime.Now;
            GenerateReportCommand.RaiseCanExecuteChanged();
            StartNewTestCommand.RaiseCanExecuteChanged();
            SaveResultsToFlashCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Picks the rotation speed in degrees per second from SelectedTest; the static test and
        /// any unlisted test throw here.
        /// </summary>
        public void CalculateDynamicTestResults(VerificationGraphValues[] testValues)
        {
            int degreesPerSecond;
            switch (SelectedTest)
            {
                case VerificationTest.Test_6DPS: degreesPerSecond = 6; break;
                case VerificationTest.Test_25DPS: degreesPerSecond = 25; break;
                case VerificationTest.Test_50DPS: degreesPerSecond = 50; break;
                case VerificationTest.Test_100DPS: degreesPerSecond = 100; break;
                case VerificationTest.Test_190DPS: degreesPerSecond = 190; break;
                case VerificationTest.Test_390DPS: degreesPerSecond = 390; break;
                default: throw new InvalidOperationException("Dynamic test not selected.");
            }

            // The result goes into the comparison entry that Results holds for the selected test.
            CalculateDynamicTestResults(degreesPerSecond, testValues, Results[SelectedTest]);
        }
        /// <summary>
        /// Smooths all seven channels and picks the accelerometer axis that changes most during the
        /// first quarter turn. From that axis it finds the crossings marking one full revolution
        /// and integrates the gyro rates between them to get the measured angle.
        /// </summary>
        public void CalculateDynamicTestResults(int dps, VerificationGraphValues[] values, VerificationTestComparison result)
        {
            // An empty run throws before any smoothing, and StartTest offers a retry.
            if (values.Length == 0)
                throw new InvalidOperationException($"No data recorded during {SelectedTest} Test");

            // determine number of samples to collect
            double sampleTime = 90.0 / dps;
            // The sample rate defaults to 100 Hz and is replaced only by the device's listed
            // frequencies.
            int sampleRateHz = 100;

            // The sample rate comes from the device's current general setting. StartTest sets it
            // to 100 Hz before the run and computes the results before it restores the original
            // rate. Unknown enum values keep the 100 default.
            if (Device.GeneralSettings[DynamicSettingKeys.GYRO_AND_ACCEL_FREQ]?.Value is object overrideFrequency)
            {
                // The frequency setting's Value is converted to the enum; values outside the
                // listed cases keep the default.
                var frequency = (GyroAndAccelFrequencies)Enum.ToObject(typeof(GyroAndAccelFrequencies), overrideFrequency);
                switch (frequency)
                {
                    case GyroAndAccelFrequencies.ODR_25HZ: sampleRateHz = 25; break;
                    case GyroAndAccelFrequencies.ODR_50HZ: sampleRateHz = 50; break;
                    case GyroAndAccelFrequencies.ODR_100HZ: sampleRateHz = 100; break;
                    case GyroAndAccelFrequencies.ODR_200HZ: sampleRateHz = 200; break;
                    case GyroAndAccelFrequencies.ODR_400HZ: sampleRateHz = 400; break;
                    case GyroAndAccelFrequencies.ODR_800HZ: sampleRateHz = 800; break;
                    case GyroAndAccelFrequencies.ODR_1600HZ: sampleRateHz = 1600; break;
                }
            }

            // sampleTime is the seconds for a 90-degree turn. At 25 DPS and 100 Hz that is 3.6 s,
            // or 360 samples.
            var quarterTurnSamples = (int)(sampleTime * sampleRateHz);
            // 20 percent of the quarter turn is trimmed at each end: for 360 samples the offset is
            // 72, so the range runs from index 71 up to but not including 288.
            var rangeOffset = (int)Math.Ceiling(0.2 * quarterTurnSamples);
            var quarterTurnRangeStart = rangeOffset - 1;
            var quarterTurnRangeEnd = quarterTurnSamples - rangeOffset;

            // Apply filters to values from testValues.
            double[] AverageWindow(Func<VerificationGraphValues, double> valueSelector)
            {
                // The smoothed array is 20 shorter than the input, so input with fewer than 20
                // samples gives a negative length and throws.
                double[] filteredData = new double[values.Length - 20];

                // Each index writes only its own slot, so the parallel loop needs no locking.
                Parallel.For(0, filteredData.Length, (i) => // magic number 20 to indicate window time frame of 200 ms, 20 * 10 ms
                {
                    filteredData[i] = values.Segment(i, 20).Select(valueSelector).Average(); // Magic number 20 to indicate window time frame of 200 ms, 20 * 10 ms
                });

                return filteredData;
            }
            // Slots 0 to 2 hold accelerometer X, Y and Z, slots 3 to 5 gyro X, Y and Z, and slot 6
            // the smoothed time.
            var filtered = new double[7][];
            var accel = new AccelerationAxisResult[3];
            // The three accelerometer tasks also compute their quarter-turn statistics; the gyro
            // and time channels are only smoothed.
            Parallel.Invoke(
                () =>
                {
                    filtered[0] = AverageWindow((b) => b.AX);
                    accel[0] = CalculateAxis(filtered[0]);
                },
                () =>
                {
                    filtered[1] = AverageWindow((b) => b.AY);
                    accel[1] = CalculateAxis(filtered[1]);
                }, 
                () =>
                {
                    filtered[2] = AverageWindow((b) => b.AZ);
                    accel[2] = CalculateAxis(filtered[2]);
                },
                () => filtered[3] = AverageWindow((b) => b.GX),
                () => filtered[4] = AverageWindow((b) => b.GY),
                () => filtered[5] = AverageWindow((b) => b.GZ),
                () => filtered[6] = AverageWindow((b) => b.T));

            // Range holds the absolute trimmed middle of the quarter turn with its min and max.
            // Sample holds the absolute whole quarter turn. Both are clipped to the data length.
            AccelerationAxisResult CalculateAxis(double[] filteredData)
            {

                double max = double.MinValue;
                double min = double.MaxValue;

                // With data shorter than the range start, the length is zero, min stays
                // double.MaxValue and max stays double.MinValue.
                var rangeLength = Math.Min(quarterTurnRangeEnd, filteredData.Length) - Math.Min(quarterTurnRangeStart, filteredData.Length);
                var filteredRange = new double[Math.Max(rangeLength, 0)];
                for (int i = 0; i < rangeLength; i++)
                {
                    filteredRange[i] = Math.Abs(filteredData[quarterTurnRangeStart + i]);
                    min = Math.Min(min, filteredRange[i]);
                    max = Math.Max(max, filteredRange[i]);
                }

                // Sample covers the full quarter turn, so the minimum found in the trimmed range
                // can be located in it by value.
                var quarterTurnTotalLength = Math.Min(quarterTurnSamples, filteredData.Length);
                var sampleData = new double[quarterTurnTotalLength];
                for (int i = 0; i < quarterTurnTotalLength; i++)
                {
                    sampleData[i] = Math.Abs(filteredData[i]);
                }

                return new AccelerationAxisResult
                {
                    Range = filteredRange,
                    Sample = sampleData,
                    Min = min,
                    Max = max,
                };
            }

            // Span is the max minus the min of the absolute trimmed values; the axis with the
            // largest span is used to find the revolution.
            var xAccelerationSample = accel[0].Sample;
            var yAccelerationSample = accel[1].Sample;
            var zAccelerationSample = accel[2].Sample;

            var xAccelerationMinimum = accel[0].Min;
            var yAccelerationMinimum = accel[1].Min;
            var zAccelerationMinimum = accel[2].Min;

            var xAccelerationSpan = accel[0].Max - xAccelerationMinimum;
            var yAccelerationSpan = accel[1].Max - yAccelerationMinimum;
            var zAccelerationSpan = accel[2].Max - zAccelerationMinimum;

            List<int> zeroGyroCross;
            // Ties go to a later branch: equal X and Y spans skip X, and Y is chosen only when its
            // span is strictly greater than Z's.
            if (xAccelerationSpan > yAccelerationSpan && xAccelerationSpan > zAccelerationSpan)
            {
                // IndexOf returns the first sample equal to the minimum. The signed smoothed value
                // at that index becomes the crossing level.
                var xAccelerationIndex = Array.IndexOf(xAccelerationSample, xAccelerationMinimum);
                var xAccelerationMinimumWithWindow = filtered[0][xAccelerationIndex];

                // Find zero crosses in the gyroscope yaw axis.
                zeroGyroCross = FindZeroCrosses(filtered[0], xAccelerationMinimumWithWindow);
            }
            else if (yAccelerationSpan > zAccelerationSpan)
            {
                var yAccelerationIndex = Array.IndexOf(yAccelerationSample, yAccelerationMinimum);
                var yAccelerationMinimumWithWindow = filtered[1][yAccelerationIndex];

                // Find zero crosses in the gyroscope yaw axis.
                zeroGyroCross = FindZeroCrosses(filtered[1], yAccelerationMinimumWithWindow);
            }
            else
            {
                var zAccelerationIndex = Array.IndexOf(zAccelerationSample, zAccelerationMinimum);
                var zAccelerationMinimumWithWindow = filtered[2][zAccelerationIndex];

                // Find zero crosses in the gyroscope yaw axis.
                zeroGyroCross = FindZeroCrosses(filtered[2], zAccelerationMinimumWithWindow);
            }

            // Need 3 zero points to have a full revolution with two non-zero spans in between.
            if (zeroGyroCross.Count < 3)
            {
                // Only the result value is cleared; samples, date and commands are left as they
                // were.
                result.New.Value = null;
                Console.WriteLine("Didn't cross zero points");
            }
            else
            {
                // The three sums are the rotation angle around each gyro axis over one revolution.
                var absGx = 0.0;
                var absGy = 0.0;
                var absGz = 0.0;

                // Integrates from the first crossing through the third, inclusive.
                for (int pos = zeroGyroCross[0]; pos < zeroGyroCross[2] + 1; pos++)
                {
                    // The time difference is divided by 1e6, which turns microseconds into
                    // seconds, so each step adds rate times dt to the angle.
                    absGx += filtered[3][pos] * ((filtered[6][pos] - filtered[6][pos - 1]) / 1000000.0);
                    absGy += filtered[4][pos] * ((filtered[6][pos] - filtered[6][pos - 1]) / 1000000.0);
                    absGz += filtered[5][pos] * ((filtered[6][pos] - filtered[6][pos - 1]) / 1000000.0);
                }

                // The angle is the length of the integrated rotation vector across the three axes.
                GyroCalculatedAngle = Math.Sqrt(Math.Pow(absGx, 2) + Math.Pow(absGy, 2) + Math.Pow(absGz, 2));
                // A full revolution should give 360: for example, 356.4 degrees gives |3.6 / 360|
                // × 100 = 1.0 percent.
                GyroDeviationPercent = Math.Abs((360.0 - GyroCalculatedAngle) / 360.0) * 100.0;
                // Rounded to two places as in the static test, with an exact zero stored as null.
                result.New.Value = GyroDeviationPercent != 0 ? Math.Round(GyroDeviationPercent, 2) : (double?)null;
                result.Samples = values;
                Results.Date.New.Value = DateTime.Now;
                GenerateReportCommand.RaiseCanExecuteChanged();
                StartNewTestCommand.RaiseCanExecuteChanged();
                SaveResultsToFlashCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns indices where the signal, after a further 20-point moving average, changes side
        /// of crossValue. A side counts only once it holds for at least 12 consecutive points, so
        /// brief noise around the level is ignored.
        /// </summary>
        public static List<int> FindZeroCrosses(double[] points, double crossValue = 0)
        {
            // Each counter counts consecutive points on one side; it resets to 0 when that side is
            // re-entered from the other.
            var negShift = 0;
            var posShift = 0;

            // Start and end of the last positive run, followed by start and end of the last negative run
            var crossIndices = new int[4];

            var zeroPoints = new List<int>();
            var filteredPoints = new List<double>();

            var posFlag = false;
            var negFlag = false;

            // filteredPoints[k] is the mean of points[k] through points[k + 19]; fewer than 21
            // points give no averages and an empty result.
            for (int i = 20; i < points.Count(); i++)
            {
                var average = 0.0;
                for (int j = i - 20; j < i; j++)
                {
                    average += points[j];
                }
                filteredPoints.Add(average / 20.0);
            }

            // Points exactly equal to crossValue match neither branch, so they neither extend nor
            // reset a run.
            for (int i = 1; i < points.Count() - 20; i++)
            {
                // A point above the level extends the positive run when the previous point was
                // also above; otherwise the run starts again from 0.
                if (filteredPoints[i] > crossValue)
                {
                    if (filteredPoints[i - 1] > crossValue)
                    {
                        posShift += 1;
                    }
                    else
                    {
                        posShift = 0;
                    }

                    // While a run stays confirmed, its indices keep moving with i, so they
                    // describe the latest stretch of that run.
                    if (posShift > 10)
                    {
                        // The positive and negative index pairs are kept separately so both sides
                        // contribute to the crossing point.
                        crossIndices[0] = i - 10;
                        crossIndices[1] = i + 1;
                        posFlag = true;
                    }
                }

                if (filteredPoints[i] < crossValue)
                {
                    if (filteredPoints[i - 1] < crossValue)
                    {
                        negShift += 1;
                    }
                    else
                    {
                        negShift = 0;
                    }

                    if (negShift > 10)
                    {
                        crossIndices[2] = i - 10;
                        crossIndices[3] = i + 1;
                        negFlag = true;
                    }
                }

                // A crossing is recorded as soon as both sides have been confirmed since the last
                // one. For example, a positive run ending at 50 stores 40 and 51, and a negative
                // run confirmed at 62 stores 52 and 63, giving floor(206 / 4) = 51.
                if (negFlag & posFlag)
                {
                    // The average of the four stored indices lies near where the signal passed the
                    // level.
                    zeroPoints.Add(Convert.ToInt32(Math.Floor(crossIndices.Average())));
                    negFlag = false;
                    posFlag = false;

                    // The flags and counters reset, so the next crossing needs both sides to be
                    // confirmed again.
                    posShift = 0;
                    negShift = 0;
                }
            }

            return zeroPoints;
        }
        #endregion

        /// <summary>
        /// Moves the view model from the previous configuring device to the new one.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);

            if (previous is object)
            {
                // Removing the handler from the previous device stops its flash events from
                // showing dialogs here.
                previous.SaveToFlashReceived -= OnSaveToFlashReceived;
            }

            // The old calibrator's stop and disconnect are started without being awaited before it
            // is replaced.
            Calibrator?.StopTest();
            Calibrator?.Disconnect();
            // Assigning Calibrator moves the status hooks to the new calibrator, which in turn
            // updates BayDevice.
            Calibrator = ConfiguringDevice?.Calibrator;
            Stream = ConfiguringDevice?.Stream;
            // ShowConnectDialogCommand depends only on Calibrator being non-null, so no hook
            // refreshes it and it is raised here.
            ShowConnectDialogCommand?.RaiseCanExecuteChanged();

            if (ConfiguringDevice is object)
            {
                // Needed for the success dialog after SaveResultsToFlash; the constructor does not
                // attach this handler.
                ConfiguringDevice.SaveToFlashReceived += OnSaveToFlashReceived;
            }
        }

        /// <summary>
        /// Yields an empty sequence; this view model contributes no settings through the base
        /// enumeration.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield break;
        }

        /// <summary>
        /// Quarter-turn statistics for one accelerometer axis, as produced by CalculateAxis in the
        /// dynamic calculation.
        /// </summary>
        private struct AccelerationAxisResult
        {
            public double[] Sample;
            public double[] Range;
            public double Min;
            public double Max;
        }
    }
}
