/*
 * Settings info for array-valued known settings. Its explicit interface factory methods make every
 * creation path produce an ArrayDynamicSetting. The path through CreateDeviceSetting always
 * enables change notification, while CreateDynamicSetting with a getter and setter lets the caller
 * decide. It can be built from individual fields or from a KnownInfo, which is the form
 * ArraySettingInfo converts through.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Enums;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
	public class ArrayDynamicSettingInfo : KnownDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
	{
		public ArrayDynamicSettingInfo(DynamicSettingInfo.Key uniqueKey, Type dataType, string localizedNameKey, string localizedTooltipKey, LinkedIsEnabled? linkedIsEnabled = null, LinkedIsInert? linkedIsInert = null, SettingCategory category = default, params string[] tags)
			: base(uniqueKey, dataType, localizedNameKey, localizedTooltipKey, linkedIsEnabled, linkedIsInert, category, tags)
		{

		}

		public ArrayDynamicSettingInfo(KnownInfo known) : base(known)
		{ }


		/// <summary>
		/// Device-setting creation always passes true for notification.
		/// </summary>
		DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new ArrayDynamicSetting(this, getter, setter, true);
		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new ArrayDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);
		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new ArrayDynamicSetting(this, valueRouter);
		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new ArrayDynamicSetting(this, dynamicSetting);
	}
}
