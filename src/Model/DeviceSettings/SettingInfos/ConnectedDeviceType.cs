/*
 * Wraps one DeviceType value in a struct that is set only through its constructor.
 */
using EZMetrology.EZAnything.Data;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    public struct ConnectedDeviceType
    {
        public DeviceType DeviceType { get; }

        public ConnectedDeviceType(DeviceType deviceType)
        {
            this.DeviceType = deviceType;
        }
    }
}
