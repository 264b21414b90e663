/*
 * Exposes a device setting that is edited as text and has a character limit taken from its typed
 * info. UserValue reads Value as a string. When UserValue is set, the text goes through
 * ConvertValue with the setting's DataType before it is stored. EffectiveUserValue is the string
 * form of EffectiveValue. The change hooks run the base handlers first and then announce these two
 * string views.
 */
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings
{
    public class CharacterLimitedDynamicSetting : KnownDynamicSetting
    {
        public new CharacterLimitedDynamicSettingInfo Info => (CharacterLimitedDynamicSettingInfo)base.Info;
        /// <summary>
        /// Only exposes the limit from the info; nothing in this class truncates or rejects longer
        /// text.
        /// </summary>
        public int CharacterLimit => Info.CharacterLimit;
        public string UserValue
        {
            get
            {
                // Convert.ToString returns an empty string when Value is null, so bindings never
                // receive null here.
                return Convert.ToString(Value);
            }

            set
            {
                // Passing DataType lets the entered string become the setting's stored type before
                // it reaches Value.
                Value = ConvertValue(DataType, value);
            }
        }
        public string EffectiveUserValue => Convert.ToString(EffectiveValue);
        public CharacterLimitedDynamicSetting(CharacterLimitedDynamicSettingInfo settingInfo,
            EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
        {

        }
        public CharacterLimitedDynamicSetting(CharacterLimitedDynamicSettingInfo settingInfo,
            Func<object> getter,
            Action<object> setter,
            bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
        }
        public CharacterLimitedDynamicSetting(CharacterLimitedDynamicSettingInfo settingInfo, IValueRouter valueRouter)
            : base(settingInfo, valueRouter)
        {
        }
        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            // Announced after the base handler, so listeners of UserValue read the Value that was
            // just updated.
            OnPropertyChanged(nameof(UserValue));
        }
        protected override void OnEffectiveValueChanged()
        {
            base.OnEffectiveValueChanged();
            OnPropertyChanged(nameof(EffectiveUserValue));
        }
        public override string ToString()
        {
            return Info.ToString() + Value.ToString();
        }
    }
}
