/*
 * Adds nothing to ArrayDynamicSetting except a typed Info of LatchTableDynamicSettingInfo; its
 * three constructors only forward their arguments to the matching base constructors.
 */
using System;

using EZMetrology.EZAnything.Data.DynamicSettings;

using MyPod.Model.DeviceSettings.SettingInfos;

using EZMetrology.MVVM;

namespace MyPod.Model.DeviceSettings
{
    public class LatchTableDynamicSetting : ArrayDynamicSetting
    {
        /// <summary>
        /// The cast relies on base.Info holding the LatchTableDynamicSettingInfo that each
        /// constructor passes in.
        /// </summary>
        public new LatchTableDynamicSettingInfo Info => (LatchTableDynamicSettingInfo) base.Info;

        public LatchTableDynamicSetting(LatchTableDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
        {
        }

        public LatchTableDynamicSetting(LatchTableDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter) : base(settingInfo, valueRouter)
        {
        }

        public LatchTableDynamicSetting(LatchTableDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true) : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
        }
    }
}
