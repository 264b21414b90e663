/*
 * An internal enum of gyro range choices with explicit values 0x00 and 0x02.
 */
namespace MyPod.Enums
{
    enum UserGyroRange
    {
        Normal = 0x00,
        Extended = 0x02,
    }
}
