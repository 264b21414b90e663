// Stand-in for DevExpress: a themed window is a plain WPF window here.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>How the window border behaves; the views set only Default.</summary>
    public enum BorderBehavior
    {
        Default
    }

    /// <summary>Which window edges get a border; the views set only All.</summary>
    public enum BorderAssignments
    {
        All
    }

    /// <summary>A plain <see cref="Window"/> holding the border settings the views set.</summary>
    public class ThemedWindow : Window
    {
        public static readonly DependencyProperty BorderBehaviorProperty =
            DependencyProperty.Register(nameof(BorderBehavior), typeof(BorderBehavior), typeof(ThemedWindow),
                new FrameworkPropertyMetadata(BorderBehavior.Default));

        public static readonly DependencyProperty BorderAssignmentsProperty =
            DependencyProperty.Register(nameof(BorderAssignments), typeof(BorderAssignments), typeof(ThemedWindow),
                new FrameworkPropertyMetadata(BorderAssignments.All));

        public BorderBehavior BorderBehavior
        {
            get => (BorderBehavior)GetValue(BorderBehaviorProperty);
            set => SetValue(BorderBehaviorProperty, value);
        }

        public BorderAssignments BorderAssignments
        {
            get => (BorderAssignments)GetValue(BorderAssignmentsProperty);
            set => SetValue(BorderAssignmentsProperty, value);
        }
    }
}
