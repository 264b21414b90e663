using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace MyPod.View.Behaviors
{
    /// <summary>Relays mouse wheel motions to the enclosing element.</summary>
    public class RelayMouseWheel : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            if (AssociatedObject is not null)
            {
                base.OnAttached();
                AssociatedObject.PreviewMouseWheel += AssociatedObject_PreviewMouseWheel;
            }
        }

        protected override void OnDetaching()
        {
            if (AssociatedObject is not null)
            {
                AssociatedObject.PreviewMouseWheel -= AssociatedObject_PreviewMouseWheel;
                base.OnDetaching();
            }
        }

        /// <summary>
        /// Uses the preview (tunnelling) stage so the wheel is taken before a scrolling child can
        /// consume it.
        /// </summary>
        private void AssociatedObject_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender != AssociatedObject)
                throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));

            // We don't want to know about wheel events from the child.
            if (!e.Handled)
            {
                // When the child receives the event, the child will consume it. (So we consumed it first
                // - otherwise the AssociatedObject's parent would receive the event through the child).
                // This code raises an event that claims to be from the child, thereby triggering our parent's
                // handler.
                AssociatedObject.RaiseEvent(new MouseWheelEventArgs(e.MouseDevice,
                    e.Timestamp, e.Delta) { RoutedEvent = UIElement.MouseWheelEvent });
                // Marks the original handled so the child never scrolls; the relayed copy raised
                // above still bubbles to the ancestors.
                e.Handled = true;
            }
        }
    }
}
