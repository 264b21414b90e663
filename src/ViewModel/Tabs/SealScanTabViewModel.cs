/*
 * Exposes four seal-scan device settings as properties that are looked up on every read through
 * the base Indexer. EnumerateAllSettings lists the same four. The class adds no factory indexer
 * and overrides no change handling.
 */
using MyPod.Model.DeviceSettings;
using System.Collections;
using System.Collections.Generic;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;


namespace MyPod.ViewModel.Tabs
{
    public class SealScanTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Reads the DeviceOperatingMode key even though the property is named differently. The
        /// nameof argument, not the key, is the name reported on change.
        /// </summary>
        public EnumerationDynamicSetting? MeasurementObjectTypeSetting => Indexer[DynamicSettingInfo.Key.DeviceOperatingMode, nameof(MeasurementObjectTypeSetting)] as EnumerationDynamicSetting;
        public EnumerationDynamicSetting? LaserAveragingMethodSetting => Indexer[DynamicSettingInfo.Key.LaserAveragingMethod, nameof(LaserAveragingMethodSetting)] as EnumerationDynamicSetting;
        public EnumerationDynamicSetting? SealScanFrequencySetting => Indexer[DynamicSettingInfo.Key.SealScanFrequency, nameof(SealScanFrequencySetting)] as EnumerationDynamicSetting;
        public EnumerationDynamicSetting? MaxAllowedSpeedSetting => Indexer[DynamicSettingInfo.Key.MaxAllowedSpeed, nameof(MaxAllowedSpeedSetting)] as EnumerationDynamicSetting;

        public SealScanTabViewModel(MyPodApp model) : base(model)
        {
        }
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // Yields the four properties in declaration order, and an entry is null when its cast
            // fails.
            yield return MeasurementObjectTypeSetting;
            yield return LaserAveragingMethodSetting;
            yield return SealScanFrequencySetting;
            yield return MaxAllowedSpeedSetting;
        }
    }
}
