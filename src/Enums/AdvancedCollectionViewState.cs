/*
 * Declares three named states, numbered 0, 1 and 2 by declaration order.
 */
namespace MyPod.Enums
{
    public enum AdvancedCollectionViewState
    {
        ShowAll,
        ShowAdvanced,
        ShowUncategorized
    }
}
