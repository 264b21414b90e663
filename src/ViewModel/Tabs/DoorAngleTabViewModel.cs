/*
 * Exposes the door-angle settings of the current device as typed dynamic settings for binding.
 * Most properties look their setting up by key on every read, through the base Indexer or through
 * a second indexer over the factory settings. Only the uncertainty setting is cached in a field,
 * and it is replaced when a change arrives under its getter's name.
 */
using System.Collections.Generic;

using EZMetrology.EZAnything.Data.DynamicSettings;

using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Properties;

using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Tabs
{
    /// <summary>
    /// The view model for the DoorAngle tab in Settings.
    /// </summary>
    public class DoorAngleTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Second indexer over FactorySettings, separate from the base Indexer. It reports changes
        /// to the same OnIndexerSettingChanged, so names from both indexers reach one switch.
        /// </summary>
        readonly DynamicSettingIndexer _factoryIndexer;
        #region Constructors

        public DoorAngleTabViewModel(MyPodApp model) : base(model)
        {
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            // Seeds the cached field. From here on, the switch in OnIndexerSettingChanged
            // refreshes it.
            DAUncertainitySetting = GetDAUncertainitySetting();
        }
        #endregion

        #region Properties

        public EnumerationDynamicSetting OperationModeSetting => Indexer[DynamicSettingInfo.Key.OperationMode] as EnumerationDynamicSetting;
        /// <summary>
        /// Read through the factory indexer, so the module flags come from FactorySettings rather
        /// than from the collection behind Indexer.
        /// </summary>
        public BooleanDynamicSetting DoorAngleModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.DoorAngleModuleEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TrajectoryModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.TRAJECTORY_MODULE_ENABLED] as BooleanDynamicSetting;
        public BooleanDynamicSetting DoorAngleModeEnabledSetting => Indexer[DynamicSettingInfo.Key.DoorAngleModeEnabled] as BooleanDynamicSetting;

        public BooleanDynamicSetting DAUpperToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.DoorAngleUpperToleranceEnabled] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting DAUpperToleranceSetting => Indexer[DynamicSettingInfo.Key.DoorAngleUpperTolerance] as UnitizedNumericDynamicSetting;

        public BooleanDynamicSetting DALowerToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.DoorAngleLowerToleranceEnabled] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting DALowerToleranceSetting => Indexer[DynamicSettingInfo.Key.DoorAngleLowerTolerance] as UnitizedNumericDynamicSetting;

        public BooleanDynamicSetting DAUncertainityEnabledSetting => Indexer[DynamicSettingInfo.Key.DoorAngleUncertainityEnabled] as BooleanDynamicSetting;
        UnitizedNumericDynamicSetting _doorAngleUncertaintySetting;
        /// <summary>
        /// Cached rather than looked up on each read. It is set through SetValue so bindings see
        /// the swap when the instance is replaced.
        /// </summary>
        public UnitizedNumericDynamicSetting DAUncertainitySetting
        {
            get => _doorAngleUncertaintySetting;
            set => SetValue(ref _doorAngleUncertaintySetting, value);
        }
        UnitizedNumericDynamicSetting GetDAUncertainitySetting() => Indexer[DynamicSettingInfo.Key.DoorAngleUncertainity] as UnitizedNumericDynamicSetting;

        
        #endregion
        #region Overrides

        protected override void OnIndexerSettingChanged(string callerName)
        {
            base.OnIndexerSettingChanged(callerName);
            // A callerName equal to the getter's method name re-reads and replaces the cached
            // setting. Any other name is raised as a property change on this view model as is.
            switch (callerName)
            {
                case nameof(GetDAUncertainitySetting):
                    DAUncertainitySetting = GetDAUncertainitySetting();
                    break;
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // Rebinds the factory indexer to the new manager's FactorySettings, or to null when
            // Settings is null.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }
        /// <summary>
        /// Yields only the settings this tab edits; OperationModeSetting and the two factory module
        /// flags are left out.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return DoorAngleModeEnabledSetting;
            yield return DAUpperToleranceEnabledSetting;
            yield return DAUpperToleranceSetting;
            yield return DALowerToleranceEnabledSetting;
            yield return DALowerToleranceSetting;
            yield return DAUncertainityEnabledSetting;
            yield return DAUncertainitySetting;
        }
        #endregion
    }
}
