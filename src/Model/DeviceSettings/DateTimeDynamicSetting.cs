/*
 * Exposes a date-and-time setting through a typed UserValue that converts the underlying object
 * value, and raises UserValue again whenever the value changes so bindings refresh.
 */
using MyPod.Model.DeviceSettings.SettingInfos;

using System;

using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings
{
    public class DateTimeDynamicSetting : KnownDynamicSetting
    {
        public new DateTimeDynamicSettingInfo Info => (DateTimeDynamicSettingInfo)base.Info;
        /// <summary>
        /// Reads go through Convert.ToDateTime, so the stored object must be convertible to
        /// DateTime; writes store the DateTime as the setting value.
        /// </summary>
        public DateTime UserValue
        {
            get => Convert.ToDateTime(this.Value);
            set => Value = value;
        }

        public DateTimeDynamicSetting(DateTimeDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
        { }

        public DateTimeDynamicSetting(DateTimeDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true) : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
        }

        public DateTimeDynamicSetting(DateTimeDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter) : base(settingInfo, valueRouter)
        { }
        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            // Without this, bindings to UserValue would not update when Value changes elsewhere.
            OnPropertyChanged(nameof(UserValue));
        }

        public override string ToString()
        {
            return Info.ToString() + Value.ToString();
        }
    }
}
