/*
 * Reads a device setting's stored value as a boolean. IsTrue converts Value with Convert.ToBoolean
 * and writes a plain bool back. IsEffectivelyTrue reads EffectiveValue the same way. The
 * overridden change hooks run the base handler first and then raise a notice for the matching
 * boolean view, so bindings to IsTrue or IsEffectivelyTrue refresh whenever the base reports a
 * change.
 */
using System;
using MyPod.Model.DeviceSettings.SettingInfos;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings
{
    public class BooleanDynamicSetting : KnownDynamicSetting
    {
        /// <summary>
        /// Hides the base Info with the typed info; the cast expects the base to return the
        /// BooleanDynamicSettingInfo handed to the constructor.
        /// </summary>
        public new BooleanDynamicSettingInfo Info => (BooleanDynamicSettingInfo)base.Info;
        public bool IsTrue
        {
            get
            {
                // Convert.ToBoolean accepts a stored bool or a string such as "True", and a null
                // Value yields false.
                return Convert.ToBoolean(Value);
            }

            set
            {
                Value = value;
            }
        }
        public bool IsEffectivelyTrue => Convert.ToBoolean(EffectiveValue);
        public BooleanDynamicSetting(BooleanDynamicSettingInfo settingInfo,
            EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
        {

        }
        public BooleanDynamicSetting(BooleanDynamicSettingInfo settingInfo,
            Func<object> getter,
            Action<object> setter,
            bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
        }
        public BooleanDynamicSetting(BooleanDynamicSettingInfo settingInfo,
            IValueRouter valueRouter) : base(settingInfo, valueRouter)
        {
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            OnPropertyChanged(nameof(IsTrue));
        }
        protected override void OnEffectiveValueChanged()
        {
            base.OnEffectiveValueChanged();
            OnPropertyChanged(nameof(IsEffectivelyTrue));
        }
        public override string ToString()
        {
            // Joins the info text and the raw value text directly, with no separator between them.
            return Info.ToString() + Value.ToString();
        }
    }
}
