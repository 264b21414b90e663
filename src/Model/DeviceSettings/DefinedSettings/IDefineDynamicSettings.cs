/*
 * A contract for a type that registers its defined setting sets through one parameterless call.
 */
namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    interface IDefineDynamicSettings
    {
        void RegisterDefinedSets();
    }
}
