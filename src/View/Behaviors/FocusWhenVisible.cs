/*
 * Gives the attached element keyboard focus each time it becomes visible. The handler is hooked to
 * IsVisibleChanged on attach and unhooked on detach.
 */
using System.Windows;
using System.Windows.Interactivity;

namespace MyPod.View.Behaviors
{
    public class FocusWhenVisible : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            if (AssociatedObject is not null)
            {
                base.OnAttached();
                // Focus() cannot succeed on an element that is not focusable, so this is set
                // before any visibility change can call it.
                AssociatedObject.Focusable = true;
                AssociatedObject.IsVisibleChanged += AssociatedObject_IsVisibleChanged;
            }
        }

        protected override void OnDetaching()
        {
            if (AssociatedObject is not null)
            {
                AssociatedObject.IsVisibleChanged -= AssociatedObject_IsVisibleChanged;
                base.OnDetaching();
            }
        }

        private void AssociatedObject_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (AssociatedObject != sender)
                throw new System.ArgumentException("Unexpected sender.", nameof(sender));
            // IsVisibleChanged fires when the element is both shown and hidden; only the change to
            // visible requests focus.
            if (AssociatedObject.IsVisible)
            {
                // When a debugger is attached, execution stops if the element already had focus
                // before the request, or still lacks it after Focus().
                if (AssociatedObject.IsFocused && System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
                AssociatedObject.Focus();
                if (!AssociatedObject.IsFocused && System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }
    }
}
