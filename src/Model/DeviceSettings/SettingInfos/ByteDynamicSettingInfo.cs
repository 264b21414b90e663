/*
 * Settings info for byte-based known settings that carries a mode and an array length limit copied
 * from a ByteInfo. Every creation path through its explicit interface factory methods produces a
 * ByteDynamicSetting. Only CreateDeviceSetting forces notification on.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
	public class ByteDynamicSettingInfo : KnownDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
	{
		public ByteSettingMode Mode { get; }
		/// <summary>
		/// Copied once at construction from ByteInfo.ArrayLengthLimit.
		/// </summary>
		public int ArrayLengthLimit { get; }

		public ByteDynamicSettingInfo(KnownInfo known, ByteInfo byteSetting) : base(known)
		{
			Mode = byteSetting.Mode;
			ArrayLengthLimit = byteSetting.ArrayLengthLimit;
		}


		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new ByteDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);
		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new ByteDynamicSetting(this, valueRouter);
		DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new ByteDynamicSetting(this, dynamicSetting);
		DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new ByteDynamicSetting(this, getter, setter, true);
	}
}
