/*
 * Tracks one firmware installation by serving as the progress sink that device reports go to,
 * turning each ProgressEventArgs into bindable Progress, Total, Stage and Result values. OnReport
 * binds to the first reporting device when none was given, rejects reports from any other device,
 * updates the counters, and then derives Result and Stage from the stage the report arrived in.
 * The class's base is Progress<T>, so change notifications come from a composed BindableMember
 * rather than a base class. Property changes are raised on the reporting thread, while Progress<T>
 * posts its ProgressChanged event to the context captured at construction.
 */
using CalvoMex.EZAnything;
using CalvoMex.EZAnything.Data.Models;
using CalvoMex.MVVM;
using System;
using System.ComponentModel;

namespace MyPod.Model
{
    public sealed class FirmwareInstallation : Progress<ProgressEventArgs>, INotifyPropertyChanged
    {
        private readonly BindableMember _bindable;

        /// <summary>
        /// If a device was passed to the constructor, this is already false, and the very first
        /// report must come from that device.
        /// </summary>
        private bool WaitingForFirstReport => Device == null;

        public EZSimpleDevice Device { get; private set; }
        public Firmware Firmware { get; }

        private ulong _progress;
        /// <summary>
        /// Percentage is derived from this value, so a real change also raises a change
        /// notification for Percentage.
        /// </summary>
        public ulong Progress
        {
            get => _progress;
            private set
            {
                if (_bindable.SetValue(ref _progress, value))
                {
                    _bindable.FirePropertyChanged(nameof(Percentage));
                }
            }
        }

        private ulong _total;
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

        /// <summary>
        /// A fraction rather than a percent: Progress 50 with Total 200 gives 0.25.
        /// </summary>
        public float Percentage => (float)Progress / Total;

        /// <summary>
        /// Stages before Installed describe the image transfer; once Installed is reached, later
        /// reports are treated as the reboot phase.
        /// </summary>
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

        private InstallStage _stage;
        public InstallStage Stage
        {
            get => _stage;
            private set => _bindable.SetValue(ref _stage, value);
        }

        public enum InstallResult
        {
            NoResultYet,
            Succeeded,
            Failed
        }

        private InstallResult _result;
        public InstallResult Result
        {
            get => _result;
            private set => _bindable.SetValue(ref _result, value);
        }

        public FirmwareInstallation(Firmware firmware, EZSimpleDevice device = null)
        {
            _bindable = new BindableMember(this);

            Device = device;
            Firmware = firmware;
        }

        /// <summary>
        /// Subscriptions are forwarded to the BindableMember, which raises the notifications for
        /// every property setter here.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add => ((INotifyPropertyChanged)_bindable).PropertyChanged += value;
            remove => ((INotifyPropertyChanged)_bindable).PropertyChanged -= value;
        }

        protected override void OnReport(ProgressEventArgs value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value), "Progress report not given. ProgressEventArgs is being improperly used!");

            if (WaitingForFirstReport)
            {
                Device = value.Device;
            }
            else if (Device != value.Device)
            {
                throw new ArgumentException("Device does not match! Receiving progress reports from wrong device.", nameof(value));
            }

            Progress = value.Progress;
            Total = value.Total;

            // Result must be computed before Stage changes, because it looks at the stage the
            // report arrived in; for example, in Installing a Success report sets Result to
            // Succeeded and only then moves Stage to Installed, whereas the reverse order would
            // leave NoResultYet.
            Result = GetInstallResult(Stage, Result, value.State);
            Stage = GetInstallStage(Stage, value.State);

            // ProgressChanged subscribers therefore see the properties already updated for this
            // report.
            base.OnReport(value);
        }

        private static InstallStage GetInstallStage(InstallStage currentStage, ProgressEventArgs.ProgressState progressState)
        {
            switch (currentStage)
            {
                case InstallStage.NotStarted:
                case InstallStage.Initializing:
                case InstallStage.Installing:
                    switch (progressState)
                    {
                        case ProgressEventArgs.ProgressState.Initiating: return InstallStage.Initializing;
                        case ProgressEventArgs.ProgressState.Progress: return InstallStage.Installing;
                        case ProgressEventArgs.ProgressState.Success: return InstallStage.Installed;
                        case ProgressEventArgs.ProgressState.Failed: return InstallStage.Aborted;
                        // Unrecognized states during the transfer phase reset the stage to
                        // NotStarted.
                        default: return InstallStage.NotStarted;
                    }
                case InstallStage.Installed:
                case InstallStage.Rebooting:
                case InstallStage.Finished:
                    // After installation, Initiating and Progress mean rebooting, and both Success
                    // and Failed end in Finished, so a failed reboot report never alters the
                    // install outcome.
                    switch (progressState)
                    {
                        case ProgressEventArgs.ProgressState.Initiating: return InstallStage.Rebooting;
                        case ProgressEventArgs.ProgressState.Progress: return InstallStage.Rebooting;
                        case ProgressEventArgs.ProgressState.Success: return InstallStage.Finished;
                        case ProgressEventArgs.ProgressState.Failed: return InstallStage.Finished;
                        default: return InstallStage.Installed;
                    }
                case InstallStage.Aborted:
                default:
                    break;
            }

            return InstallStage.NotStarted;
        }

        /// <summary>
        /// Only Success or Failed reports that arrive before Installed set the outcome; every other
        /// combination returns currentResult unchanged, so a Succeeded result survives later reboot
        /// reports.
        /// </summary>
        private static InstallResult GetInstallResult(InstallStage currentStage, InstallResult currentResult, ProgressEventArgs.ProgressState progressState)
        {
            switch (currentStage)
            {
                case InstallStage.NotStarted:
                case InstallStage.Initializing:
                case InstallStage.Installing:
                    switch (progressState)
                    {
                        case ProgressEventArgs.ProgressState.Success: return InstallResult.Succeeded;
                        case ProgressEventArgs.ProgressState.Failed: return InstallResult.Failed;
                        default: return currentResult;
                    }
                case InstallStage.Installed:
                case InstallStage.Rebooting:
                case InstallStage.Finished:
                case InstallStage.Aborted:
                default:
                    break;
            }

            return currentResult;
        }
    }
}
