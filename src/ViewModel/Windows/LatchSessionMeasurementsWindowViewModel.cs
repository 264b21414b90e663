/*
 * Runs a latch detection window by turning user actions into calls on the device model's latch
 * detect manager and its active session. It follows the model's active session and settings, and
 * it opens a modal pop-up for each measurement the session reports. Most actions come in pairs.
 * The Can method returns false for a command's enable check, or throws on the first failing rule
 * when shouldThrow is true. The action method calls the throwing form before it does any work.
 * Model property-change notifications keep Session and the settings indexer in step with the
 * model, and Dispose unhooks the session and disposes the indexer.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.EZAnything.Data.LatchDetect.LatchDetectAudit.Report;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Win32;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.DeviceSettings;
using MyPod.View.DialogViews;
using MyPod.ViewModel.SettingCategories;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using static EZMetrology.EZAnything.Data.LatchDetect.LatchDetectSettings;

namespace MyPod.ViewModel.Windows
{
    public class LatchSessionMeasurementsWindowViewModel : BindableBase, IDisposable
    {
        /// <summary>
        /// Start folder for the import and export dialogs, under the application's path. DIR_EXPORT
        /// is a const, so this instance initializer can use it even though it is declared later.
        /// </summary>
        private readonly string PATH_EXPORT = Path.Combine(EZMetrology.Data.Settings.AppFullPath, DIR_EXPORT);
        private const string EXT_MEAS = ".ezlsm";
        private const string EXT_CSV = ".csv";
        private const string DIR_EXPORT = "Exports";
        /// <summary>
        /// Reset to false after an import and when a session ends; only this class can set it,
        /// since the setter is private.
        /// </summary>
        private bool _suppressLatchStateMismatchWarning = false;
        public bool SuppressLatchStateMismatchWarning
        {
            get { return _suppressLatchStateMismatchWarning; }
            private set { SetValue(ref _suppressLatchStateMismatchWarning, value); }
        }

        public DeviceConfigModel Model { get; }
        /// <summary>
        /// Null when the device has no latch detect support. The Can methods that read Manager
        /// check DeviceSupported first, so they never dereference a null Manager.
        /// </summary>
        private LatchDetectManager Manager => Model.LatchDetectManager;
        private bool DeviceSupported => Manager != null;
        private LatchDetectSession _session = null;
        public LatchDetectSession Session
        {
            get { return _session; }
            set
            {
                // The ReferenceEquals guard makes a repeated assignment of the same session a
                // no-op, so the handler is never added twice, which would open two pop-ups per
                // measurement.
                if (!ReferenceEquals(_session, value))
                {
                    // The handler is detached from the old session before the swap, so
                    // measurements from a session this view model no longer shows raise no pop-up.
                    if (_session is not null)
                        _session.LatchDetectReceived -= LatchMeasReceived;
                    _session = value;
                    if (_session is not null)
                        _session.LatchDetectReceived += LatchMeasReceived;
                    OnPropertyChanged(nameof(Session));
                }
            }
        }


        private LatchSettingsViewModel _latchSettingsVM;
        public LatchSettingsViewModel LatchSettingsVM
        {
            get { return _latchSettingsVM; }
            set { SetValue(ref _latchSettingsVM, value); }
        }
        private bool SessionInProgress => Session is not null;
        /// <summary>
        /// True when a session exists and holds a CurrentMeasurement. With no session, the
        /// null-conditional yields null and the result is false.
        /// </summary>
        private bool MeasurementNotAcknowledged => Session?.CurrentMeasurement is not null;

        private DynamicSettingIndexer _indexer;
        private DynamicSettingIndexer Indexer
        {
            get => _indexer;
            set
            {
                // Null is rejected. A different indexer is swapped in before the old one is
                // disposed, so the field never refers to a disposed indexer. Assigning the current
                // instance again does nothing, so the live indexer is never disposed.
                _ = value ?? throw new ArgumentNullException(nameof(value));
                // overwrite indexer with new one
                if (!ReferenceEquals(_indexer, value))
                {
                    var old = _indexer;
                    _indexer = value;
                    old?.Dispose();
                }
            }
        }

        private ListCollectionView _latchSettings;
        public ListCollectionView LatchSettings
        {
            get { return _latchSettings; }
            private set { SetValue(ref _latchSettings, value); }
        }
        public ObservableCollection<Item> CurrentSelectedRecords { get; } //Curently selected records in the grid
        private bool _showBlueEffect;
        /// <summary>
        /// True only while a measurement pop-up's modal dialog is running, as set in
        /// LatchMeasReceived.
        /// </summary>
        public bool ShowBlurEffect
        {
            get { return _showBlueEffect; }
            set {SetValue(ref _showBlueEffect, value); }
        }
        /// <summary>
        /// Refers to the pop-up while its dialog is open, so the next measurement can close it
        /// first; it is reset to null when the dialog returns.
        /// </summary>
        private LatchMeasurementPopUpDialog currentMeasWindow
        { get; set; }

        /// <summary>
        /// Each read of a command property builds a new RelayCommand that pairs the action with its
        /// non-throwing check or a model check.
        /// </summary>
        public RelayCommand StartLatchSettingsSessionCommand => new RelayCommand(StartLatchSettingsSession, Model.CanStartLatchSettingsSession);
        public RelayCommand EndLatchSettingsSessionCommand => new RelayCommand(EndLatchSettingsSession, CanEndLatchSettingsSession);
        /// <summary>
        /// The acknowledge and discard commands have no enable check, so the throwing Can call
        /// inside each action is their only guard.
        /// </summary>
        public RelayCommand<LatchState> AcknowledgeMeasurementCommand => new RelayCommand<LatchState>(AcknowledgeMeasurement);
        public RelayCommand DiscardMeasurementCommand => new RelayCommand(DiscardMeasurement);
        public RelayCommand SaveToProfileCommand => new RelayCommand(SaveToProfile);
        public RelayCommand RemoveSelectedRecordCommand => new RelayCommand(RemoveRecords, CanRemoveRecords);
        public RelayCommand RemoveAllRecordsCommand => new RelayCommand(RemoveAllRecords, CanRemoveAllRecords);
        public RelayCommand ImportMeasurementsCommand => new RelayCommand(ImportMeasurements, CanImportMeasurements);
        public RelayCommand ExportMeasurementsCommand => new RelayCommand(ExportMeasurements, CanExportMeasurements);
        public RelayCommand RestoreMeasurementsCommand => new RelayCommand(RestoreMeasurements, CanRestoreMeasurements);


        public LatchSessionMeasurementsWindowViewModel(DeviceConfigModel model)
        {
            // Model must be assigned before the indexer is built, because InitPropertyIndexer
            // reads Model.GeneralSettings.
            Model = model ?? throw new ArgumentNullException(nameof(model));
            Indexer = InitPropertyIndexer();
            // The weak event manager with an empty property name delivers every property change on
            // Model, without Model holding this view model alive.
            PropertyChangedEventManager.AddHandler(
                  Model, OnModelPropertyChanged, string.Empty);
            CurrentSelectedRecords = new ObservableCollection<Item>();
            // Assigned last so that the Session setter subscribes to a session that already exists
            // at startup; later changes arrive through OnModelPropertyChanged.
            Session = Model.ActiveLatchDetectSession;
        }

        #region RemoveRecord

        public bool CanRemoveRecords()
            => CanRemoveRecords(false);

        public bool CanRemoveRecords(bool shouldThrow)
        {
            // The selection is checked before device support. With nothing selected, the first
            // message wins even on an unsupported device.
            if (!CurrentSelectedRecords.Any())
                return shouldThrow
                    ? throw new InvalidOperationException($"No records to remove.") : false;
            if (!DeviceSupported)
                return shouldThrow
                    ? throw new InvalidOperationException($"Latch detect settings not supported for device.") : false;
            return true;
        }

        public void RemoveRecords()
        {
            CanRemoveRecords(true);
            // Takes the selected items' records as a fixed array, so the comparison and the
            // removal both use the same snapshot.
            var records = CurrentSelectedRecords.Select(x => x.Record).ToArray();
            // Asks for confirmation only when the selection equals the manager's whole record set.
            // The comparison is a set comparison, so order and duplicates don't matter. Example:
            // records {A, B} with selection {B, A} shows the warning, while selection {A} is
            // removed without asking.
            if (Manager.Records.ToHashSet().SetEquals(records))
            {

                string userMessage = TranslationSource.Instance["A_LatchClearingMeasurementsWarning_255"];
                MessageBoxResult result = DXMessageBox.Show(userMessage, TranslationSource.Instance["A_LatchClearingMeasurementsDialogTitle_255"], MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel);
                // Cancel is also the dialog's default button, so choosing it, or accepting the
                // default, leaves every record in place.
                if (result.Equals(MessageBoxResult.Cancel))
                {
                    return;
                }
            }
            Manager.Records.Remove(records);
        }
        #endregion

        #region RemoveAllRecords
        /* Clears manager's records of all previously gathered device measurements regardless of if it is saved to the profile or not */
        public bool CanRemoveAllRecords()
            => CanRemoveAllRecords(false);

        public bool CanRemoveAllRecords(bool shouldThrow)
        {
            // Here device support is checked before the record count, because Manager.Records
            // would be read through a null Manager otherwise.
            if (!DeviceSupported)
                return shouldThrow
                    ? throw new InvalidOperationException($"Latch detect settings not supported for device.") : false;
            if (!Manager.Records.Any())
                return shouldThrow
                    ? throw new InvalidOperationException($"No records to remove.") : false;
            return true;
        }

        public void RemoveAllRecords()
        {
            CanRemoveAllRecords(true);
            Manager.Records.Clear();
        }
        #endregion

        #region AcknowledgeMeasurement

        public bool CanAcknowledgeMeasurement(LatchState latchInput)
            => CanAcknowledgeMeasurement(latchInput, false);

        public bool CanAcknowledgeMeasurement(LatchState latchInput, bool shouldThrow)
        {
            // Rules are checked in order: a session, then a pending measurement on it, then a
            // latch value that is a named LatchState member. An integer cast to LatchState outside
            // its members fails only the last rule.
            if (!SessionInProgress)
                return shouldThrow
                    ? throw new InvalidOperationException("A latch detect session must be active.") : false;
            if (!MeasurementNotAcknowledged)
                return shouldThrow
                    ? throw new InvalidOperationException("No measurement to acknowledge.") : false;
            if (!Enum.IsDefined(typeof(LatchState), latchInput))
                return shouldThrow
                    ? throw new ArgumentException($"{latchInput} is not defined in {nameof(LatchState)} enum.") : false;
            return true;
        }

        public void AcknowledgeMeasurement(LatchState latchInput)
        {
            CanAcknowledgeMeasurement(latchInput, true);
            // The session turns its pending measurement plus the user's latch state into a record,
            // which is added to the manager's records.
            var record = Session.GiveUserInput(latchInput);
            Manager.AddRecord(record);
        }
        #endregion

        #region DiscardMeasurement

        public bool CanDiscardMeasurement()
            => CanDiscardMeasurement(false);

        public bool CanDiscardMeasurement(bool shouldThrow)
        {
            // Same first two rules as acknowledging, without a latch value to check; the session
            // drops the pending measurement itself.
            if (!SessionInProgress)
                return shouldThrow
                    ? throw new InvalidOperationException("A latch detect session must be active.") : false;
            if (!MeasurementNotAcknowledged)
                return shouldThrow
                    ? throw new InvalidOperationException("No measurement to acknowledge.") : false;
            return true;
        }

        public void DiscardMeasurement()
        {
            CanDiscardMeasurement(true);
            Session.DiscardMeasurement();
        }
        #endregion

        #region ImportMeasurements

        public bool CanImportMeasurements()
            => CanImportMeasurements(false);

        public bool CanImportMeasurements(bool shouldThrow)
        {
            // Import needs device support and no running session, so imported records can't mix
            // with a session's live measurements.
            if (!DeviceSupported)
                return shouldThrow
                    ? throw new InvalidOperationException($"Latch detect settings not supported for device.") : false;
            if (SessionInProgress)
                return shouldThrow
                    ? throw new InvalidOperationException($"Can't import measurements during latch detection session.") : false;
            return true;
        }

        public void ImportMeasurements()
        {
            CanImportMeasurements(true);
            #region Get FilePath
            string dialogTitle = TranslationSource.Instance["A_LatchImportMeasurementsDialogTitle_255"];
            string filterMeas = TranslationSource.Instance["A_LatchMeasurementFileFilterText_255"];
            string filterCSV = TranslationSource.Instance["A_LatchCSVFileFilterText_255"];
            // The filter pairs each localized display name with a pattern, giving two choices:
            // measurement files (*.ezlsm) and CSV files (*.csv). Multiselect lets one run import
            // several files.
            var importDialog = new OpenFileDialog
            {
                Title = dialogTitle,
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = EXT_MEAS,
                Filter = $"{filterMeas}|*{EXT_MEAS}|{filterCSV}|*{EXT_CSV}",
                Multiselect = true,
                InitialDirectory = PATH_EXPORT
            };

            // ShowDialog returns a nullable bool, and only an explicit false (the user cancelled)
            // ends the method here.
            if (importDialog.ShowDialog() == false)
                return;
            #endregion
            #region Import
            if (!importDialog.FileNames.Any())
                return;
            // CanImportMeasurements has already rejected a null Manager, so this branch only shows
            // an error and imports nothing.
            if (Manager is null)
            {
                // this should be impossible
                string userMessage = TranslationSource.Instance["A_LatchImportDisconnected_255"];
                DXMessageBox.Show(userMessage, TranslationSource.Instance["A_LatchErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                string measurementsImportFailedMessage;
                MessageBoxResult updateResult;
                // Files are imported one at a time. An ArgumentException or FileFormatException
                // shows an error where OK moves on to the next file and Cancel stops. Files
                // already imported stay imported, and Cancel also skips the optimality check
                // below. Any other exception propagates to the caller.
                foreach (var filePath in importDialog.FileNames)
                {
                    try
                    {
                        Manager.ImportMeasurements(filePath);

                    }
                    catch (Exception ex) when (ex is ArgumentException || ex is FileFormatException)
                    {
                        measurementsImportFailedMessage = string.Format(TranslationSource.Instance["A_LatchImportFileFailed_255"], filePath);
                        updateResult = DXMessageBox.Show(measurementsImportFailedMessage, TranslationSource.Instance["A_LatchErrorDialogTitle_255"], MessageBoxButton.OKCancel, MessageBoxImage.Error, MessageBoxResult.OK);
                        if (updateResult.Equals(MessageBoxResult.Cancel))
                        {
                            return;
                        }
                    }
                }
                // After the loop, the manager's current settings are judged. Ideal passes
                // silently, Imperfect warns the user, and Invalid or an unlisted value throws.
                SuppressLatchStateMismatchWarning = false;
                switch (Manager.CurrentSettings.Optimality)
                {
                    case OptimalityCases.Ideal:
                        break;
                    case OptimalityCases.Imperfect:
                        string userMessageImperfect = TranslationSource.Instance["A_LatchImportRecordsImperfectResult_255"];
                        DXMessageBox.Show(userMessageImperfect, TranslationSource.Instance["A_LatchErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Warning);
                        break;
                    case OptimalityCases.Invalid:
                        throw new Exception($"Unexpected case: {OptimalityCases.Invalid}");
                    default:
                        throw new NotImplementedException($"Does not handle {Session.CurrentSettings.Optimality} case yet.");
                }
            }
            #endregion
        }
        #endregion

        #region ExportMeasurements

        public bool CanExportMeasurements()
            => CanExportMeasurements(false);

        public bool CanExportMeasurements(bool shouldThrow)
        {
            // Rules are checked in order: support first, so Manager is non-null for the record
            // count, then at least one record, then no running session.
            if (!DeviceSupported)
                return shouldThrow
                    ? throw new InvalidOperationException($"Latch detect settings not supported for device.") : false;
            if (!Manager.Records.Any())
                return shouldThrow
                    ? throw new InvalidOperationException($"No measurements to export.") : false;
            if (SessionInProgress)
                return shouldThrow
                    ? throw new InvalidOperationException($"Can't export measurements during latch detection session.") : false;
            return true;
        }

        public void ExportMeasurements()
        {
            CanExportMeasurements(true);
            #region Get Export Path name

            try
            {
                // A failure to create the export folder is only written to the console, and the
                // save dialog opens anyway.
                Directory.CreateDirectory(PATH_EXPORT);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"LatchSettingsViewModel: Couldn't create default export path!");
                Console.WriteLine(ex);
            }
            string dialogTitle = TranslationSource.Instance["A_LatchExportMeasurementsDialogTitle_255"];
            string filterMeas = TranslationSource.Instance["A_LatchMeasurementFileFilterText_255"];
            string filterCSV = TranslationSource.Instance["A_LatchCSVFileFilterText_255"];
            // OverwritePrompt asks before replacing an existing file, and AddExtension adds an
            // extension when the typed name has none.
            var exportDialog = new SaveFileDialog
            {
                Title = dialogTitle,
                CheckPathExists = true,
                DefaultExt = EXT_MEAS,
                AddExtension = true,
                Filter = $"{filterMeas}|*{EXT_MEAS}|{filterCSV}|*{EXT_CSV}",
                OverwritePrompt = true,
                InitialDirectory = PATH_EXPORT
            };

            if (exportDialog.ShowDialog() == false)
                return;
            #endregion
            #region Export
            if (string.IsNullOrEmpty(exportDialog.FileName))
                return;
            if (Manager is null)
            {
                // this should be impossible
                string userMessage = TranslationSource.Instance["A_LatchExportDisconnected_255"];
                DXMessageBox.Show(userMessage, TranslationSource.Instance["A_LatchErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                try
                {
                    // Only an ArgumentException from the export is reported to the user. After the
                    // report, the method returns without offering the success prompt.
                    Manager.ExportMeasurements(exportDialog.FileName);
                }
                catch (ArgumentException)
                {
                    var measurementsExportFailedMessage = string.Format(TranslationSource.Instance["A_LatchExportFileFailed_255"], exportDialog.FileName);
                    DXMessageBox.Show(measurementsExportFailedMessage, TranslationSource.Instance["A_LatchErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                try
                {
                    string exportSuccessMsg = TranslationSource.Instance["A_LatchExportMeasurementsSuccess_255"];
                    // No is the default answer. Yes starts the exported file's folder as a
                    // process, and any exception there, or from the prompt itself, shows a generic
                    // error instead of propagating.
                    var result = DXMessageBox.Show(exportSuccessMsg, TranslationSource.Instance["A_LatchSuccessDialogTitle_255"], MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
                    if (result == MessageBoxResult.Yes)
                        Process.Start(Path.GetDirectoryName(exportDialog.FileName));
                }
                catch
                {
                    string userMessage = TranslationSource.Instance["A_GenericErrorMessage_255"];
                    DXMessageBox.Show(userMessage, TranslationSource.Instance["A_LatchErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            #endregion
        }
        #endregion

        #region RestoreMeasurements
        public bool CanRestoreMeasurements()
            => CanRestoreMeasurements(false);

        public bool CanRestoreMeasurements(bool shouldThrow)
        {
            if (!DeviceSupported)
                return shouldThrow
                    ? throw new InvalidOperationException($"Latch detect settings not supported for device.") : false;
            // Restore depends on records reported in the device status, not on the manager's own
            // Records. It also needs device support and no running session.
            if (!Manager.Status.RecordReport.Any())
                return shouldThrow
                    ? throw new InvalidOperationException($"No measurements on device to restore.") : false;
            if (SessionInProgress)
                return shouldThrow
                    ? throw new InvalidOperationException($"Can't restore measurements during latch detection session.") : false;
            return true;
        }

        public void RestoreMeasurements()
        {
            CanRestoreMeasurements(true);
            Manager.RestoreMeasurements();
        }
        #endregion

        #region

        public void SaveToProfile()
        {

        }

        #endregion

        #region ClearRecords

        public bool CanClearManagerRecords()
            => CanClearManagerRecords(false);

        public bool CanClearManagerRecords(bool shouldThrow)
        {
            if (!DeviceSupported)
                return shouldThrow
                   ? throw new InvalidOperationException($"Latch detect settings not supported for device.") : false;
            if (!Manager.Records.Any())
                return shouldThrow
                    ? throw new InvalidOperationException($"No records to clear.") : false;

            return true;
        }

        public void ClearManagerRecords()
        {
            CanClearManagerRecords(true);
        }

        #endregion

        private async void StartLatchSettingsSession()
        {
            // The device name is read before awaiting, so the failure message names the device
            // that was being configured when the start began.
            string deviceName = Model.ConfiguringDevice.Name;
            // On success nothing happens here. Session changes only through the constructor and
            // OnModelPropertyChanged when the model reports ActiveLatchDetectSession.
            if (await Model.StartLatchSettingsSession())
            {
            }
            else
            {
                string userMessage = string.Format(TranslationSource.Instance["A_LatchSessionStartWirelessConnectionFailed_255"], deviceName);
                DXMessageBox.Show(userMessage, TranslationSource.Instance["A_LatchErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private bool CanEndLatchSettingsSession()
            => Model.CanEndLatchSettingsSession(true);

        private async void EndLatchSettingsSession()
        {
            string deviceName = Model.ConfiguringDevice.Name;
            // The warning flag is reset before the await, so it is false whether or not ending the
            // session succeeds.
            SuppressLatchStateMismatchWarning = false;
            var sessionRecords = Session.Records;
            if (await Model.EndLatchSettingsSession(true))
            {
            }
            else
            {
                string userMessage = string.Format(TranslationSource.Instance["A_LatchSessionFinishWiredConnectionFailed_255"], deviceName);
                DXMessageBox.Show(userMessage, TranslationSource.Instance["A_LatchErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        private async void LatchMeasReceived(object sender, LatchDetectReceivedEventArgs e)
        {

            // The pop-up work is queued on the application dispatcher, so the window is created on
            // the UI thread whichever thread raises the event.
            Application.Current.Dispatcher.InvokeAsync(() =>
             {
                 // Any pop-up still open is closed first, so only the newest measurement is shown.
                 if (currentMeasWindow != null)
                     currentMeasWindow.Close();
                 ShowBlurEffect = true;
                 var newWindow = new LatchMeasurementPopUpDialog();
                 // The pop-up's bindings resolve against this view model, including its
                 // acknowledge and discard commands.
                 newWindow.DataContext = this;
                 newWindow.Topmost = true;
                 currentMeasWindow = newWindow;
                 // ShowDialog blocks this callback until the user closes the pop-up, so the blur
                 // flag is cleared and the reference dropped only after that.
                 currentMeasWindow.ShowDialog();
                 ShowBlurEffect = false;
                currentMeasWindow = null;
             });
        }

        private void RefreshKnownDynamicSettingIsDisplayed()
        {
            foreach (KnownDynamicSetting setting in GetLatchSettings().OfType<KnownDynamicSetting>())
            {
                setting.IsDisplayedInUI = true;
            }

            IEnumerable<DeviceSetting> GetLatchSettings()
            {
                yield return null;
            }
        }

        private DynamicSettingIndexer InitPropertyIndexer()
        {
            // The indexer wraps the model's general settings. Its callback raises PropertyChanged
            // on this view model with the name the indexer passes in, so bindings through the
            // indexer refresh, then runs the displayed-flag refresh.
            var indexer = new DynamicSettingIndexer(Model?.GeneralSettings,
                 (callerName) =>
                 {
                     OnPropertyChanged(callerName);
                     RefreshKnownDynamicSettingIsDisplayed(); // invoke when new settings is loaded
                 });
            return indexer;
        }

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is registered on Model alone, so any other sender throws.
            if (!ReferenceEquals(sender, Model))
                throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));
            switch (e.PropertyName)
            {
                case nameof(Model.GeneralSettings):
                    // New general settings are loaded into the existing indexer instead of
                    // building a new one.
                    Indexer.SetCollection(Model.GeneralSettings);
                    break;
                case nameof(Model.ActiveLatchDetectSession):
                    // Routed through the Session setter, so the measurement handler moves to the
                    // new session or is removed when it becomes null.
                    Session = Model.ActiveLatchDetectSession;
                    break;
            }
        }

        #region Disposables
        public void Dispose()
        {
            // Assigning null through the setter unhooks LatchMeasReceived from the current
            // session.
            Session = null;
            Indexer?.Dispose();
        }
        #endregion
    }
} 
