/*
 * Backs a panel that lists latch detection records from the current latch detect manager's audit
 * and lets the user remove, clear, restore, import and export them. Records mirrors the manager's
 * audit and is replaced whenever the manager changes. Changes to the audit, to the selection list
 * and to the configuring device's busy and session state all lead to the commands re-querying
 * CanExecute. Import and export use file dialogs that open in an Exports folder beside the
 * application, pass the chosen paths to the manager and report argument or format failures in
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.MVVM;
using EZMetrology.UI.Windows;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using MyPod.Properties;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Panels
{
    public class LatchSamplePanelViewModel : LatchDetectStatusViewModelBase
    {
        /// <summary>
        /// Extensions used to build the dialog filters: the measurement format is the default and
        /// CSV is the second choice; DIR_EXPORT is the folder name appended to the application
        /// path.
        /// </summary>
        private const string EXT_MEAS = ".ezlsm", EXT_CSV = ".csv", DIR_EXPORT = "Exports";

        /// <summary>
        /// Computed once per process; both dialogs open here, and ExportRecords tries to create the
        /// folder first.
        /// </summary>
        private static readonly string PATH_EXPORT = Path.Combine(EZMetrology.Data.Settings.AppFullPath, DIR_EXPORT);

        /// <summary>
        /// The active <see cref="LatchDetectSession"/>.
        /// </summary>
        public LatchDetectSession? ActiveLatchDetectSession
        {
            // Read straight from the configuring device with no backing field, so its change
            // notification is raised by hand in OnConfiguringDeviceChanged.
            get => ConfiguringDevice.ActiveLatchDetectSession;
        }

        LatchDetectAudit _records;
        /// <summary>
        /// The <see cref="LatchDetectRecord"/> created during the last set of <see cref="LatchDetectSession"/> samples.
        /// </summary>
        public LatchDetectAudit Records
        {
            get => _records;
            // The name/handler pairs link changes on the audit to this view model: a new report is
            // copied into CurrentReport, and a change in Count re-queries the clear and export
            // commands, which are enabled only while Count > 0.
            private set => SetObservableValue
            (
                ref _records, value, this, nameof(Records),
                ("CurrentReport", vmdl =>
                {
                    vmdl.CurrentReport = vmdl.Records?.CurrentReport;
                }),
                (nameof(LatchDetectAudit.Count), vmdl =>
                {
                    // The null-conditional calls matter because the constructor assigns Records
                    // before any command is created.
                    vmdl.ClearRecordsCommand?.RaiseCanExecuteChanged(); 
                    vmdl.ExportRecordsCommand?.RaiseCanExecuteChanged();
                }),
                (string.Empty, vmdl =>
                {
                    vmdl.RemoveSelectedRecordsCommand?.RaiseCanExecuteChanged();
                })
            );
        }

        LatchDetectAudit.Report? _currentReport;
        public LatchDetectAudit.Report? CurrentReport
        {
            get => _currentReport;
            private set => SetValue(ref _currentReport, value, false);
        }

        /// <summary>
        /// Filled by the view's selection; the constructor re-queries the remove command on every
        /// change to this collection.
        /// </summary>
        public ObservableCollection<LatchDetectAudit.Report.Item> SelectedRecords { get; } = new();

        /// <summary>
        /// Removes <see cref="SelectedRecords"/> from <see cref="Records"/>.
        /// </summary>
        public RelayCommand RemoveSelectedRecordsCommand { get; }

        /// <summary>
        /// Clears all <see cref="Records"/>.
        /// </summary>
        public RelayCommand ClearRecordsCommand { get; }

        /// <summary>
        /// Restores the measurements of the current <see cref="LatchDetectManager"/>.
        /// </summary>
        public RelayCommand RestoreRecordsCommand { get; }

        /// <summary>
        /// Imports measurement files into the current 
        /// <see cref="LatchDetectAudit"/>.
        /// </summary>
        public RelayCommand ImportRecordsCommand { get; }

        /// <summary>
        /// Exports the current <see cref="Records"/> to a file.
        /// </summary>
        public RelayCommand ExportRecordsCommand { get; }

        public LatchSamplePanelViewModel(MyPodApp model) : base(model)
        {
            // Runs before the commands exist, which is why the Records setter's handlers use ?. on
            // them.
            Records = LatchDetectManager?.Records;

            // Enabled only when the device is not busy (a null device also counts as not ready),
            // at least one item is selected and an audit exists; the selected report items are
            // passed through SelectRecords to get the records to remove.
            RemoveSelectedRecordsCommand = new RelayCommand(() =>
                RemoveRecords(SelectedRecords.SelectRecords()),
                () => ConfiguringDevice?.IsBusy is false && SelectedRecords.Count > 0 &&
                    Records != null);

            // Passes the whole audit, so RemoveRecords sees a full match and asks for confirmation
            // first.
            ClearRecordsCommand = new RelayCommand(() => RemoveRecords(Records),
                () => ConfiguringDevice?.IsBusy is false && Records?.Count > 0);

            // Restore needs entries in the status's RecordReport and no active session; the
            // manager is dereferenced with ! because it is not part of the CanExecute test.
            RestoreRecordsCommand = new(() => LatchDetectManager!.RestoreMeasurements(),
                () => ConfiguringDevice?.IsBusy == false && LatchDetectStatus?.RecordReport.Count > 0
                    && ActiveLatchDetectSession == null);

            ImportRecordsCommand = new(() => ImportRecords(),
                () => ConfiguringDevice?.IsBusy is false && LatchDetectManager != null && ActiveLatchDetectSession == null);

            ExportRecordsCommand = new(() => ExportRecords(), () => ConfiguringDevice?.IsBusy is false &&
                Records?.Count > 0 && ActiveLatchDetectSession == null);

            // CollectionChangedEventManager subscribes through the WPF weak-event pattern, and the
            // remove command's CanExecute reads SelectedRecords.Count.
            CollectionChangedEventManager.AddHandler(SelectedRecords, (o, e) =>
                RemoveSelectedRecordsCommand.RaiseCanExecuteChanged());
        }

        /// <summary>
        /// All five commands check IsBusy, and restore, import and export also require that no
        /// session is active, so each kind of change re-queries only the commands that depend on
        /// it.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice? previous)
        {
            base.OnConfiguringDeviceChanged(previous);

            OnObservablePropertyChanged(previous, this, ConfiguringDevice, nameof(ConfiguringDevice),
                (nameof(ConfiguringDevice.IsBusy), vmdl =>
                {
                    vmdl.RemoveSelectedRecordsCommand?.RaiseCanExecuteChanged();
                    vmdl.ClearRecordsCommand?.RaiseCanExecuteChanged();
                    vmdl.RestoreRecordsCommand?.RaiseCanExecuteChanged();
                    vmdl.ImportRecordsCommand?.RaiseCanExecuteChanged();
                    vmdl.ExportRecordsCommand?.RaiseCanExecuteChanged();
                }),
                (nameof(ConfiguringDevice.ActiveLatchDetectSession), vmdl =>
                {
                    // ActiveLatchDetectSession has no setter of its own, so bindings learn of the
                    // new session only through this call.
                    vmdl.OnPropertyChanged(nameof(ActiveLatchDetectSession));
                    vmdl.RestoreRecordsCommand?.RaiseCanExecuteChanged();
                    vmdl.ImportRecordsCommand?.RaiseCanExecuteChanged();
                    vmdl.ExportRecordsCommand?.RaiseCanExecuteChanged();
                }));
        }

        protected override void OnLatchDetectManagerChanged(LatchDetectManager? previous)
        {
            base.OnLatchDetectManagerChanged(previous);

            // Switches the panel to the new manager's audit, or to null when the manager is gone,
            // which disables the commands that need Records.
            Records = LatchDetectManager?.Records;

            ImportRecordsCommand?.RaiseCanExecuteChanged();
        }

        protected override void OnLatchDetectStatusChanged(LatchDetectStatus? previous)
        {
            OnObservablePropertyChanged(previous, this, LatchDetectStatus, nameof(LatchDetectStatus),
                nameof(LatchDetectStatus.RecordReport), vmdl =>
                {
                    // Only the restore command reads RecordReport, so it is the only one
                    // re-queried here.
                    vmdl.RestoreRecordsCommand?.RaiseCanExecuteChanged();
                });
        }

        /// <summary>
        /// Removes the given <paramref name="records"/> from <see cref="Records"/>.
        /// </summary>
        public void RemoveRecords(IEnumerable<LatchDetectRecord> records)
        {
            // Prompt the user before clearing the entire audit.
            var prompt = strings.A_LatchClearingMeasurementsDialogTitle_255;
            var warning = strings.A_LatchClearingMeasurementsWarning_255;

            // Copying to an array takes a fixed snapshot of the input; this matters because
            // ClearRecordsCommand passes Records itself. A null argument throws instead of being
            // treated as empty.
            var recordsToRemove = records?.ToArray() ??
                throw new ArgumentNullException("recordsToRemove");

            if (Records is null)
                return;

            // A confirmation appears only when the removal would empty the audit. For example,
            // with three records in the audit, selecting all three prompts, while selecting two
            // removes them at once. SetEquals ignores order and duplicates.
            if (Records.ToHashSet().SetEquals(recordsToRemove))
            {
                if (MessageBoxResult.Cancel ==
                    EZMDialogView.Show(warning, prompt, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation))
                    return;
            }

            Records.Remove(recordsToRemove);
        }

        public void ImportRecords()
        {
            var importTitle = strings.A_LatchImportMeasurementsDialogTitle_255;
            var errorTitle = strings.A_LatchErrorDialogTitle_255;
            var measurementFilter = strings.A_LatchMeasurementFileFilterText_255;
            var csvFilter = strings.A_LatchCSVFileFilterText_255;
            var missingDisconnect = strings.A_LatchImportDisconnected_255;
            var missingMeasurements = strings.A_LatchImportFileFailed_255;
            var imperfectResult = strings.A_LatchImportRecordsImperfectResult_255;

            // Checked before any UI appears; the import command's CanExecute already requires a
            // manager.
            if (LatchDetectManager == null)
                throw new InvalidOperationException("Latch Detect Settings not supported for device.");

            var dialog = new OpenFileDialog
            {
                Title = importTitle,
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = EXT_MEAS,
                Filter = $"{measurementFilter}|*{EXT_MEAS}|{csvFilter}|*{EXT_CSV}",
                Multiselect = true,
                InitialDirectory = PATH_EXPORT,
            };

            // Closing or cancelling the dialog ends the import with nothing changed.
            if (!dialog.ShowDialog() ?? false)
                return;

            if (!dialog.FileNames.Any())
                return;

            // Checked again because the manager can go away while the modal dialog is open; the
            // user then gets a message instead of an exception.
            if(LatchDetectManager == null)
            {
                var missingDisconnect_ = missingDisconnect;

                EZMDialogView.Show(missingDisconnect_,
                    errorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Files are imported one by one. An ArgumentException or FileFormatException shows the
            // file name: OK moves on to the next file, while Cancel stops the remaining imports
            // and skips the optimality check below. Any other exception propagates.
            foreach (var file in dialog.FileNames)
            {
                try
                {
                    LatchDetectManager.ImportMeasurements(file);
                }
                catch (Exception ex) when (ex is ArgumentException or FileFormatException)
                {
                    var message = string.Format(missingMeasurements, file);

                    if (MessageBoxResult.Cancel ==
                        EZMDialogView.Show(message,
                            errorTitle, MessageBoxButton.OKCancel, MessageBoxImage.Error))
                        return;
                }
            }

            // Runs after all selected files were tried: Optimum is silent, Approximation warns
            // that the result is imperfect, Indeterminate throws, and any other value throws
            // NotImplementedException.
            switch (LatchDetectManager.CurrentSettings.Optimality)
            {
                case LatchDetectSettings.OptimalityCases.Optimum:
                { }
                break;

                case LatchDetectSettings.OptimalityCases.Approximation:
                {
                    var message = imperfectResult;
                    EZMDialogView.Show(message, errorTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                break;

                case LatchDetectSettings.OptimalityCases.Indeterminate:
                {
                    var unexpected = LatchDetectSettings.OptimalityCases.Indeterminate;

                    throw new Exception($"Unexpected case: {unexpected}");
                }

                default:
                    throw new NotImplementedException(
                        $"Does not handle {LatchDetectManager.CurrentSettings.Optimality} case yet.");
            }
        }

        public void ExportRecords()
        {
            var exportTitle = strings.A_LatchExportMeasurementsDialogTitle_255;
            var errorTitle = strings.A_LatchErrorDialogTitle_255;
            var successTitle = strings.A_LatchSuccessDialogTitle_255;
            var measurementFilter = strings.A_LatchMeasurementFileFilterText_255;
            var csvFilter = strings.A_LatchCSVFileFilterText_255;
            var missingDisconnect = strings.A_LatchExportDisconnected_255;
            var missingMeasurement = strings.A_LatchExportMeasurementsSuccess_255;
            var exportFileFailed = strings.A_LatchExportFileFailed_255;
            var exportFailed = strings.A_GenericErrorMessage_255;

            // Checked before any UI appears; the export command's CanExecute requires records but
            // does not test the manager.
            if (LatchDetectManager == null)
                throw new InvalidOperationException("Latch Detect Settings not supported for device.");

            // Default export directory
            try
            {
                // Creates the folder so the dialog's initial directory exists; a failure is only
                // written to the console and the dialog still opens.
                Directory.CreateDirectory(PATH_EXPORT);
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
            {
                Console.WriteLine("LatchSamplePanelViewModel: Couldn't create default export path!");
                Console.WriteLine(ex);
            }

            var dialog = new SaveFileDialog
            {
                Title = exportTitle,
                CheckPathExists = true,
                DefaultExt = EXT_MEAS,
                AddExtension = true,
                Filter = $"{measurementFilter}|*.ezlsm|{csvFilter}|*.csv",
                OverwritePrompt = true,
                InitialDirectory = PATH_EXPORT,
            };

            if (!dialog.ShowDialog() ?? false)
                return;

            if (string.IsNullOrEmpty(dialog.FileName))
                return;

            // Checked again because the manager can go away while the modal save dialog is open.
            if (LatchDetectManager == null)
            {
                var missingDisconnect_ = missingDisconnect;

                EZMDialogView.Show(missingDisconnect_,
                    errorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            try
            {
                // The manager handles the chosen path; only an ArgumentException is turned into a
                // message naming the file, and any other exception propagates.
                LatchDetectManager.ExportMeasurements(dialog.FileName);
            }
            catch (ArgumentException)
            {
                var message_ = string.Format(exportFileFailed, dialog.FileName);
                EZMDialogView.Show(message_,
                    errorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Reached only after a successful export. Yes opens the file's folder through the
            // shell; any failure here, whether from the message box or from starting the process,
            // shows the generic error even though the file is already written.
            try
            {
                var message_ = missingMeasurement;

                if (MessageBoxResult.Yes ==
                    EZMDialogView.Show(message_,
                        successTitle, MessageBoxButton.YesNo, MessageBoxImage.Question))
                    _ = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.GetDirectoryName(dialog.FileName)) { UseShellExecute = true });
            }
            catch
            {
                var message_ = exportFailed;

                EZMDialogView.Show(message_,
                    errorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
