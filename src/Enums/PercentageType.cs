/*
 * Three percentage type values, numbered 0 to 2 in declaration order.
 */
namespace MyPod.Enums
{
    public enum PercentageType
    {
        None,
        One,
        Hundred
    }
}
