using System.Collections.Generic;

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

        /// <summary>
        /// The uncertainty setting is fetched once here. Later replacements arrive through
        /// OnIndexerSettingChanged.
        /// </summary>
        public EnergyTabViewModel(MyPodApp model) : base(model)
        {
            UncertainitySetting = GetENUncertainitySetting();
        }
        #endregion

        #region Properties
        public EnumerationDynamicSetting OperationModeSetting => Indexer[Properties.DynamicSettingInfo.Keys.OperationModeSetting] as EnumerationDynamicSetting;

        public BooleanDynamicSetting EnergyModeEnabledSetting => Indexer[Properties.DynamicSettingInfo.Keys.EnergyModeEnabledSetting] as BooleanDynamicSetting;
        public BooleanDynamicSetting UncertainityEnabledSetting => Indexer[Properties.DynamicSettingInfo.Keys.UncertainityEnabledSetting] as BooleanDynamicSetting;

        /// <summary>
        /// Held in a field so a new instance from the indexer raises PropertyChanged through
        /// SetValue.
        /// </summary>
        UnitizedNumericDynamicSetting _uncertainitySetting;
        public UnitizedNumericDynamicSetting UncertainitySetting
        {
            get => _uncertainitySetting;
            set => SetValue(ref _uncertainitySetting, value);
        }

        public BooleanDynamicSetting UpperToleranceEnabledSetting => Indexer[Properties.DynamicSettingInfo.Keys.UpperToleranceEnabledSetting] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting UpperToleranceSetting => Indexer[Properties.DynamicSettingInfo.Keys.UpperToleranceSetting] as UnitizedNumericDynamicSetting;

        public BooleanDynamicSetting LowerToleranceEnabledSetting => Indexer[Properties.DynamicSettingInfo.Keys.LowerToleranceEnabledSetting] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting LowerToleranceSetting => Indexer[Properties.DynamicSettingInfo.Keys.LowerToleranceSetting] as UnitizedNumericDynamicSetting;

        public BooleanDynamicSetting GapModeEnabledSetting => Indexer[Properties.DynamicSettingInfo.Keys.GapModeEnabledSetting] as BooleanDynamicSetting;
        public UnitizedNumericDynamicSetting GapToleranceSetting => Indexer[Properties.DynamicSettingInfo.Keys.GapToleranceSetting] as UnitizedNumericDynamicSetting;
        public NumericDynamicSetting MultiGapCountSetting => Indexer[Properties.DynamicSettingInfo.Keys.MultiGapCountSetting] as NumericDynamicSetting;
        public UnitizedNumericDynamicSetting SelfClosingLimitSetting => Indexer[Properties.DynamicSettingInfo.Keys.SelfClosingLimitSetting] as UnitizedNumericDynamicSetting;

        /// <summary>
        /// OnIndexerSettingChanged matches on this method's name, so the name and the case label
        /// must stay in step.
        /// </summary>
        UnitizedNumericDynamicSetting GetENUncertainitySetting() => Indexer[Properties.DynamicSettingInfo.Keys.ENuncertainitySetting] as UnitizedNumericDynamicSetting;
        #endregion

        #region Overrides
        /// <summary>
        /// Base handling runs first. The uncertainty setting is then fetched again, and any other
        /// caller name is raised as a property change with the same name as the property.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            base.OnIndexerSettingChanged(callerName);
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
		/// Order of the settings handled by the energy tab.
		/// </summary>
		protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
		{
            yield return OperationModeSetting;
            yield return EnergyModeEnabledSetting;
            yield return UncertainityEnabledSetting;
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
