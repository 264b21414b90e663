/*
 * Exposes the pressure tab's device settings as bindable properties, each read on demand from the
 * base Indexer or from a second indexer over the factory settings. Two settings, operation mode
 * and sample count, are instead held in fields and refreshed when an indexer reports a change
 * under their lookup names. Other reported names are forwarded as property-change notifications.
 * EnumerateAllSettings hands the base class the tab's editable settings in a fixed order.
 */
using MyPod.Model.DeviceSettings;
using System.Collections;
using System.Collections.Generic;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;


namespace MyPod.ViewModel.Tabs
{
    public class PressureTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Second indexer over Settings.FactorySettings, used only by NoiseRangeSetting. It reports
        /// changes to the same OnIndexerSettingChanged as the base indexer and is re-pointed in
        /// OnSettingsChanged when the settings manager changes.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;
        private EnumerationDynamicSetting _operationModeSetting;
        private NumericDynamicSetting _pressureSampleCountSetting;

        public EnumerationDynamicSetting OperationModeSetting
        {
            get => _operationModeSetting;
            set
            {
                // The cast to object makes this a reference comparison. Assigning the same setting
                // instance again raises no PropertyChanged, while a different instance with equal
                // content still does.
                if ((object)value == _operationModeSetting) return;
                _operationModeSetting = value;
                OnPropertyChanged(nameof(OperationModeSetting));
            }
        }

        /// <summary>
        /// Each computed property looks its setting up on every get. The nameof argument is the
        /// name the change callback later reports, so the default branch of OnIndexerSettingChanged
        /// raises PropertyChanged for exactly this property. The as cast yields null when the
        /// looked-up object is not of the expected type.
        /// </summary>
        public BooleanDynamicSetting? MaxUpperToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.PressureTolerance, nameof(MaxUpperToleranceEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting? MinUpperToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.PressureMinimumGageUpper, nameof(MinUpperToleranceEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting? AreaUpperToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.PressureMinimumAreaUpper, nameof(AreaUpperToleranceEnabledSetting)] as BooleanDynamicSetting;

        public BooleanDynamicSetting? MaxLowerToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.PressureToleranceLower, nameof(MaxLowerToleranceEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting? MinLowerToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.PressureMinimumGageLower, nameof(MinLowerToleranceEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting? AreaLowerToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.PressureMinimumAreaLower, nameof(AreaLowerToleranceEnabledSetting)] as BooleanDynamicSetting;

        /// <summary>
        /// This is the only pressure setting read from the factory collection rather than from the
        /// base Indexer.
        /// </summary>
        public UnitizedNumericDynamicSetting? NoiseRangeSetting => _factoryIndexer[DynamicSettingInfo.Key.PressureNoiseRangePercent, nameof(NoiseRangeSetting)] as UnitizedNumericDynamicSetting;

        public UnitizedNumericDynamicSetting? MaxUpperToleranceSetting => Indexer[DynamicSettingInfo.Key.PressureTolerancePercent, nameof(MaxUpperToleranceSetting)] as UnitizedNumericDynamicSetting;
        public UnitizedNumericDynamicSetting? MaxLowerToleranceSetting => Indexer[DynamicSettingInfo.Key.PressureTolerancePercentLower, nameof(MaxLowerToleranceSetting)] as UnitizedNumericDynamicSetting;
        public UnitizedNumericDynamicSetting? MinUpperToleranceSetting => Indexer[DynamicSettingInfo.Key.PressureMinimumGageToleranceUpper, nameof(MinUpperToleranceSetting)] as UnitizedNumericDynamicSetting;
        public UnitizedNumericDynamicSetting? MinLowerToleranceSetting => Indexer[DynamicSettingInfo.Key.PressureMinimumGageToleranceLower, nameof(MinLowerToleranceSetting)] as UnitizedNumericDynamicSetting;
        public UnitizedNumericDynamicSetting? AreaUpperToleranceSetting => Indexer[DynamicSettingInfo.Key.PressureMinimumAreaToleranceUpper, nameof(AreaUpperToleranceSetting)] as UnitizedNumericDynamicSetting;
        public UnitizedNumericDynamicSetting? AreaLowerToleranceSetting => Indexer[DynamicSettingInfo.Key.PressureMinimumAreaToleranceLower, nameof(AreaLowerToleranceSetting)] as UnitizedNumericDynamicSetting;

        public NumericDynamicSetting PressureSampleCountSetting
        {
            get => _pressureSampleCountSetting; 
            // Assignment goes through the base SetValue helper rather than the hand-written
            // reference check used by OperationModeSetting.
            set => SetValue(ref _pressureSampleCountSetting, value, false, nameof(PressureSampleCountSetting));
        }
        public EnumerationDynamicSetting? SamplesPerSecondSetting => Indexer[DynamicSettingInfo.Key.PressureSamplesPerSecond, nameof(SamplesPerSecondSetting)] as EnumerationDynamicSetting;
        public NumericDynamicSetting? SleepTimerSetting => Indexer[DynamicSettingInfo.Key.HeadSleepTimeMinutes, nameof(SleepTimerSetting)] as NumericDynamicSetting;
        public EnumerationDynamicSetting? TriggerMomentSetting => Indexer[DynamicSettingInfo.Key.PressureTriggerMoment, nameof(TriggerMomentSetting)] as EnumerationDynamicSetting;
        public EnumerationDynamicSetting? ValveStateSetting => Indexer[DynamicSettingInfo.Key.PressureValveState, nameof(ValveStateSetting)] as EnumerationDynamicSetting;
        public UnitizedNumericDynamicSetting? NormalizedPressureSetting => Indexer[DynamicSettingInfo.Key.PressureNormalization, nameof(NormalizedPressureSetting)] as UnitizedNumericDynamicSetting;

        /// <summary>
        /// These two private lookups pass their own method names. OnIndexerSettingChanged switches
        /// on those names to re-fetch the cached fields instead of only raising a notification.
        /// </summary>
        private EnumerationDynamicSetting? GetOperationModeSetting() => Indexer[DynamicSettingInfo.Key.OperationMode, nameof(GetOperationModeSetting)] as EnumerationDynamicSetting;
        private NumericDynamicSetting GetPressureSampleCountSetting() => Indexer[DynamicSettingInfo.Key.PressureSampleCount, nameof(GetPressureSampleCountSetting)] as NumericDynamicSetting;

        public PressureTabViewModel(MyPodApp model) : base(model)
        {
            // Settings may be null here, in which case the indexer is created over a null
            // collection.
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            // Fetches the two cached settings once at construction. After this they are replaced
            // through OnIndexerSettingChanged or by direct assignment.
            PressureSampleCountSetting = GetPressureSampleCountSetting();
            OperationModeSetting = GetOperationModeSetting();
        }
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // The null check covers any call that arrives before the constructor has assigned
            // _factoryIndexer. After that, the factory indexer follows the new manager's
            // FactorySettings.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                // Example: a change reported as GetOperationModeSetting re-reads the setting and
                // assigns it. The setter then raises PropertyChanged for OperationModeSetting only
                // if the instance differs.
                case nameof(GetOperationModeSetting):
                    OperationModeSetting = GetOperationModeSetting();
                    break;
                case nameof(GetPressureSampleCountSetting):
                    PressureSampleCountSetting = GetPressureSampleCountSetting();
                    break;
                default:
                    // Any other name belongs to one of the computed properties, so notifying it
                    // makes bindings call the getter and look the setting up again.
                    OnPropertyChanged(callerName);
                    break;
            }
        }
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // Yields seventeen settings in a fixed order, and an entry is null when its lookup's
            // cast fails. NoiseRangeSetting, OperationModeSetting and PressureSampleCountSetting
            // are not part of this sequence.
            yield return MaxUpperToleranceEnabledSetting;
            yield return MinUpperToleranceEnabledSetting;
            yield return AreaUpperToleranceEnabledSetting;
            yield return MaxLowerToleranceEnabledSetting;
            yield return MinLowerToleranceEnabledSetting;
            yield return AreaLowerToleranceEnabledSetting;
            yield return MaxUpperToleranceSetting;
            yield return MaxLowerToleranceSetting;
            yield return MinUpperToleranceSetting;
            yield return MinLowerToleranceSetting;
            yield return AreaUpperToleranceSetting;
            yield return AreaLowerToleranceSetting;
            yield return SamplesPerSecondSetting;
            yield return SleepTimerSetting;
            yield return TriggerMomentSetting;
            yield return ValveStateSetting;
            yield return NormalizedPressureSetting;
        }
    }
}
