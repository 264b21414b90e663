/*
 * Bundles the thirteen settings describing one CAN signal channel behind a single DeviceSetting
 * sequence: identifier, data length code, name, bit start and length, byte order, value type,
 * scale, offset, limits and units. The properties are plain slots filled from outside, and the
 * enumerator yields each one in declaration order, null included.
 */
using MyPod.Model.DeviceSettings;
using System.Collections;
using System.Collections.Generic;

namespace MyPod.ViewModel.Tabs
{
    public class CanPackChannelSettingsViewModel : IEnumerable<DeviceSetting>
    {
        public BooleanDynamicSetting EnabledSetting { get; set; }
        public ByteDynamicSetting CanIdSetting { get; set; }

        public NumericDynamicSetting DataLengthCodeSetting { get; set; }

        public CharacterLimitedDynamicSetting SignalNameSetting { get; set; }

        public NumericDynamicSetting BitStartSetting { get; set; }

        public NumericDynamicSetting BitLengthSetting { get; set; }

        public BooleanDynamicSetting IsLittleEndianSetting { get; set; }

        public EnumerationDynamicSetting ValueTypeSetting { get; set; }

        public NumericDynamicSetting ScaleSetting { get; set; }
        public NumericDynamicSetting OffsetSetting { get; set; }

        public NumericDynamicSetting MinimumSetting { get; set; }

        public NumericDynamicSetting MaximumSetting { get; set; }

        public CharacterLimitedDynamicSetting UnitsSetting { get; set; }

        /// <summary>
        /// Runs lazily, so a property replaced between enumerations is picked up by the next
        /// foreach.
        /// </summary>
        public IEnumerator<DeviceSetting> GetEnumerator()
        {
            yield return EnabledSetting;
            yield return CanIdSetting;
            yield return DataLengthCodeSetting;
            yield return SignalNameSetting;
            yield return BitStartSetting;
            yield return BitLengthSetting;
            yield return IsLittleEndianSetting;
            yield return ValueTypeSetting;
            yield return ScaleSetting;
            yield return OffsetSetting;
            yield return MinimumSetting;
            yield return MaximumSetting;
            yield return UnitsSetting;
        }

        /// <summary>
        /// The non-generic form delegates to the typed iterator, so both give the same sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
