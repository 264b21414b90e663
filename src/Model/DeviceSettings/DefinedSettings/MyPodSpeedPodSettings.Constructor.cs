/*
 * Gives the partial settings class, which implements IDefineDynamicSettings, a public
 * parameterless constructor that does no setup of its own.
 */
using MyPod.Model.DeviceSettings.SettingsDataTypes;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    internal partial class MyPodSpeedPodSettings : IDefineDynamicSettings
    {
        public MyPodSpeedPodSettings()
        {
        }
    }
}
