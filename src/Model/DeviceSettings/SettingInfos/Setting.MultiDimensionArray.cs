/*
 * Settings whose value is a multi-dimensional array. The struct carries KnownInfo and converts
 * implicitly into the class, which refuses non-array data types. Both report the array rank as
 * Dimensions, and the creation methods build MultiDimensionArrayDynamicSetting objects.
 */
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public struct MultiDimensionArraySettingInfo(MultiDimensionArraySettingInfo info)
{
    public KnownInfo Known = info.Known;

    /// <summary>
    /// Reports 1 when no DataType is set; for a type such as int[,] it reports 2.
    /// </summary>
    public readonly int Dimensions => Known.DataType?.GetArrayRank() ?? 1;

    public static implicit operator MultiDimensionArrayDynamicSettingInfo(MultiDimensionArraySettingInfo info) => new(info.Known);
}

public class MultiDimensionArrayDynamicSettingInfo : KnownDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public MultiDimensionArrayDynamicSettingInfo(KnownInfo known) : base(known)
    {
        // Rejecting non-arrays here lets Dimensions call GetArrayRank without a type check. A null
        // DataType fails on this line with NullReferenceException.
        if (!known.DataType.IsArray) throw new ArgumentException("Must be array type.", "known");
    }

    public int Dimensions => DataType.GetArrayRank();

    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new MultiDimensionArrayDynamicSetting(this, getter, setter, true);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new MultiDimensionArrayDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new MultiDimensionArrayDynamicSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new MultiDimensionArrayDynamicSetting(this, dynamicSetting);
}
