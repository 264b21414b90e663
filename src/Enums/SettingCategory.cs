/*
 * Setting categories numbered in declaration order, with Uncategorized as 0 and Push as 10.
 */
namespace MyPod.Enums
{
    public enum SettingCategory
    {
        Uncategorized,
        General,
        Connectivity,
        ClosingSpeedMode,
        WindowMode,
        Latch,
        Advanced,
        Factory,
        Force,
        Sensor,
        Push
    }
}
