/*
 * Mirrors the current latch detect manager's audit and exposes the pass/fail flags and average gap
 * speed of its current report as plain properties for a status panel. Setting Records copies the
 * audit's current report into CurrentReport. Setting CurrentReport raises change notifications for
 * all nine derived properties, because those have no setters of their own. With no manager or no
 * report, every flag reads false and the speed reads 0.
 */
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.MVVM;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Panels
{
    public class LatchStatusPanelViewModel : LatchDetectManagerViewModelBase
    {
        LatchDetectAudit _records;
        public LatchDetectAudit Records
        {
            get => _records;
            // Watches the audit's CurrentReport property and copies it into this view model
            // whenever the audit reports a change or is replaced.
            private set => SetObservableValue(ref _records, value, this, nameof(CurrentReport), vmdl =>
                vmdl.CurrentReport = vmdl.Records?.CurrentReport);
        }

        LatchDetectAudit.Report? _currentReport;
        public LatchDetectAudit.Report? CurrentReport
        {
            get => _currentReport;

            // The derived properties below only read CurrentReport, so each must be announced here
            // or bindings would keep showing values from the previous report.
            private set => SetValue(ref _currentReport, value, this, (vmdl, prev, curr) =>
            {
                vmdl.OnPropertyChanged(nameof(EnoughLatched));
                vmdl.OnPropertyChanged(nameof(EnoughNotLatched));
                vmdl.OnPropertyChanged(nameof(EnoughLatchedWithinGapTolerance));
                vmdl.OnPropertyChanged(nameof(EnoughNotLatchedWithinGapTolerance));
                vmdl.OnPropertyChanged(nameof(EnoughLatchedOutsideGapTolerance));
                vmdl.OnPropertyChanged(nameof(EnoughNotLatchedOutsideGapTolerance));
                vmdl.OnPropertyChanged(nameof(EnoughClosingSpeedRange));
                vmdl.OnPropertyChanged(nameof(AllLatchStateMatches));
                vmdl.OnPropertyChanged(nameof(GapAverageSpeed));
            }, false);
        }

        /// <summary>
        /// Each flag falls back to false when there is no report, so a missing report shows as not
        /// met.
        /// </summary>
        public bool EnoughLatched => CurrentReport?.EnoughLatched ?? false;

        public bool EnoughNotLatched => CurrentReport?.EnoughNotLatched ?? false;
        
        public bool EnoughLatchedWithinGapTolerance => CurrentReport?.EnoughLatchedWithinGapTolerance ?? false;
        
        public bool EnoughNotLatchedWithinGapTolerance => CurrentReport?.EnoughNotLatchedWithinGapTolerance ?? false;
        
        public bool EnoughLatchedOutsideGapTolerance => CurrentReport?.EnoughLatchedOutsideGapTolerance ?? false;
        
        public bool EnoughNotLatchedOutsideGapTolerance => CurrentReport?.EnoughNotLatchedOutsideGapTolerance ?? false;
        
        public bool EnoughClosingSpeedRange => CurrentReport?.EnoughClosingSpeedRange ?? false;

        public bool AllLatchStateMatches => CurrentReport?.AllLatchStateMatches ?? false;

        /// <summary>
        /// Math.Round with no mode rounds to the nearest whole number and sends halves to the even
        /// neighbour: 2.5 gives 2, 3.5 gives 4 and 2.6 gives 3. A null report gives 0.
        /// </summary>
        public double GapAverageSpeed => System.Math.Round(CurrentReport?.GapAverageSpeed ?? default(float));

        public LatchStatusPanelViewModel(MyPodApp model) : base(model)
        {
            Records = LatchDetectManager?.Records;
        }

        /// <summary>
        /// Replacing Records also refreshes CurrentReport and, through it, every derived flag.
        /// </summary>
        protected override void OnLatchDetectManagerChanged(LatchDetectManager? previous)
        {
            Records = LatchDetectManager?.Records;
        }
    }
}
