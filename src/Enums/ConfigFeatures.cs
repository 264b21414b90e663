/*
 * Lists five configuration feature areas, numbered 0 to 4 in declaration order.
 */
namespace MyPod.Enums
{
    public enum ConfigFeatures
    {
        ConfigureDevice,
        InstallFirmware,
        DeviceSettings,
        FactorySettings,
        SettingProfiles
    }
}
