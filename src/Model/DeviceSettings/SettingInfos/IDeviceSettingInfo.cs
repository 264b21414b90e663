/*
 * Names a device setting and its data type, and builds a DeviceSetting from getter and setter
 * delegates.
 */
using System;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    public interface IDeviceSettingInfo
    {
        string Name { get; }
        Type DataType { get; } 
        DeviceSetting CreateDeviceSetting(Func<object> getter, Action<object> setter);
    }
}
