/*
 * Binds settings identified by a unique key to device-side dynamic setting objects. The Create
 * overloads wrap a device-side setting in an EZAValueRouter, which relays its ValueChanged event
 * as a PropertyChanged on Value. They then try a predefined setting definition for the key, device
 * type, firmware and group. The definition is used only when its data type matches the one the
 * device reports. Otherwise the device info itself is cast to a SimpleDynamicSettingInfo.
 * GetProperType reconciles the declared data type with the array rank of the actual default value.
 */
using System;
using EZMetrology.Enums;
using EZMetrology.MVVM;
using MyPod.Model.DeviceSettings.DefinedSettings;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings
{
	public abstract class DynamicSetting : DeviceSetting
	{
		/// <summary>
		/// Hides the base Info with the narrower interface. The cast holds because every
		/// constructor here takes an IDynamicSettingInfo.
		/// </summary>
		public new IDynamicSettingInfo Info => (IDynamicSettingInfo)base.Info;

		public EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo.Key UniqueKey => Info.UniqueKey;

		public DynamicSetting(IDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
			: this(settingInfo, new EZAValueRouter(dynamicSetting))
		{
			// Checked only after the router has been built and attached by the chained
			// constructor.
			if (settingInfo.UniqueKey != dynamicSetting.UniqueKey)
				throw new ArgumentException("UniqueKey does not match.", nameof(dynamicSetting));
		}

		public DynamicSetting(IDynamicSettingInfo settingInfo, IValueRouter valueRouter) : base((IDeviceSettingInfo)settingInfo, valueRouter)
		{ }

		public DynamicSetting(IDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged)
			: this(settingInfo, getter, setter, true, shouldNotifyPropertyChanged)
		{ }

		protected DynamicSetting(IDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter,
				bool shouldConvertValue, bool shouldNotifyPropertyChanged)
			: base((IDeviceSettingInfo)settingInfo, getter, setter, shouldConvertValue, shouldNotifyPropertyChanged)
		{ }

		public override string ToString() => $"({UniqueKey}) \"{Name}\": ({DataType}) {Value}";

		public static DynamicSetting Create(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting, EZMetrology.EZAnything.EZSimpleDevice device,
				EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup group)
		{
			if (device == null) throw new ArgumentNullException(nameof(device));
			// The device and the group are validated before the null check on dynamicSetting. So a
			// null setting returns null only when the other arguments are valid.
			if (!Enum.IsDefined(typeof(EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup), group))
				throw new ArgumentOutOfRangeException(nameof(group), group, "Not a defined enum value");

			if (dynamicSetting == null) return null;
			return Create(new EZAValueRouter(dynamicSetting), dynamicSetting, device, group);
		}

		public static DynamicSetting Create(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
		{
			if (dynamicSetting == null) return null;
			return Create(new EZAValueRouter(dynamicSetting), dynamicSetting);
		}

		public static DynamicSetting Create(IValueRouter valueRouter, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo dynamicSetting, EZMetrology.EZAnything.EZSimpleDevice device,
				EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup group)
		{
			if (valueRouter == null) throw new ArgumentNullException(nameof(valueRouter));
			if (device == null) throw new ArgumentNullException(nameof(device));
			if (!Enum.IsDefined(typeof(EZMetrology.EZAnything.Data.Models.EZDevice.DynamicSettingGroup), group))
				throw new ArgumentOutOfRangeException(nameof(group), group, "Not a defined enum value");

			// The firmware number is cast to uint for the definition lookup.
			var newSetting = DefinedDynamicSettings.GetSettingFor(dynamicSetting.UniqueKey, group, device.Type, (uint)device.FirmwareNum);

			// A definition whose DataType differs from the reported type is dropped. A missing
			// definition gives a null DataType, which also differs, so both cases fall through to
			// the generic Create.
			if (newSetting?.DataType != GetProperType(dynamicSetting.DataType, dynamicSetting.Default))
			{
				newSetting = null;
			}

			return newSetting?.CreateDynamicSetting(valueRouter) ?? Create(valueRouter, dynamicSetting);
		}

		public static DynamicSetting Create(IValueRouter valueRouter, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo dynamicSetting)
		{
			if (valueRouter == null) throw new ArgumentNullException(nameof(valueRouter));

			// The info is cast to a SimpleDynamicSettingInfo, so unknown settings become simple
			// settings built through its factory.
			IDynamicSettingInfo newSetting = (SimpleDynamicSettingInfo)dynamicSetting;
			return newSetting.CreateDynamicSetting(valueRouter);
		}

		/// <summary>
		/// Maps the data type enum to a Type and then trusts the array rank of value, which must
		/// not be null. For example, if the enum maps to int[] but value is an int[,], the result
		/// is int[,].
		/// </summary>
		public static Type GetProperType(DataType dataType, object value)
		{
			var result = DataTypeEnum.ToType(dataType);
			var resultType = value.GetType();
			if (result.IsArray && resultType.IsArray && result.GetArrayRank() != resultType.GetArrayRank())
			{
				result = result.GetElementType().MakeArrayType(resultType.GetArrayRank());
			}
			return result;
		}

		private class EZAValueRouter : BindableBase, IValueRouter
		{
			private readonly EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting _dynamicSetting;

			/// <summary>
			/// Reads and writes go straight to the device-side setting with no conversion here.
			/// </summary>
			public object Value { get => _dynamicSetting.Value; set => _dynamicSetting.Value = value; }

			public EZAValueRouter(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting)
			{
				_dynamicSetting = dynamicSetting ?? throw new ArgumentNullException(nameof(dynamicSetting));
				_dynamicSetting.ValueChanged += EZADynamicSetting_ValueChanged;
			}

			private void EZADynamicSetting_ValueChanged(object sender, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting.ValueChangedEventArgs e)
			{
				if (_dynamicSetting != sender) throw new ArgumentException("Unexpected sender.", nameof(sender));
				// Relays the change under the name Value, which is the one property DeviceSetting
				// forwards.
				OnPropertyChanged(nameof(Value));
			}

			#region IDisposable Support
			private bool disposedValue;

			protected virtual void Dispose(bool disposing)
			{
				if (!disposedValue)
				{
					if (disposing)
					{
						// Without this, the device-side setting would keep a reference to this
						// router and keep raising events into it.
						_dynamicSetting.ValueChanged -= EZADynamicSetting_ValueChanged;
					}

					disposedValue = true;
				}
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			#endregion
		}
	}
}
