/*
 * Plain dynamic settings with no extra behaviour, plus a generic variant that exposes Value as T.
 * The generic constructor rejects info whose DataType is not exactly T and adapts typed delegates
 * to object ones. Because the default router converts writes to DataType before calling the
 * setter, the setter's cast to T receives a T.
 */
using System;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings
{
	public class SimpleDynamicSetting : DynamicSetting
	{
		/// <summary>
		/// Hidden as protected, so outside code reaches this info only through the base Info.
		/// </summary>
		protected new SimpleDynamicSettingInfo Info => (SimpleDynamicSettingInfo)base.Info;

		public SimpleDynamicSetting(SimpleDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true) : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
		{ }

		public SimpleDynamicSetting(SimpleDynamicSettingInfo settingInfo, IValueRouter valueRouter) : base(settingInfo, valueRouter)
		{ }

		public SimpleDynamicSetting(SimpleDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
		{ }

		public override string ToString() => base.ToString();
	}

	public class SimpleDynamicSetting<T> : SimpleDynamicSetting
	{
		public new T Value
		{
			// Unboxes the router's value, so a value of another type throws here.
			get => (T)base.Value;
			set => base.Value = value;
		}

		private static SimpleDynamicSettingInfo ValidateInfoType(SimpleDynamicSettingInfo settingInfo)
		{
			// Exact type equality; a subtype or base type of T is rejected.
			if (settingInfo.DataType == typeof(T)) return settingInfo;
			throw new ArgumentException($"{settingInfo.DataType} does not match {typeof(T)}.", nameof(settingInfo));
		}

		private static Func<object> CastGetter(Func<T> getter)
		{
			if (getter == null) throw new ArgumentNullException(nameof(getter));
			return () => (object)getter.Invoke();
		}

		private static Action<object> CastSetter(Action<T> setter)
		{
			if (setter == null) throw new ArgumentNullException(nameof(setter));
			return val => setter.Invoke((T)val);
		}

		/// <summary>
		/// ValidateInfoType runs while the base-constructor arguments are evaluated, before any
		/// router is created.
		/// </summary>
		public SimpleDynamicSetting(SimpleDynamicSettingInfo settingInfo, Func<T> getter, Action<T> setter,
			bool shouldNotifyPropertyChanged) : base(
			ValidateInfoType(settingInfo), CastGetter(getter), CastSetter(setter), shouldNotifyPropertyChanged)
		{ }
	}
}
