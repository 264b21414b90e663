/*
 * Exposes a settings tab's dynamic settings as typed properties looked up by numeric key, through
 * the inherited Indexer and a second indexer over the factory settings. Most properties re-query
 * their indexer on every get. The uncertainty setting is instead cached in a field and refreshed
 * when a change is reported under its getter's name. When the settings manager changes, the
 * factory indexer is pointed at the new factory collection, and EnumerateAllSettings hands the
 * spring settings to the base class.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using System.Collections;
using System.Collections.Generic;

namespace MyPod.ViewModel.Tabs
{
    public class SpringTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Shares the change callback with the inherited Indexer and is rebound in
        /// OnSettingsChanged.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;

        /// <summary>
        /// Read from the factory indexer rather than Indexer; the as cast gives null if the stored
        /// setting has another type.
        /// </summary>
        public BooleanDynamicSetting LatchAnalysisModuleSetting =>
            _factoryIndexer[(DynamicSettingInfo.Key)1041, nameof(LatchAnalysisModuleSetting)] as BooleanDynamicSetting;

        public EnumerationDynamicSetting OperationModeSetting =>
            Indexer[(DynamicSettingInfo.Key)96, nameof(OperationModeSetting)] as EnumerationDynamicSetting;

        public BooleanDynamicSetting SpringModeEnabledSetting =>
            Indexer[(DynamicSettingInfo.Key)116, nameof(SpringModeEnabledSetting)] as BooleanDynamicSetting;

        public BooleanDynamicSetting SpringUpperToleranceEnabledSetting =>
            Indexer[(DynamicSettingInfo.Key)117, nameof(SpringUpperToleranceEnabledSetting)] as BooleanDynamicSetting;

        public UnitizedNumericDynamicSetting SpringUpperToleranceSetting =>
            Indexer[(DynamicSettingInfo.Key)118, nameof(SpringUpperToleranceSetting)] as UnitizedNumericDynamicSetting;

        public BooleanDynamicSetting SpringLowerToleranceEnabledSetting =>
            Indexer[(DynamicSettingInfo.Key)119, nameof(SpringLowerToleranceEnabledSetting)] as BooleanDynamicSetting;

        public UnitizedNumericDynamicSetting SpringLowerToleranceSetting =>
            Indexer[(DynamicSettingInfo.Key)120, nameof(SpringLowerToleranceSetting)] as UnitizedNumericDynamicSetting;

        /// <summary>
        /// Cached so that SetValue can raise a change notification when the instance is replaced.
        /// </summary>
        private UnitizedNumericDynamicSetting _springUncertainitySetting;
        public UnitizedNumericDynamicSetting SpringUncertainitySetting
        {
            get => _springUncertainitySetting;
            set => SetValue(ref _springUncertainitySetting, value);
        }
        /// <summary>
        /// Passes its own method name rather than a property name, which is what the switch in
        /// OnIndexerSettingChanged matches to refresh the cache.
        /// </summary>
        private UnitizedNumericDynamicSetting GetSpringUncertainitySetting() =>
            Indexer[(DynamicSettingInfo.Key)121, nameof(GetSpringUncertainitySetting)] as UnitizedNumericDynamicSetting;

        public BooleanDynamicSetting SpringUncertainityEnabledSetting =>
            Indexer[(DynamicSettingInfo.Key)122, nameof(SpringUncertainityEnabledSetting)] as BooleanDynamicSetting;

        public BooleanDynamicSetting SpringUnidirectionalEnabledSetting =>
            Indexer[(DynamicSettingInfo.Key)124, nameof(SpringUnidirectionalEnabledSetting)] as BooleanDynamicSetting;

        public SpringTabViewModel(MyPodApp model)
            : base(model)
        {
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            // Fills the cache once; later updates come only through OnIndexerSettingChanged.
            SpringUncertainitySetting = GetSpringUncertainitySetting();
        }

        protected override void OnIndexerSettingChanged(string callerName)
        {
            base.OnIndexerSettingChanged(callerName);
            switch (callerName)
            {
                // Re-queries key 121 and assigns through the setter, so listeners see the new
                // instance.
                case nameof(GetSpringUncertainitySetting): SpringUncertainitySetting = GetSpringUncertainitySetting(); break;
                // Every other name passed to the indexers is a property name, so it is raised as
                // is.
                default: OnPropertyChanged(callerName); break;
            }
        }

        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // The null-conditional covers a call made before the constructor body has assigned
            // _factoryIndexer.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// Yields the cached uncertainty instance; LatchAnalysisModuleSetting and
        /// OperationModeSetting are not included.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return SpringModeEnabledSetting;
            yield return SpringUpperToleranceEnabledSetting;
            yield return SpringUpperToleranceSetting;
            yield return SpringLowerToleranceEnabledSetting;
            yield return SpringLowerToleranceSetting;
            yield return SpringUncertainityEnabledSetting;
            yield return SpringUncertainitySetting;
            yield return SpringUnidirectionalEnabledSetting;
        }
    }
}
