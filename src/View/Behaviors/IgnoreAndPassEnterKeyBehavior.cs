using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace MyPod.View.Behaviors
{
    /// <summary>
    /// Ignore Enter keys which are pressed when this UIElement has keyboard focus 
    /// without moving the focus to the next UIElement and 
    /// preventing the processing of the enter key by event handlers associated 
    /// with this UIElement's parents.
    /// </summary>
    public class IgnoreAndPassEnterKeyBehavior : Behavior<UIElement>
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
            // IsKeyboardFocusWithin also covers focus held by a child, such as the inner text box
            // of an editor.
            if (e.Key == Key.Return && AssociatedObject.IsKeyboardFocusWithin)
            {
                e.Handled = true;
            }
        }
    }
}
