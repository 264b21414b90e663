// Stand-in for DevExpress: the editors are text boxes holding an EditValue, committed on Enter or on
// leaving the editor after the Validate handlers accept it.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    public class BaseEdit : TextBox
    {
        /// <summary>
        /// The edited value. Bound two-way; like <see cref="TextBox.Text"/> its source is updated when the
        /// editor loses focus.
        /// </summary>
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(BaseEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnEditValueChanged, null, false, UpdateSourceTrigger.LostFocus));

        private bool showingError;

        static BaseEdit()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BaseEdit), new FrameworkPropertyMetadata(typeof(TextBox)));
        }

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        public event EditValueChangedEventHandler EditValueChanged;

        /// <summary>Raised with the value parsed from the text each time the editor commits it.</summary>
        public event ValidationEventHandler Validate;

        /// <summary>
        /// Validates the value the editor shows now; when the handlers accept it, it becomes the EditValue.
        /// Returns whether it was accepted.
        /// </summary>
        public bool DoValidate()
        {
            object value = ParseText(Text);
            var args = new ValidationEventArgs(value);
            Validate?.Invoke(this, args);
            ShowError(args.IsValid ? null : args.ErrorContent ?? string.Empty);
            if (!args.IsValid) return false;
            if (Text != FormatValue(EditValue)) EditValue = value;
            return true;
        }

        /// <summary>The text shown for a value.</summary>
        protected virtual string FormatValue(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        /// <summary>The value a text stands for.</summary>
        protected virtual object ParseText(string text)
        {
            return text;
        }

        /// <summary>Called after EditValue changed, before EditValueChanged is raised.</summary>
        protected virtual void OnEditValueChanged(object oldValue, object newValue)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter && !AcceptsReturn)
            {
                DoValidate();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            DoValidate();
            base.OnLostKeyboardFocus(e);
        }

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (BaseEdit)d;
            edit.Text = edit.FormatValue(e.NewValue);
            edit.OnEditValueChanged(e.OldValue, e.NewValue);
            edit.EditValueChanged?.Invoke(edit, new EditValueChangedEventArgs(e.OldValue, e.NewValue));
        }

        /// <summary>Shows the error of a rejected value as the editor's tool tip until the next validation; null clears it.</summary>
        private void ShowError(object errorContent)
        {
            if (errorContent != null)
            {
                ToolTip = errorContent;
                showingError = true;
            }
            else if (showingError)
            {
                ClearValue(ToolTipProperty);
                showingError = false;
            }
        }
    }
}
