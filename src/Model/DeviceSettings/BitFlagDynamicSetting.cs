/*
 * Presents a flags enumeration setting as a list of checkable items, one for each entry in the
 * setting info's localized name table. Each BitFlagEnumerationValue reads and writes its own bit
 * directly through the owning setting's Value, so IsChecked is recomputed from that value on every
 * read. Items subscribe to the private ItemsValueChanged event, which OnValueChanged raises, so
 * every item re-reads its state after any value change. On a localization update the event is
 * cleared and the list is rebuilt.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;

using MyPod.Extensions;
using MyPod.Model.DeviceSettings.SettingInfos;

using System;
using System.Collections;
using System.Collections.Generic;

using static MyPod.Model.DeviceSettings.BitFlagDynamicSetting.BitFlagEnumerationValue;

namespace MyPod.Model.DeviceSettings
{
    public class BitFlagDynamicSetting : KnownDynamicSetting
    {
        /// <summary>
        /// Strongly typed access to the setting info.
        /// </summary>
        public new BitFlagDynamicSettingInfo Info => (BitFlagDynamicSettingInfo)base.Info;

        /// <summary>
        /// Gets the values of the setting's enumeration.
        /// </summary>
        public IEnumerable EnumValues => Enum.GetValues(Info.Enumeration);

        /// <summary>
        /// Rebuilt by each constructor and by UpdateLocalization; bindings see the new list through
        /// the notification raised there.
        /// </summary>
        public List<BitFlagEnumerationValue> LocalizedEnumList { get; set; }

        /// <summary>
        /// One flag of the owning setting with its translated display name; equality and hashing
        /// use only the flag value, so two items for the same flag compare equal.
        /// </summary>
        public class BitFlagEnumerationValue : BindableBase, IEquatable<BitFlagEnumerationValue>
        {
            private bool _isChecked;

            private readonly BitFlagDynamicSetting BackingSetting;

            public Enum Value { get; }

            public string LocalizedName { get; }

            public bool IsChecked
            {
                get
                {
                    // Converts the stored value to the setting's enumeration type so HasFlag can
                    // test this item's bit; with a stored 5, the item for 4 reads as checked.
                    Enum val = (Enum)Enum.ToObject(this.BackingSetting.Info.Enumeration, this.BackingSetting.Value);
                    return val.HasFlag(this.Value);
                }
                set
                {
                    SetValue(ref _isChecked, value);
                    // Works on the raw integer of the whole setting so that other bits are kept:
                    // with a stored 5, checking item 2 gives 5 | 2 = 7, and unchecking item 4
                    // gives 5 & ~4 = 1.
                    var bitFlag = Convert.ToInt64(BackingSetting.Value);

                    if (value)
                        bitFlag |= Convert.ToInt64(this.Value);
                    else
                        bitFlag &= ~Convert.ToInt64(this.Value);

                    // The combined integer is converted back into the setting's enumeration type
                    // before it is stored on the owning setting.
                    Enum val = (Enum)Enum.ToObject(this.BackingSetting.Info.Enumeration, bitFlag);
                    this.BackingSetting.Value = val;
                }
            }
            public BitFlagEnumerationValue(Enum value, BitFlagDynamicSetting backingSetting)
            {
                Value = value;
                BackingSetting = backingSetting;
                // Every item hooks the owner's value-change event, so a change made anywhere,
                // including through another item, raises IsChecked for binding.
                BackingSetting.ItemsValueChanged += () => OnPropertyChanged(nameof(IsChecked));
            }

            public BitFlagEnumerationValue(Enum _value, string _localized, BitFlagDynamicSetting backingSetting)
            {
                Value = _value;
                LocalizedName = _localized;
                BackingSetting = backingSetting;
                BackingSetting.ItemsValueChanged += () => OnPropertyChanged(nameof(IsChecked));
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as BitFlagEnumerationValue);
            }

            public bool Equals(BitFlagEnumerationValue other)
            {
                return other != null &&
                       EqualityComparer<Enum>.Default.Equals(Value, other.Value);
            }

            public override int GetHashCode()
            {
                return -1937169414 + EqualityComparer<Enum>.Default.GetHashCode(Value);
            }

            public static bool operator ==(BitFlagEnumerationValue left, BitFlagEnumerationValue right)
            {
                return EqualityComparer<BitFlagEnumerationValue>.Default.Equals(left, right);
            }

            public static bool operator !=(BitFlagEnumerationValue left, BitFlagEnumerationValue right)
            {
                return !(left == right);
            }
        }


        public BitFlagDynamicSetting(BitFlagDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
            : base(settingInfo, dynamicSetting)
        {
            // Builds one checkable item for each entry in the info's localized name table; the
            // other two constructors do the same.
            LocalizedEnumList = CreateFromEnumValues(Info.LocalizedEnumNames);
        }

        public BitFlagDynamicSetting(BitFlagDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter,
                                               bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
            LocalizedEnumList = CreateFromEnumValues(Info.LocalizedEnumNames);
        }

        public BitFlagDynamicSetting(BitFlagDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter)
            : base(settingInfo, valueRouter)
        {
            LocalizedEnumList = CreateFromEnumValues(Info.LocalizedEnumNames);
        }


        private List<BitFlagEnumerationValue> CreateFromEnumValues(IReadOnlyDictionary<Enum, string> enumNamesDict)
        {
            var newList = new List<BitFlagEnumerationValue>();

            foreach (var val in enumNamesDict)
            {
                // Each key is converted to the setting's enumeration type, and each name is looked
                // up through TranslationSource, so the list reflects the current language.
                var newValue =
                    new BitFlagEnumerationValue((Enum)Enum.ToObject(Info.Enumeration, val.Key),
                                                TranslationSource.Instance[val.Value],
                                                this);

                newList.Add(newValue);
            }

            return newList;
        }

        protected override void UpdateLocalization()
        {
            base.UpdateLocalization();
            // Clearing all handlers before the rebuild detaches the old items; otherwise they
            // would keep raising IsChecked and stay referenced by the event.
            ItemsValueChanged = null;
            LocalizedEnumList = CreateFromEnumValues(Info.LocalizedEnumNames);
            OnPropertyChanged(nameof(LocalizedEnumList));
        }

        private event Action ItemsValueChanged;

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            // Notifies every subscribed item so that each one re-evaluates IsChecked against the
            // new value.
            ItemsValueChanged?.Invoke();
        }


        public override string ToString()
        {
            return Info.ToString() + Value.ToString();
        }
    }
}
