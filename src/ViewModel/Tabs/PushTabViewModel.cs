/*
 * Exposes the push tab's device settings as bindable properties that are looked up on every read.
 * LatchAnalysisModuleSetting comes from a second indexer over the factory settings, and the rest
 * come from the base Indexer. Because nothing is cached, each change reported by the factory
 * indexer is forwarded straight to OnPropertyChanged. EnumerateAllSettings lists the push settings
 * in a fixed order.
 */
using MyPod.Model.DeviceSettings;
using System.Collections;
using System.Collections.Generic;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;


namespace MyPod.ViewModel.Tabs
{
    public class PushTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Backs only LatchAnalysisModuleSetting and is re-pointed in OnSettingsChanged when the
        /// settings manager is replaced.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;
        /// <summary>
        /// The nameof argument is the name reported back on change, which is also the property
        /// name, so forwarding it to OnPropertyChanged refreshes this binding. Each as cast yields
        /// null when the object is not of the expected type.
        /// </summary>
        public BooleanDynamicSetting? LatchAnalysisModuleSetting => _factoryIndexer[DynamicSettingInfo.Key.HeadAnalysisModuleLatching, nameof(LatchAnalysisModuleSetting)] as BooleanDynamicSetting;
        public EnumerationDynamicSetting? OperationModeSetting => Indexer[DynamicSettingInfo.Key.OperationMode, nameof(OperationModeSetting)] as EnumerationDynamicSetting;

        public BooleanDynamicSetting? PushModeEnabledSetting => Indexer[DynamicSettingInfo.Key.PushModeEnabled, nameof(PushModeEnabledSetting)] as BooleanDynamicSetting;
        public EnumerationDynamicSetting? PushModeSetting => Indexer[DynamicSettingInfo.Key.PushMode, nameof(PushModeSetting)] as EnumerationDynamicSetting;
        public BooleanDynamicSetting? PushUpperTolEnabledSetting => Indexer[DynamicSettingInfo.Key.PushUpperToleranceDisplay, nameof(PushUpperTolEnabledSetting)] as BooleanDynamicSetting;
        
        public BooleanDynamicSetting? PushUpperWarnEnabledSetting => Indexer[DynamicSettingInfo.Key.PushUpperWarningDisplay, nameof(PushUpperWarnEnabledSetting)] as BooleanDynamicSetting;
        public BooleanDynamicSetting? PushLowerTolEnabledSetting => Indexer[DynamicSettingInfo.Key.PushLowerToleranceDisplay, nameof(PushLowerTolEnabledSetting)] as BooleanDynamicSetting;
        
        public BooleanDynamicSetting? PushLowerWarnEnabledSetting => Indexer[DynamicSettingInfo.Key.PushLowerWarningDisplay, nameof(PushLowerWarnEnabledSetting)] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting? PushUpperTolSetting => Indexer[DynamicSettingInfo.Key.UpperToleranceLimit, nameof(PushUpperTolSetting)] as UnitizedNumericDynamicSetting;

        public UnitizedNumericDynamicSetting? PushLowerTolSetting => Indexer[DynamicSettingInfo.Key.LowerToleranceLimit, nameof(PushLowerTolSetting)] as UnitizedNumericDynamicSetting;
        
        public UnitizedNumericDynamicSetting? PushUpperWarningSetting => Indexer[DynamicSettingInfo.Key.UpperWarningLimit, nameof(PushUpperWarningSetting)] as UnitizedNumericDynamicSetting;
        public UnitizedNumericDynamicSetting? PushLowerWarningSetting => Indexer[DynamicSettingInfo.Key.LowerWarningLimit, nameof(PushLowerWarningSetting)] as UnitizedNumericDynamicSetting;
        public EnumerationDynamicSetting? PushMeasurementMetricSetting => Indexer[DynamicSettingInfo.Key.PushMeasurementMetric, nameof(PushMeasurementMetricSetting)] as EnumerationDynamicSetting;

        public NumericDynamicSetting? TriggerThresholdSetting => Indexer[DynamicSettingInfo.Key.PushTriggerThreshold, nameof(TriggerThresholdSetting)] as NumericDynamicSetting;

        public PushTabViewModel(MyPodApp model) : base(model)
        {
            // The callback forwards the reported name unchanged because every property here is
            // computed on get. Settings may be null, which gives an indexer over a null
            // collection.
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, callerName=> OnPropertyChanged(callerName));
        }
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // The null check covers calls that arrive before the constructor assigns the field.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // Yields eleven settings, and an entry can be null when its cast fails.
            // PushModeEnabledSetting, OperationModeSetting and LatchAnalysisModuleSetting are not
            // in this sequence.
            yield return PushModeSetting;
            yield return PushUpperTolEnabledSetting;
            yield return PushUpperWarnEnabledSetting;

            yield return PushLowerTolEnabledSetting;
            yield return PushLowerWarnEnabledSetting;

            yield return PushUpperTolSetting;
            yield return PushLowerTolSetting;
            yield return PushUpperWarningSetting;
            yield return PushLowerWarningSetting;
            yield return PushMeasurementMetricSetting;
            yield return TriggerThresholdSetting;
        }
    }
}
