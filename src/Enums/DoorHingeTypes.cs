/*
 * Door hinge kinds with fixed values 0 and 1, which HingeToImageConverter maps to images.
 */
namespace MyPod.Enums
{
    public enum DoorHingeTypes
    {
        VerticalHinge=0,
        NonVerticalHinge=1
    }
}
