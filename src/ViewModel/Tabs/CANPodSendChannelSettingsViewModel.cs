/*
 * Groups the eight settings of one CAN send channel so callers can treat them as one DeviceSetting
 * sequence. The enumerator yields every property in a fixed order, including null for any that was
 * never assigned.
 */
using MyPod.Model.DeviceSettings;
using System.Collections;
using System.Collections.Generic;

namespace MyPod.ViewModel.Tabs
{
    public class CANPodSendChannelSettingsViewModel : IEnumerable<DeviceSetting>
    {
        public BooleanDynamicSetting EnabledSetting { get; set; }

        public ByteDynamicSetting IdSetting { get; set; }

        public ByteDynamicSetting BytesSetting { get; set; }

        public EnumerationDynamicSetting FrequencySetting { get; set; }

        public ByteDynamicSetting ResponseServiceIdSetting { get; set; }

        public ByteDynamicSetting DataIdSetting { get; set; }

        public MultiDimensionArrayDynamicSetting TextTableDataTypeSetting { get; set; }
        public BooleanDynamicSetting TextTableModeEnabledSetting { get; set; }

        /// <summary>
        /// The iterator runs lazily, so each enumeration reads the properties' current values.
        /// </summary>
        public IEnumerator<DeviceSetting> GetEnumerator()
        {
            yield return EnabledSetting;
            yield return IdSetting;
            yield return BytesSetting;
            yield return FrequencySetting;
            yield return ResponseServiceIdSetting;
            yield return DataIdSetting;
            yield return TextTableDataTypeSetting;
            yield return TextTableModeEnabledSetting;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
