/*
 * Moves keyboard focus to the next element in traversal order when Return is pressed while focus
 * is on the attached element or inside it. The KeyDown handler is added on attach and removed on
 * detach.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace MyPod.View.Behaviors
{
    /// <summary>
    /// Move to the next UI element when an enter key is pressed while 
    /// this UIElement has focus.
    /// </summary>
    public class MovesFocusOnEnterKey : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            if (AssociatedObject is not null)
            {
                base.OnAttached();
                AssociatedObject.KeyDown += AssociatedObject_KeyDown;
            }
        }

        protected override void OnDetaching()
        {
            if (AssociatedObject is not null)
            {
                AssociatedObject.KeyDown -= AssociatedObject_KeyDown;
                base.OnDetaching();
            }
        }

        private void AssociatedObject_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender != AssociatedObject)
                throw new ArgumentException("Sender must be the attached object.");
            // IsKeyboardFocusWithin is also true when a descendant has focus, so Return pressed in
            // a child that bubbles up to here also moves focus.
            if (e.Key == Key.Return && AssociatedObject.IsKeyboardFocusWithin)
            {
                // Traversal starts from the element that raised the key, so focus moves on from
                // the focused child rather than from the container. Source is the fallback, then
                // the attached element.
                var keyboardFocus = (e.OriginalSource as UIElement)
                    ?? e.Source as UIElement
                    ?? AssociatedObject;
                // The event is not marked handled, so parent handlers still receive the Return
                // key.
                keyboardFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
