/*
 * Tracks one firmware installation through progress reports, turning each report into observable
 * Progress, Total, Percentage, Stage and Result values. The first report binds the installation to
 * the reporting device unless one was given at construction, and later reports from a different
 * device are rejected. Each report updates Result from the stage before the report and then
 * advances Stage, so a success or failure seen while writing sets the outcome, while later
 * reboot-phase reports only move the stage. A shared bindable helper raises the property changes
 * and also backs the PropertyChanged event.
 */
using System;
using System.ComponentModel;

using EZMetrology.MVVM;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models;

namespace MyPod.Model.Firmware
{
    public sealed class FirmwareInstallation : Progress<ProgressEventArgs>, INotifyPropertyChanged
    {
        private readonly BindableMember _bindable;


        /// <summary>
        /// Null means no report has arrived yet and no device was supplied to the constructor.
        /// </summary>
        private bool WaitingForFirstReport => Device is null;

        public EZSimpleDevice Device
        {
            get;
            private set;
        }

        public FirmwarePackage Firmware
        {
            get;
        }

        /// <summary>
        /// The progress so far towards <see cref="Total"/>.
        /// </summary>
        public ulong Progress
        {
            get => _progress;
            // Percentage depends on both counters, so each change also notifies Percentage.
            private set
            {
                if (_bindable.SetValue(ref _progress, value))
                {
                    _bindable.FirePropertyChanged(nameof(Percentage));
                }
            }
        }
        private ulong _progress;

        /// <summary>
        /// The total progress until the installation is complete.
        /// </summary>
        public ulong Total
        {
            get => _total;
            private set
            {
                if (_bindable.SetValue(ref _total, value))
                {
                    _bindable.FirePropertyChanged(nameof(Percentage));
                }
            }
        }
        private ulong _total;

        /// <summary>
        /// A fraction, not a percent: 50 of 200 gives 0.25. While Total is still zero before any
        /// report, the float division gives NaN or infinity rather than throwing.
        /// </summary>
        public float Percentage =>
            (float)Progress / Total;


        public InstallStage Stage
        {
            get => _stage;
            private set => _bindable.SetValue(ref _stage, value);
        }
        private InstallStage _stage;

        public InstallResult Result
        {
            get => _result;
            private set => _bindable.SetValue(ref _result, value);
        }
        private InstallResult _result;


        public enum InstallStage
        {
            NotStarted,
            Initializing,
            Installing,
            Installed,
            Rebooting,
            Finished,
            Aborted
        }

        public enum InstallResult
        {
            NoResultYet,
            Succeeded,
            Failed
        }


        public FirmwareInstallation(FirmwarePackage firmware, EZSimpleDevice device = null)
        { 
            _bindable = new BindableMember(this);
            Device = device;
            Firmware = firmware;
        }

        /// <summary>
        /// Subscriptions are forwarded to the bindable helper, which raises the notifications fired
        /// by the setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _bindable.PropertyChanged += value; }
            remove { _bindable.PropertyChanged -= value; }
        }

        /// <summary>
        /// Runs on the thread that calls Report; base.OnReport then posts the ProgressChanged
        /// callbacks to the context captured when this object was created.
        /// </summary>
        protected override void OnReport(ProgressEventArgs value)
        {
            if (value is null) { throw new ArgumentNullException(nameof(value), "Progress report not given. ProgressEventArgs is being improperly used!"); }

            // NOTE: received reports could technically be from a different device,
            // so continuing after this point without care could cause undefined behavior.
            // Just in case this happens, things like progress and such are not updated.
            if (WaitingForFirstReport)
            {
                Device = value.Device;
            }
            else if (Device != value.Device)
            {
                // Counters and stage are left untouched when this throws.
                throw new ArgumentException("Device does not match! Receiving progress reports from wrong device.", nameof(value));
            }

            Progress = value.Progress;
            Total = value.Total;

            // Result must be computed before Stage moves on, because it looks at the stage as it
            // was before this report: Installing plus Success yields Succeeded, and then Stage
            // becomes Installed.
            Result = GetInstallResult(Stage, Result, value.State);
            Stage = GetInstallStage(Stage, value.State);

            base.OnReport(value);
        }

        private static InstallStage GetInstallStage(InstallStage currentStage, ProgressEventArgs.ProgressState progressState)
        {
            switch (currentStage)
            {
                // Up to Installing, reports follow the write phase: Success ends at Installed,
                // Failed at Aborted, and any other state resets to NotStarted.
                case InstallStage v when v <= InstallStage.Installing:
                    switch (progressState)
                    {
                        case ProgressEventArgs.ProgressState.Initializing:
                            return InstallStage.Initializing;
                        case ProgressEventArgs.ProgressState.Writing:
                            return InstallStage.Installing;
                        case ProgressEventArgs.ProgressState.Success:
                            return InstallStage.Installed;
                        case ProgressEventArgs.ProgressState.Failed:
                            return InstallStage.Aborted;
                        default:
                            return InstallStage.NotStarted;
                    }

                // After installation, further Initializing or Writing reports mean Rebooting, and
                // Success or Failed mean Finished. Aborted lies outside both ranges, so a report
                // after an abort falls to the default and returns NotStarted.
                case InstallStage v when v >= InstallStage.Installed && v <= InstallStage.Finished:
                    switch (progressState)
                    {
                        case ProgressEventArgs.ProgressState.Initializing:
                        case ProgressEventArgs.ProgressState.Writing:
                            return InstallStage.Rebooting;

                        case ProgressEventArgs.ProgressState.Success:
                        case ProgressEventArgs.ProgressState.Failed:
                            return InstallStage.Finished;

                        default:
                            return InstallStage.Installed;
                    }

                default:
                    return InstallStage.NotStarted;
            }
        }

        /// <summary>
        /// Only reports arriving at or before the Installing stage can set the outcome; later ones,
        /// such as a reboot failure, keep the earlier result.
        /// </summary>
        private static InstallResult GetInstallResult(InstallStage currentStage, InstallResult currentResult, ProgressEventArgs.ProgressState progressState)
        {
            switch (currentStage)
            {
                case InstallStage v when v <= InstallStage.Installing:
                    switch (progressState)
                    {
                        case ProgressEventArgs.ProgressState.Success:
                            return InstallResult.Succeeded;
                        case ProgressEventArgs.ProgressState.Failed:
                            return InstallResult.Failed;

                        default:
                            return currentResult;
                    }

                default:
                    return currentResult;
            }
        }
    }
}
