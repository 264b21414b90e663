/*
 * Exposes the energy-measurement settings of the current device as typed dynamic settings for
 * binding. Each property looks its setting up by key in the base Indexer on every read, except the
 * uncertainty setting. That one is held in a field and replaced when the indexer reports a change
 * under its getter's name. There is no factory indexer here, so every setting comes from the
 * collection behind Indexer. EnumerateAllSettings yields every setting the tab exposes, in display
 * order.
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
    /// The view model for the Energy tab in Settings.
    /// </summary>
    public class EnergyTabViewModel : GeneralSettingsViewModelBase
    {
        #region Constructors

        public EnergyTabViewModel(MyPodApp model) : base(model)
        {
            // Seeds the cached uncertainty setting. Later replacements come through the switch in
            // OnIndexerSettingChanged.
            UncertainitySetting = GetENUncertainitySetting();
        }
        #endregion

        #region Properties
        public EnumerationDynamicSetting OperationModeSetting => Indexer[DynamicSettingInfo.Key.OperationMode] as EnumerationDynamicSetting;

        public BooleanDynamicSetting EnergyModeEnabledSetting => Indexer[DynamicSettingInfo.Key.EnergyModeEnabled_Any_0000] as BooleanDynamicSetting;
        public BooleanDynamicSetting UncertainityEnabledSetting => Indexer[DynamicSettingInfo.Key.EnergyUncertainityEnabled_EnergyPod_0010] as BooleanDynamicSetting;

        UnitizedNumericDynamicSetting _uncertainitySetting;
        /// <summary>
        /// Held in a field so SetValue can raise a change notification when the indexer supplies a
        /// different instance. The properties around it are recomputed on each read instead.
        /// </summary>
        public UnitizedNumericDynamicSetting UncertainitySetting
        {
            get => _uncertainitySetting;
            set => SetValue(ref _uncertainitySetting, value);
        }

        public BooleanDynamicSetting UpperToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.EnergyUpperToleranceEnabled_EnergyPod_0030] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting UpperToleranceSetting => Indexer[DynamicSettingInfo.Key.EnergyUpperTolerance_EnergyPod_0030] as UnitizedNumericDynamicSetting;

        public BooleanDynamicSetting LowerToleranceEnabledSetting => Indexer[DynamicSettingInfo.Key.EnergyLowerToleranceEnabled_EnergyPod_0030] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting LowerToleranceSetting => Indexer[DynamicSettingInfo.Key.EnergyLowerTolerance_EnergyPod_0030] as UnitizedNumericDynamicSetting;

        public BooleanDynamicSetting GapModeEnabledSetting => Indexer[DynamicSettingInfo.Key.GAP_MODE_ENABLED] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting GapToleranceSetting => Indexer[DynamicSettingInfo.Key.ENGapTolerance_EnergyPod_0030] as UnitizedNumericDynamicSetting;
        public NumericDynamicSetting MultiGapCountSetting => Indexer[DynamicSettingInfo.Key.MULTI_GAP_COUNT] as NumericDynamicSetting;
        public UnitizedNumericDynamicSetting SelfClosingLimitSetting => Indexer[DynamicSettingInfo.Key.EnergySelfClosingLimit_EnergyPod_0030] as UnitizedNumericDynamicSetting;

        /// <summary>
        /// Its method name serves as the key that OnIndexerSettingChanged matches to refresh
        /// UncertainitySetting.
        /// </summary>
        UnitizedNumericDynamicSetting GetENUncertainitySetting() => Indexer[DynamicSettingInfo.Key.EnergyUncertainity_EnergyPod_0020] as UnitizedNumericDynamicSetting;
        #endregion

        #region Overrides
        protected override void OnIndexerSettingChanged(string callerName)
        {
            base.OnIndexerSettingChanged(callerName);
            // Runs after the base handler. A name matching the getter re-reads and replaces the
            // cached setting; any other name is raised as a property change on this view model.
            switch (callerName)
            {
                case nameof(GetENUncertainitySetting):
                    UncertainitySetting = GetENUncertainitySetting();
                    break;
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }
		/// <summary>
		/// Unlike the door-angle tab, this list includes OperationModeSetting and every other
		/// setting the tab exposes.
		/// </summary>
		protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
		{
            yield return OperationModeSetting;
            yield return EnergyModeEnabledSetting;
            yield return UncertainityEnabledSetting;
            yield return UncertainitySetting;
            yield return UpperToleranceEnabledSetting;
            yield return UpperToleranceSetting;
            yield return LowerToleranceEnabledSetting;
            yield return LowerToleranceSetting;
            yield return GapModeEnabledSetting;
            yield return GapToleranceSetting;
            yield return MultiGapCountSetting;
            yield return SelfClosingLimitSetting;
        }
        #endregion

    }
}
