/*
 * Settings info for latch-table settings, derived from the array info. It re-implements the same
 * factory interfaces so that each creation path yields a LatchTableDynamicSetting instead of an
 * ArrayDynamicSetting. Because it re-declares the interfaces, these explicit methods replace the
 * inherited ones whenever the object is used through IDynamicSettingInfo or IDeviceSettingInfo. It
 * offers only the full field-by-field constructor, and it requires every argument to be passed.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Enums;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
	public class LatchTableDynamicSettingInfo : ArrayDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
	{
		public LatchTableDynamicSettingInfo(DynamicSettingInfo.Key uniqueKey, Type dataType, string localizedNameKey, string localizedTooltipKey, LinkedIsEnabled? isEnabledInfo, LinkedIsInert? isInertInfo, SettingCategory category, params string[] tags)
			: base(uniqueKey, dataType, localizedNameKey, localizedTooltipKey, isEnabledInfo, isInertInfo, category, tags)
		{

		}

		/// <summary>
		/// Creation through the device-setting interface always enables notification.
		/// </summary>
		DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new LatchTableDynamicSetting(this, getter, setter, true);
		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new LatchTableDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);
		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new LatchTableDynamicSetting(this, valueRouter);
		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new LatchTableDynamicSetting(this, dynamicSetting);
	}
}
