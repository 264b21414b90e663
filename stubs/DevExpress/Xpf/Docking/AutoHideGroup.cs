// Stand-in for DevExpress: the side an auto-hidden panel is collapsed to.
using System.Windows;

namespace DevExpress.Xpf.Docking
{
    /// <summary>Default collapses a panel to the left edge of its layout manager; Top to the top edge.</summary>
    public enum AutoHideType
    {
        Default,
        Top
    }

    public static class AutoHideGroup
    {
        /// <summary>Attached to a <see cref="LayoutPanel"/>: the edge it goes to while auto-hidden.</summary>
        public static readonly DependencyProperty AutoHideTypeProperty =
            DependencyProperty.RegisterAttached("AutoHideType", typeof(AutoHideType), typeof(AutoHideGroup),
                new FrameworkPropertyMetadata(AutoHideType.Default, OnAutoHideTypeChanged));

        private static void OnAutoHideTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DockLayoutManager.FindManager(d)?.UpdateAutoHideStrips();
        }
    }
}
