/*
 * Supplies an empty public parameterless constructor for this partial class.
 */
using MyPod.Model.DeviceSettings;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    internal partial class SpeedPodSettings : IDefineDynamicSettings
    {
        public SpeedPodSettings()
        {
        }
    }
}
