using EZMetrology.EZAnything.Data.DynamicSettings;

using System;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    /// <summary>Represents a known setting object.</summary>
    public struct SimpleDynamicSettingInfo : IDynamicSettingInfo
    {
        /// <summary>This value will be presented to the user.</summary>
        public readonly string Name;

        /// <summary>Gets the unique key of the dynamic setting.</summary>
        public readonly DynamicSettingInfo.Key UniqueKey;

        /// <summary>Returns type of expected data, eg: double, int, bool, string, etc..</summary>
        public readonly Type DataType;


        /// <summary>Creates an instance of <see cref="SimpleDynamicSettingInfo"/> class.</summary>
        /// <param name="uniqueKey">The unique key.</param>
        /// <param name="dataType">The data type.</param>
        /// <param name="name">The name.</param>
        public SimpleDynamicSettingInfo(DynamicSettingInfo.Key uniqueKey, Type dataType, string name)
        {
            // Name is checked first, so a call with both name and type null reports the name.
            Name = name ?? throw new ArgumentNullException(nameof(name));

            // The key is copied unchecked; only the name and data type are required.
            UniqueKey = uniqueKey;

            DataType = dataType ?? throw new ArgumentNullException(nameof(dataType));
        }

        /// <summary>Helps with debugging.</summary>
        public override string ToString() => $"({UniqueKey}) \"{Name}\": {DataType}";


        /// <summary>Defines an explicit conversion of a <see cref="DynamicSettingInfo"/> to a <see cref="SimpleDynamicSettingInfo"/>.</summary>
        /// <param name="info">The dynamic setting information.</param>
        /// <returns>The result of the conversion.</returns>
        public static explicit operator SimpleDynamicSettingInfo(DynamicSettingInfo info) => new SimpleDynamicSettingInfo(info.UniqueKey, DynamicSetting.GetProperType(info.DataType, info.Default), info.Name);

        /// <summary>Defines an explicit conversion of a <see cref="EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting"/> to a <see cref="SimpleDynamicSettingInfo"/>.</summary>
        /// <param name="setting">The dynamic setting.</param>
        /// <returns>The result of the conversion.</returns>
        public static explicit operator SimpleDynamicSettingInfo(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting setting) => new SimpleDynamicSettingInfo(setting.UniqueKey, DynamicSetting.GetProperType(setting.DataType, setting.Value), setting.Name);


        /// <summary>
        /// The interface members are explicit so the struct can expose plain readonly fields under
        /// the same names.
        /// </summary>
        string IDeviceSettingInfo.Name => Name;

        DynamicSettingInfo.Key IDynamicSettingInfo.UniqueKey => UniqueKey;

        Type IDeviceSettingInfo.DataType => DataType;


        /// <summary>
        /// Being a struct, this info is boxed when passed as the interface, and each created
        /// setting receives a copy of these values.
        /// </summary>
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object?>? getter, Action<object?>? setter, bool shouldNotifyPropertyChanged) => new SimpleDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new SimpleDynamicSetting(this, valueRouter);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new SimpleDynamicSetting(this, dynamicSetting);
        /// <summary>
        /// Device settings created here always notify property changes.
        /// </summary>
        DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object?>? getter, Action<object?>? setter) => new SimpleDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged: true);
    }
}
