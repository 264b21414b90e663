/*
 * Binds an array-valued setting description to a value source and hides the base Info with a typed
 * view of it. Each constructor passes its source straight to the base: a library dynamic setting,
 * a value router, or a getter and setter pair.
 */
using System;

using MyPod.Model.DeviceSettings.SettingInfos;

using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings
{
    public class ArrayDynamicSetting : KnownDynamicSetting
    {
        #region  Properties

        /// <summary>
        /// Same object as the base Info, cast to the array info type that these constructors
        /// require.
        /// </summary>
        public new ArrayDynamicSettingInfo Info
            => (ArrayDynamicSettingInfo)base.Info;

        #endregion

        #region Constructors

        public ArrayDynamicSetting(ArrayDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
            : base(settingInfo, dynamicSetting)
        {
        }

        public ArrayDynamicSetting(ArrayDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter)
            : base(settingInfo, valueRouter)
        {
        }

        public ArrayDynamicSetting(ArrayDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true)
            : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
        }

        #endregion
    }
}
