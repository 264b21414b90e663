/*
 * Pushes a DevExpress editor's EditValue to its binding source as soon as EditValueChanged fires.
 * UpdateWhenKeyboardFocusWithin can hold the push back while the user is still inside the editor.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interactivity;
using DevExpress.Xpf.Editors;

namespace MyPod.View.Behaviors
{
    public class UpdateBindingSourceOnEditValueChanged
        : Behavior<BaseEdit>
    {
        /// <summary>
        /// Defaults to true, so the source is updated on every change, including while typing,
        /// unless this is set to false.
        /// </summary>
        public static DependencyProperty UpdateWhenKeyboardFocusWithinProperty =
            DependencyProperty.Register(nameof(UpdateWhenKeyboardFocusWithin),
                typeof(bool), typeof(UpdateBindingSourceOnEditValueChanged),
                new FrameworkPropertyMetadata(true));

        public bool UpdateWhenKeyboardFocusWithin
        {
            get => (bool)GetValue(UpdateWhenKeyboardFocusWithinProperty);
            set => SetValue(UpdateWhenKeyboardFocusWithinProperty, value);
        }

        protected override void OnAttached()
        {
            if (AssociatedObject is not null)
            {
                base.OnAttached();
                AssociatedObject.EditValueChanged += AssociatedObject_EditValueChanged;
            }
        }

        protected override void OnDetaching()
        {
            if (AssociatedObject is not null)
            {
                AssociatedObject.EditValueChanged -= AssociatedObject_EditValueChanged;
                base.OnDetaching();
            }
        }

        private void AssociatedObject_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (sender != AssociatedObject)
                throw new ArgumentException($@"Unexpected sender: {sender}.");
            // With the property false and focus on the editor or a child, the value is not pushed
            // here and is left to the binding's own update trigger.
            if (!UpdateWhenKeyboardFocusWithin && AssociatedObject.IsKeyboardFocusWithin)
            {
                return;
            }
            // When EditValue has no binding, or its expression is not a plain BindingExpression,
            // the change is ignored.
            if (AssociatedObject.GetBindingExpression(BaseEdit.EditValueProperty)
                is BindingExpression bindingExpression)
            {
                bindingExpression.UpdateSource();
            }
        }
    }
}
